/*
 * Reads and writes a delimited text file of multilingual object texts, where each row holds a
 * screen name, a shape type name, an object id, a property and one text per language. Each
 * instance serves one direction: the export constructor opens a StreamWriter on the target file,
 * and the import constructor opens the source file and an error log and then parses the header at
 * once. On export the header lines come first, then the column line that lists the languages, and
 * that method returns the writer for the object rows. On import, ReadSuccess reports whether the
 * header was accepted; each ReadObjectsInformation call then resumes at a saved file position and
 * gathers the consecutive rows of one object. DisposeAllObjects closes whichever streams that
 * direction opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;

namespace ClassList
{
    /// <summary>
    /// Both directions share one set of fields. The export constructor never sets the import file
    /// stream or the log writer, and the import constructor never sets the export writer, so those
    /// stay null in the other kind of instance.
    /// </summary>
    class ImportExportObjects
    {
        #region Variables..
        #region Private variables..
        /// <summary>
        /// The operation is being done on this variable. Write or Read.
        /// </summary>
        private FileStream _importExportFileStream = null;
        /// <summary>
        /// Used to write into the file
        /// </summary>
        private StreamWriter _importExportStreamWriter = null;
        /// <summary>
        /// Export target opened by the export constructor. The StreamWriter-based write methods
        /// append to it, and DisposeAllObjects flushes and closes it.
        /// </summary>
        private StreamWriter _SwExportObjects = null;
        // Drawing Object
        private DrawingObjects _importExportShapeId = DrawingObjects.NOOBJECT;
        // Object based on given in Property Style
        private int _importExportStyle = 0;
        // boolean to indicate whether file is Ascii or Unicode
        private Boolean _importExportIsAscii = false;
        // The header text
        private string _importExportHeaderString = "Import-Export Objects";
        /// <summary>
        /// Structure containing head information like project name, languages, filename, ascii, overwrite and dont import empty properties.
        /// </summary>
        private CommonConstants.ExportObjectsInfo _importExportObjInfo = new CommonConstants.ExportObjectsInfo();
        /// <summary>
        /// List of Languages
        /// </summary>
        private List<string> _importExportLanguages = new List<string>();
        /// <summary>
        /// Import object information like filename, project name, languages, filename and ascii
        /// </summary>
        private CommonConstants.ImportObjectsInfo _importObjectInfo = new CommonConstants.ImportObjectsInfo();
        /// <summary>
        /// Import object. Information specific to the current object read.
        /// </summary>
        private CommonConstants.ImportObj _importObj = new CommonConstants.ImportObj();
        /// <summary>
        /// used to store the file location containing first language.
        /// Useful and fast to just get the languages up in import
        /// </summary>
        private long _importFileLocation = 0;
        /// <summary>
        /// Set by the import constructor to ReadHeader's result. Each ReadObjectsInformation call
        /// then sets it to true once it finds an object row, or to false when it reaches the end of
        /// file without one.
        /// </summary>
        private Boolean _importFileReadSuccess = false;
        /// <summary>
        /// Used for msgs 
        /// </summary>
        private int _importExportFileLineNo = 0;
        /// <summary>
        /// Copy of the line counter, taken after each read. When an object's reading stops on the
        /// first row of the next object, one is taken off so that the next call counts that row
        /// again.
        /// </summary>
        private int _importExportTempLineno = 0;
        /// <summary>
        /// Language names that the caller reports as missing. ConcateTheLanguages joins them for
        /// the log messages about languages.
        /// </summary>
        private List<string> _importExportLanguageNotPresent = new List<string>();
        /// <summary>
        /// This is a relative path, so the log lands in the process's current directory. Each
        /// import instance overwrites it, because the writer opens it with append false.
        /// </summary>
        private string _importExportLogFileName = "ImportObjectsErrors.txt";
        // project title read from file or to be written to the file.
        private string _importExportFileTitle = "";
        /// <summary>
        /// String form of the quote character. Export wraps every field in it, and RemoveNullValues
        /// strips every occurrence from imported tokens, so quoted and unquoted fields compare
        /// alike.
        /// </summary>
        private string _importExportInvertedComma = "";

        /// <summary>
        /// Inserted before every field after the first in the StreamWriter export lines.
        /// </summary>
        private string TAB = "";
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor to export objects
        /// </summary>
        public ImportExportObjects(CommonConstants.ExportObjectsInfo pExportObjects)
        {
            // Kept as a string because it is joined into output with concatenation and removed
            // from input with string Replace.
            _importExportInvertedComma = CommonConstants.InvertedComma.ToString();

            if (pExportObjects._IsAscii)
                TAB = "";
            else
                TAB = "";
            _importExportObjInfo = pExportObjects;

            // Append is false, so an existing file is replaced. With Encoding.Unicode the
            // StreamWriter begins a new file with the UTF-16 byte order mark, which ReadHeader
            // recognises in the first token on import.
            _SwExportObjects = new StreamWriter(pExportObjects._FileName, false, pExportObjects._IsAscii ? Encoding.ASCII : Encoding.Unicode);
            // The byte-level writers read this flag to choose ASCII or UTF-16 through
            // StringToByte.
            _importExportIsAscii = pExportObjects._IsAscii;
        }
        /// <summary>
        /// Constructor to import objects
        /// </summary>
        public ImportExportObjects(CommonConstants.ImportObjectsInfo pImportObjects)
        {
            _importExportInvertedComma = CommonConstants.InvertedComma.ToString();
            if (pImportObjects._IsAscii)
                TAB = "";
            else
                TAB = CommonConstants.TABstring;
            _importObjectInfo = pImportObjects;
            _importExportIsAscii = pImportObjects._IsAscii;
            // FileMode.Open needs the file to exist. If it does not, the constructor throws here,
            // before the log file is created.
            _importExportFileStream = new System.IO.FileStream(pImportObjects._FileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
            // The log is opened before the header is read, so WriteLogFileHeader and
            // WriteImportObjectsError can be used right after construction.
            _importExportStreamWriter = new StreamWriter(_importExportLogFileName, false);
            // Starts as the caller's project name. ReadHeader replaces it with the file's name
            // when the two differ.
            _importExportFileTitle = pImportObjects._ProjectName;
            // Reads up to and including the column line. The languages are left in Languages, and
            // the start of the first object row is saved for ReadObjectsInformation. A project
            // name mismatch raises a message box here, during construction.
            _importFileReadSuccess = ReadHeader();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Write-only. It selects the shape that GetShapeName and GetPropertiesCount describe, and
        /// ReadObjectsInformation overwrites it with the shape of each object it reads.
        /// </summary>
        public DrawingObjects ShapeId
        {
            set { _importExportShapeId = value; }
        }

        /// <summary>
        /// On export this list decides which language columns are written. On import, ReadHeader
        /// clears and refills it from the column line. The setter swaps in the caller's list object
        /// itself.
        /// </summary>
        public List<string> Languages
        {
            get { return _importExportLanguages; }
            set{_importExportLanguages = value ; }
        }
        /// <summary>
        /// After construction, this tells whether the header was accepted. After each
        /// ReadObjectsInformation call, it tells whether an object row was found.
        /// </summary>
        public Boolean ReadSuccess
        {
            get { return _importFileReadSuccess; }
        }
        /// <summary>
        /// Filled by the caller and read by the log messages about missing languages.
        /// </summary>
        public List<string> LanguageNotPresent
        {
            get { return _importExportLanguageNotPresent; }
            set { _importExportLanguageNotPresent = value; }
        }
        public string LogFileName { get { return _importExportLogFileName; } }
        /// <summary>
        /// The project name in effect for the import: the caller's own, or the file's name once
        /// ReadHeader has met a different one.
        /// </summary>
        public string FileTitle { get { return _importExportFileTitle; } }
        #endregion

        #region Private methods
        /// <summary>
        /// Used to read the line from the file.
        /// it doesnt read if the value is / r or /n
        /// </summary>
        /// <param name="pFileStream"></param>
        ///<param name="pblAscii"></param>
        private string ReadLine(FileStream pFileStream, Boolean pblAscii)
        {
            // One UTF-16 code unit, built from the two bytes read in Unicode mode and compared
            // with CR and LF.
            UInt16 byValue = 0;
            byte[] byToRead = new byte[1];
            byte[] data = new byte[2];
            // Raw bytes of the line without its line-end characters. They are decoded in one step
            // once the line ends.
            List<byte> lstBytes = new List<byte>();
            byte byDummy = 0;
            byte byDummy1 = 0;

            // Returned unchanged when the line holds no characters, so an empty line and the end
            // of file both give "".
            string sLineRead = "";
            UnicodeEncoding UE = new UnicodeEncoding();
            ASCIIEncoding AE = new ASCIIEncoding();
            // Counts the characters kept. Zero means there is nothing to decode.
            int k = 0;    // Count to avoid error
            // Reading also stops at the end of the stream, so a last line without a line end is
            // still returned.
            while (pFileStream.Position != pFileStream.Length)
            {


                // In ASCII mode any CR or LF ends the line. A CRLF pair therefore ends at the CR,
                // and the next call reads only the LF and returns "", which callers pass over as a
                // blank line. Example: bytes 'A','B',CR,LF give "AB" on one call and "" on the
                // next.
                if (pblAscii)
                {
                    // The loop condition has already checked the end of the stream, so ReadByte
                    // returns a real byte here rather than -1.
                    byDummy = Convert.ToByte(pFileStream.ReadByte());
                    if (Convert.ToChar(byDummy) != '\r' && Convert.ToChar(byDummy) != '\n')
                    {
                        lstBytes.Add(byDummy);
                        k++;
                    }
                    else
                        if (Convert.ToChar(byDummy) == '\r' && !pblAscii)
                        {
                            byDummy1 = (byte)pFileStream.ReadByte();
                            continue;
                        }
                        else if (Convert.ToChar(byDummy) == '\n' && !pblAscii)
                        {
                            byDummy = (byte)pFileStream.ReadByte();
                            break;
                        }
                        else
                        {
                            break;
                        }
                }
                else
                {
                    pFileStream.Read(data, 0, 2);
                    // A code unit equal to CR is dropped and reading goes on; one equal to LF ends
                    // the line. So in Unicode mode a CRLF pair is used up in a single call and
                    // gives no empty line.
                    byValue = CommonConstants.MAKEUWORD(data[0], data[1]);

                    // As a new line is encountered the reading is stopped and that line is returned.
                    if (Convert.ToChar(byValue) != '\r' && Convert.ToChar(byValue) != '\n')
                    {
                        // Both bytes are kept in file order, so the decode below reads them back
                        // as they were written.
                        lstBytes.Add(data[0]);
                        lstBytes.Add(data[1]);
                        k++;
                    }
                    else
                        if (Convert.ToChar(byValue) == '\r' && !pblAscii)
                        {
                            continue;
                        }
                        else
                            if (Convert.ToChar(byValue) == '\n' && !pblAscii)
                            {
                                break;
                            }
                            else
                            {
                                break;
                            }
                }
            }
            if (lstBytes.Count > 0)
            {
                byToRead = new byte[lstBytes.Count];
                for (int i = 0; i < lstBytes.Count; i++)
                    byToRead[i] = lstBytes[i];
            }

            // When no character was kept, byToRead is still the one-byte placeholder, so decoding
            // is skipped.
            if (k > 0)
            {
                if (pblAscii)
                {
                    string sbyToread = AE.GetString(byToRead);
                    // NUL characters at either end of the decoded text are trimmed.
                    sLineRead = sbyToread.Trim(new Char[] { '\0' });
                }
                else
                {
                    // UnicodeEncoding defaults to little-endian. GetString keeps a byte order mark
                    // as the character 65279, which ReadHeader looks for.
                    string sbyToread = UE.GetString(byToRead);
                    sLineRead = sbyToread.Trim(new Char[] { '\0' });
                }
            }
            return sLineRead;
        }


        /// <summary>
        /// Get shapename from object type
        /// </summary>
        /// <returns></returns>
        private string GetShapeName()
        {
            // Gives the display name for the current ShapeId, in the form used in the shape type
            // column. An id without an entry gives "". GetShapeIdFromName must use the same
            // strings for a name to map back to its id. The alarm buttons and the custom keypad
            // are recognised there but have no entry here.
            if (_importExportShapeId == DrawingObjects.GOTO)
                return "Goto screen button";
            else
                if (_importExportShapeId == DrawingObjects.GOTOPOPUPSCREEN)
                    return "Goto popup screen button";
                else
                    if (_importExportShapeId == DrawingObjects.NEXT)
                        return "Goto next screen button";
                    else
                        if (_importExportShapeId == DrawingObjects.PREV)
                            return "Goto previous screen button";
                        else
                            if (_importExportShapeId == DrawingObjects.BITBUTTON)
                                return "Advance bit button";
                            else
                                if (_importExportShapeId == DrawingObjects.SET)
                                    return "Set button";
                                else
                                    if (_importExportShapeId == DrawingObjects.RESET)
                                        return "Reset button";
                                    else
                                        if (_importExportShapeId == DrawingObjects.MOMENTARY)
                                            return "Momentary button";
                                        else
                                            if (_importExportShapeId == DrawingObjects.TOGGLE)
                                                return "Toggle button";
                                            else
                                                if (_importExportShapeId == DrawingObjects.HOLDON)
                                                    return "Hold ON button";
                                                else
                                                    if (_importExportShapeId == DrawingObjects.HOLDOFF)
                                                        return "Hold OFF button";
                                                    else
                                                        if (_importExportShapeId == DrawingObjects.WRITEVALUETOTAG)
                                                            return "Write value to tag button";
                                                        else
                                                            if (_importExportShapeId == DrawingObjects.ADDVALUETOTAG)
                                                                return "Add value to tag button";
                                                            else
                                                                if (_importExportShapeId == DrawingObjects.ADDTAGS)
                                                                    return "Add Tag A to Tag B button";
                                                                else
                                                                    if (_importExportShapeId == DrawingObjects.SUBTRACTTAGS)
                                                                        return "Subtract Tag B from Tag A button";
                                                                    else
                                                                        if (_importExportShapeId == DrawingObjects.SUBTRACTVALUEFROMTAG)
                                                                            return "Subtract Value from Tag button";
                                                                        else
                                                                            if (_importExportShapeId == DrawingObjects.PRINT)
                                                                                return "Print button";
                                                                            else
                                                                                if (_importExportShapeId == DrawingObjects.TREND)
                                                                                    return "Trend";
                                                                                else
                                                                                    if (_importExportShapeId == DrawingObjects.HISTORICALTRENDS)
                                                                                        return "Historical Trend";
                                                                                    else
                                                                                        if (_importExportShapeId == DrawingObjects.KEYPAD)
                                                                                            return "Keypad";
                                                                                        else
                                                                                            if (_importExportShapeId == DrawingObjects.ASCIIKEYPAD)
                                                                                                return "Ascii keypad";
                                                                                            else
                                                                                                if (_importExportShapeId == DrawingObjects.TEXTWIZARD)
                                                                                                    return "Text wizard";
                                                                                                else
                                                                                                    if (_importExportShapeId == DrawingObjects.WORDBUTTON)
                                                                                                        return "Word button";
                                                                                                    else
                                                                                                        if (_importExportShapeId == DrawingObjects.BITLAMP)
                                                                                                            return "Bitlamp";
                                                                                                        else
                                                                                                            if (_importExportShapeId == DrawingObjects.WORDLAMP)
                                                                                                                return "Word lamp";
                                                                                                            else
                                                                                                                if (_importExportShapeId == DrawingObjects.MULTIPLEBARGRAPH)
                                                                                                                    return "Multiple Bargraph";
                                                                                                                else
                                                                                                                    if (_importExportShapeId == DrawingObjects.ANALOGMETER)
                                                                                                                        return "Analog Meter";
                                                                                                                    else if (_importExportShapeId == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                                                                                                                        return "Copy HMI Block To HMI/PLC Block";
                                                                                                                    else if (_importExportShapeId == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
                                                                                                                        return "Copy HMI/PLC Block To HMI Block";
                                                                                                                    else
                                                                                                                        if (_importExportShapeId == DrawingObjects.ADVANGMETER)
                                                                                                                            return "Advanced Meter";
                                                                                                                        else
                                                                                                                            return "";
        }
        /// <summary>
        /// Get properties count of the object from object id
        /// </summary>
        /// <returns></returns>
        private int GetPropertiesCount()
        {
            // The property names are collected only to be counted. The count sizes the per-object
            // text array and caps how many rows ReadObjectsInformation takes for one object.
            List<string> _lstProperties = new List<string>();
            // Buttons with an on text and an off text each take two rows.
            if (_importExportShapeId == DrawingObjects.GOTO || _importExportShapeId == DrawingObjects.GOTOPOPUPSCREEN || _importExportShapeId == DrawingObjects.NEXT || _importExportShapeId == DrawingObjects.PREV || _importExportShapeId == DrawingObjects.SET || _importExportShapeId == DrawingObjects.RESET || _importExportShapeId == DrawingObjects.MOMENTARY || _importExportShapeId == DrawingObjects.TOGGLE || _importExportShapeId == DrawingObjects.HOLDON || _importExportShapeId == DrawingObjects.HOLDOFF || _importExportShapeId == DrawingObjects.WRITEVALUETOTAG || _importExportShapeId == DrawingObjects.ADDVALUETOTAG || _importExportShapeId == DrawingObjects.ADDTAGS || _importExportShapeId == DrawingObjects.SUBTRACTTAGS || _importExportShapeId == DrawingObjects.SUBTRACTVALUEFROMTAG || _importExportShapeId == DrawingObjects.PRINT || _importExportShapeId == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || _importExportShapeId == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK || _importExportShapeId == DrawingObjects.ACKNOWLEDGE_ALARM || _importExportShapeId == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || _importExportShapeId == DrawingObjects.NEXT_ALARM || _importExportShapeId == DrawingObjects.PREV_ALARM)
            {
                // on text, off text
                _lstProperties.Add("On Text"); _lstProperties.Add("Off Text");
            }
            else
                if (_importExportShapeId == DrawingObjects.BITBUTTON || _importExportShapeId == DrawingObjects.BITLAMP)
                {
                    // Three rows: on text, off text and label.
                    _lstProperties.Add("On Text"); _lstProperties.Add("Off Text"); _lstProperties.Add("Label");
                }
                else
                    if (_importExportShapeId == DrawingObjects.TREND || _importExportShapeId == DrawingObjects.HISTORICALTRENDS || _importExportShapeId == DrawingObjects.ANALOGMETER || _importExportShapeId == DrawingObjects.ADVANGMETER || _importExportShapeId == DrawingObjects.ASCIIKEYPAD)
                    {
                        // One label row.
                        _lstProperties.Add("Label");
                    }
                    else
                        if (_importExportShapeId == DrawingObjects.WORDLAMP || _importExportShapeId == DrawingObjects.WORDBUTTON)
                        {
                            // A label plus 32 state texts, giving 33 rows.
                            _lstProperties.Add("Label");
                            for (int i = 1; i <= 32; i++)
                                _lstProperties.Add("States" + Convert.ToString(i));
                        }
                        else
                            if (_importExportShapeId == DrawingObjects.MULTIPLEBARGRAPH)
                            {
                                // A label, the axis and four bars, giving 6 rows.
                                _lstProperties.Add("Label"); _lstProperties.Add("Y-Axis");
                                for (int i = 0; i < 4; i++)
                                    _lstProperties.Add("Bar" + Convert.ToString(i));
                            }
                            else
                                if (_importExportShapeId == DrawingObjects.TEXTWIZARD)
                                {
                                    // A single text row.
                                    _lstProperties.Add("Text");
                                }
                                else
                                    if (_importExportShapeId == DrawingObjects.KEYPAD)
                                    {
                                        // A label plus 25 keys, giving 26 rows.
                                        _lstProperties.Add("Label");
                                        for (int i = 0; i < 25; i++)
                                            _lstProperties.Add("Key");
                                    }
                                    else
                                        if (_importExportShapeId == DrawingObjects.CUSTOMKEYPAD)
                                        {
                                            // A label plus 100 keys, giving 101 rows.
                                            _lstProperties.Add("Label");
                                            for (int i = 0; i < 100; i++)
                                                _lstProperties.Add("Key" + (i+1));
                                        }

            // Any shape not listed, NOOBJECT included, gives 0 rows.
            return _lstProperties.Count;
        }
        /// <summary>
        /// Get object id from name
        /// </summary>
        /// <param name="pstrObjectName">pstrObjectName should be as in ShapeId.Goto, ShapeId.GotoPopUpScreen etc.</param>
        /// <returns>Object id from the name</returns>
        public DrawingObjects GetShapeIdFromName(string pstrObjectName)
        {
            // Returned when no name matches. The comparison is exact and case-sensitive, so
            // "trend" gives NOOBJECT, whose property count is 0.
            DrawingObjects _objectId = DrawingObjects.NOOBJECT;
            if (pstrObjectName == "Goto screen button")
                return DrawingObjects.GOTO;
            else
                if (pstrObjectName == "Goto popup screen button")
                    return DrawingObjects.GOTOPOPUPSCREEN;
                else
                    if (pstrObjectName == "Goto next screen button")
                        return DrawingObjects.NEXT;
                    else
                        if (pstrObjectName == "Goto previous screen button")
                            return DrawingObjects.PREV;
                        else
                            if (pstrObjectName == "Advance bit button")
                                return DrawingObjects.BITBUTTON;
                            else
                                if (pstrObjectName == "Set button")
                                    return DrawingObjects.SET;
                                else
                                    if (pstrObjectName == "Reset button")
                                        return DrawingObjects.RESET;
                                    else
                                        if (pstrObjectName == "Momentary button")
                                            return DrawingObjects.MOMENTARY;
                                        else
                                            if (pstrObjectName == "Toggle button")
                                                return DrawingObjects.TOGGLE;
                                            else
                                                if (pstrObjectName == "Hold ON button")
                                                    return DrawingObjects.HOLDON;
                                                else
                                                    if (pstrObjectName == "Hold OFF button")
                                                        return DrawingObjects.HOLDOFF;
                                                    else
                                                        if (pstrObjectName == "Write value to tag button")
                                                            return DrawingObjects.WRITEVALUETOTAG;
                                                        else
                                                            if (pstrObjectName == "Add value to tag button")
                                                                return DrawingObjects.ADDVALUETOTAG;
                                                            else
                                                                if (pstrObjectName == "Add Tag A to Tag B button")
                                                                    return DrawingObjects.ADDTAGS;
                                                                else
                                                                    if (pstrObjectName == "Subtract Tag B from Tag A button")
                                                                        return DrawingObjects.SUBTRACTTAGS;
                                                                    else
                                                                        if (pstrObjectName == "Subtract Value from Tag button")
                                                                            return DrawingObjects.SUBTRACTVALUEFROMTAG;
                                                                        else
                                                                            if (pstrObjectName == "Print button")
                                                                                return DrawingObjects.PRINT;
                                                                            else
                                                                                if (pstrObjectName == "Trend")
                                                                                    return DrawingObjects.TREND;
                                                                                else
                                                                                    if (pstrObjectName == "Historical Trend")
                                                                                        return DrawingObjects.HISTORICALTRENDS;
                                                                                    else
                                                                                        if (pstrObjectName == "Keypad")
                                                                                            return DrawingObjects.KEYPAD;
                                                                                        else
                                                                                            if (pstrObjectName == "Ascii keypad")
                                                                                                return DrawingObjects.ASCIIKEYPAD;
                                                                                            else
                                                                                                if (pstrObjectName == "Text wizard")
                                                                                                    return DrawingObjects.TEXTWIZARD;
                                                                                                else
                                                                                                    if (pstrObjectName == "Word button")
                                                                                                        return DrawingObjects.WORDBUTTON;
                                                                                                    else
                                                                                                        if (pstrObjectName == "Bitlamp")
                                                                                                            return DrawingObjects.BITLAMP;
                                                                                                        else
                                                                                                            if (pstrObjectName == "Word lamp")
                                                                                                                return DrawingObjects.WORDLAMP;
                                                                                                            else
                                                                                                                if (pstrObjectName == "Multiple Bargraph")
                                                                                                                    return DrawingObjects.MULTIPLEBARGRAPH;
                                                                                                                else
                                                                                                                    if (pstrObjectName == "Analog Meter")
                                                                                                                        return DrawingObjects.ANALOGMETER;
                                                                                                                    else if (pstrObjectName == "Advanced Meter")
                                                                                                                        return DrawingObjects.ADVANGMETER;
                                                                                                                    else if (pstrObjectName == "Copy HMI Block To HMI/PLC Block")
                                                                                                                        return DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK;
                                                                                                                    else if (pstrObjectName == "Copy HMI/PLC Block To HMI Block")
                                                                                                                        return DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK;
                                                                                                                    else if (pstrObjectName == "Acknowledge Alarm")
                                                                                                                        return DrawingObjects.ACKNOWLEDGE_ALARM;
                                                                                                                    else if (pstrObjectName == "Acknowledge All Alarms")
                                                                                                                        return DrawingObjects.ACKNOWLEDGE_ALL_ALARMS;
                                                                                                                    else if (pstrObjectName == "Next Alarm")
                                                                                                                        return DrawingObjects.NEXT_ALARM;
                                                                                                                    else if (pstrObjectName == "Prev Alarm")
                                                                                                                        return DrawingObjects.PREV_ALARM;
                                                                                                                    else if (pstrObjectName == "Custom Keypad")
                                                                                                                        return DrawingObjects.CUSTOMKEYPAD;
                                                                                                                    else
                                                                                                                        return _objectId;
        }
        /// <summary>
        /// Encodes text for the byte-level writers. GetBytes adds no byte order mark, and the ASCII
        /// encoding turns any character outside ASCII into '?'.
        /// </summary>
        private byte[] StringToByte(string strtoConvert, bool pIsAscii)
        {
            System.Text.Encoding AE = System.Text.Encoding.ASCII;
            System.Text.Encoding UE = System.Text.Encoding.Unicode;

            if (pIsAscii)
            {
                return System.Text.Encoding.ASCII.GetBytes(strtoConvert);
            }
            else
                return System.Text.Encoding.Unicode.GetBytes(strtoConvert);
        }
        /// <summary>
        /// Read header from the AXL File.
        /// </summary>
        private Boolean ReadHeader()
        {
            // Stays false unless the project line matches or the user accepts a mismatch. The
            // column line, when found, returns true directly.
            Boolean _valid = false;
            string _strLine = "";
            string[] _strStringTokens = new string[20];

            // The first line must be the start marker followed by the header string.
            _strLine = ReadLine(_importExportFileStream, _importObjectInfo._IsAscii);
            _strLine = _strLine.Replace(CommonConstants.strNewLineCharacter, "");
            // Semicolon-separated lines are split on ';' and others on the first character of the
            // CSV separator string, so both delimiter styles can be read.
            if (_strLine.Contains(";"))
                _strStringTokens = _strLine.Split(';');
            else
                _strStringTokens = _strLine.Split(CommonConstants.strImportTagsCSV[0]);

            // From here on, a blank line is the single token "Empty", and content tokens sit at
            // the front with nulls after them.
            _strStringTokens = RemoveNullValues(_strStringTokens);


            // The counter goes up once for each line read, so log messages can cite a position in
            // the file.
            _importExportFileLineNo = _importExportFileLineNo + 1;
            _importExportTempLineno = _importExportFileLineNo;
            if (_strStringTokens[0] != "Empty")
            {
                int _tumIntValue = 0;
                // A Unicode file written by StreamWriter starts with a byte order mark, which
                // stays attached to the first token. A two-character token whose first character
                // is 65279 is taken to be the start marker.
                if (_strStringTokens[0].Length == 2)
                {
                    _tumIntValue = Convert.ToInt32(_strStringTokens[0][0]);
                    if (_tumIntValue == 65279)
                        _strStringTokens[0] = CommonConstants.strImportTagsFileStartCharacter;
                }
                // Any other first line leaves _valid false, and the method returns false without
                // reading further.
                if (_strStringTokens[0] == CommonConstants.strImportTagsFileStartCharacter && _strStringTokens.Length > 1 && _strStringTokens[1] == _importExportHeaderString)
                {
                    // Skips blank lines until the project line. A line that is not a marker line,
                    // or a marker line with fewer than three tokens, ends this loop with _valid
                    // still false.
                    while (true)
                    {
                        _strLine = ReadLine(_importExportFileStream, _importObjectInfo._IsAscii);
                        _strLine = _strLine.Replace(CommonConstants.strNewLineCharacter, "");
                        if (_strLine.Contains(";"))
                            _strStringTokens = _strLine.Split(';');
                        else
                            _strStringTokens = _strLine.Split(CommonConstants.strImportTagsCSV[0]);

                        _strStringTokens = RemoveNullValues(_strStringTokens);

                        _importExportFileLineNo = _importExportFileLineNo + 1;
                        _importExportTempLineno = _importExportFileLineNo;
                        if (_strStringTokens[0] == "Empty" || _strStringTokens[0] == null)
                        {
                            // A file holding only blank lines after the header stops here instead
                            // of looping forever.
                            if (_importExportFileStream.Length == _importExportFileStream.Position)
                                break;
                            continue;
                        }
                        else
                            if (_strStringTokens[0] == CommonConstants.strImportTagsFileStartCharacter)
                            {
                                // The third token holds the project name, in the order the header
                                // writers use: marker, "Project Name", then the name.
                                if (_strStringTokens.Length > 2)
                                {
                                    if (_strStringTokens[2] == _importObjectInfo._ProjectName)
                                    {
                                        _valid = true;
                                        break;
                                    }
                                    else
                                    {
                                        // On a mismatch the file's name replaces the stored one,
                                        // so FileTitle reports it whether or not the user goes on.
                                        _importObjectInfo._ProjectName = _strStringTokens[2];
                                        _importExportFileTitle = _strStringTokens[2];
                                        DialogResult _res = DialogResult.No;
                                        // Answering No returns false at once, and the language
                                        // columns are never read.
                                        _res = MessageBox.Show("Project title is not matching with the import file. \n Do you still want to import?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (_res == DialogResult.Yes)
                                        {
                                            _valid = true;
                                            break;
                                        }
                                        else
                                        {
                                            _valid = false;
                                            return _valid;
                                        }
                                    }
                                }
                            }
                        // Reached when the first non-blank line is not a marker line that carries
                        // a name.
                        break;
                    }
                    // Scans on for the column line. Marker lines with fewer than five tokens are
                    // passed over too.
                    if (_importExportFileStream.Length != _importExportFileStream.Position)
                        while (_importExportFileStream.Length != _importExportFileStream.Position)
                        {
                            _strLine = ReadLine(_importExportFileStream, _importObjectInfo._IsAscii);
                            _strLine = _strLine.Replace(CommonConstants.strNewLineCharacter, "");
                            if (_strLine.Contains(";"))
                                _strStringTokens = _strLine.Split(';');
                            else
                                _strStringTokens = _strLine.Split(CommonConstants.strImportTagsCSV[0]);

                            _strStringTokens = RemoveNullValues(_strStringTokens);

                            _importExportFileLineNo = _importExportFileLineNo + 1;
                            _importExportTempLineno = _importExportFileLineNo;
                            if (_strStringTokens[0] == null || _strStringTokens[0] == "Empty")
                                continue;
                            else
                                if (_strStringTokens[0] == CommonConstants.strImportTagsFileStartCharacter)
                                {
                                    _importExportLanguages.Clear();
                                    // Tokens 0 to 4 hold the marker and the four fixed column
                                    // titles, so the languages start at index 5. Example: 7 tokens
                                    // give a starting point of 2 and indices 5 and 6, which is two
                                    // languages. Exactly 5 tokens give no languages but still
                                    // succeed.
                                    int _intStartingPoint = _strStringTokens.Length - 5;
                                    if (_intStartingPoint >= 0)
                                    {
                                        for (int i = _strStringTokens.Length - _intStartingPoint; i < _strStringTokens.Length; i++)
                                        {
                                            _importExportLanguages.Add(_strStringTokens[i]);
                                            // Reverses the export's change of commas into '#' in
                                            // language names, so a name containing a comma comes
                                            // back whole.
                                            _importExportLanguages[_importExportLanguages.Count - 1] = _importExportLanguages[_importExportLanguages.Count - 1].Replace('#', ',');
                                        }
                                        // This is the position just after the column line, where
                                        // ReadObjectsInformation makes its first read.
                                        _importFileLocation = _importExportFileStream.Position;
                                        return true;
                                    }
                                }
                        }
                }
            }
            // Reached at end of file without a column line, or after a rejected first line. It
            // returns whatever the project check set.
            return _valid;
        }
        /// <summary>
        /// Removes the null values in the given array of str and returns the new array w/o any nulls
        /// </summary>
        /// <param name="parrStr"></param>
        /// <returns></returns>
        private string[] RemoveNullValues(String[] parrStr)
        {
            // The result keeps the input's length. Kept tokens fill the front and the rest stay
            // null, so Length counts those nulls too. Example: ["A", "  ", "\"B\"", ""] becomes
            // ["A", "B", null, null] with Length 4.
            String[] _strTempArr = new string[parrStr.Length];
            int _intCount = 0;
            for (int i = 0; i < parrStr.Length; i++)
            {
                // Whitespace-only tokens are dropped, but the tokens that are kept are not
                // trimmed.
                if (parrStr[i].Trim() != "")
                {
                    // A token made only of quote characters is dropped as well, and quotes inside
                    // kept tokens are removed.
                    if (parrStr[i].Replace(_importExportInvertedComma, "") != "")
                    {
                        _strTempArr[_intCount] = parrStr[i].Replace(_importExportInvertedComma, "");
                        _intCount++;
                    }
                }
            }
            if (_intCount > 0)
                return _strTempArr;
            else
            {
                // A line with no content becomes the single token "Empty", which callers test to
                // pass over blank lines.
                _strTempArr = new string[1];
                _strTempArr[0] = "Empty";
                return _strTempArr;
            }

        }
        /// <summary>
        /// used to display the missing languages in log file
        /// </summary>
        /// <returns></returns>
        private string ConcateTheLanguages()
        {
            // Each name is followed by the separator, so the list ends with one. With no names the
            // result is "".
            string _strlang = "";
            for (int i = 0; i < _importExportLanguageNotPresent.Count; i++)
                _strlang += _importExportLanguageNotPresent[i] + CommonConstants.strImportTagsCSV;
            return _strlang;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Writes headerinformation to the file.
        /// Header information contains .AXL and Project Name: test file format
        /// </summary>
        public void WriteHeaderInformation()
        {
            // Writes the header as raw bytes through _importExportFileStream rather than the
            // StreamWriter. Each line ends with a separator before the newline constant.
            byte[] _arrData = new byte[500];
            // The first line holds the start marker and the header string, the pair ReadHeader
            // checks first.
            _arrData = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV +
                _importExportHeaderString + CommonConstants.strImportTagsCSV + CommonConstants.strNewLineCharacter, _importExportIsAscii);
            _importExportFileStream.Write(_arrData, 0, _arrData.Length);
            // The second line holds the marker, "Project Name" and the name, so the name is the
            // third token, the one ReadHeader compares.
            _arrData = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV +
                "Project Name" + CommonConstants.strImportTagsCSV +
                _importExportObjInfo._ProjectName + CommonConstants.strImportTagsCSV + CommonConstants.strNewLineCharacter, _importExportIsAscii);
            _importExportFileStream.Write(_arrData, 0, _arrData.Length);
            _arrData = null;
        }
        /// <summary>
        /// Write header into file. StreamWriter.
        /// </summary>
        public void WriteHeaderInformationSreamWriter()
        {
            // Every field is wrapped in the quote string, which RemoveNullValues strips on import.
            // TAB goes in front of every field after the first.
            _SwExportObjects.WriteLine(_importExportInvertedComma + CommonConstants.strImportTagsFileStartCharacter + _importExportInvertedComma + CommonConstants.strImportTagsCSV +
                TAB + _importExportInvertedComma + _importExportHeaderString + _importExportInvertedComma);
            // The project name lands as the third token, which ReadHeader compares with the
            // importing project's name.
            _SwExportObjects.WriteLine(_importExportInvertedComma + CommonConstants.strImportTagsFileStartCharacter + _importExportInvertedComma + CommonConstants.strImportTagsCSV +
                TAB + _importExportInvertedComma + "Project Name" + _importExportInvertedComma + CommonConstants.strImportTagsCSV +
                TAB + _importExportInvertedComma + _importExportObjInfo._ProjectName + _importExportInvertedComma);
        }

        /// <summary>
        /// Write ObjectInfo Header to the file.
        /// Header information contains Screen name , shape type , object id and Properties and languages.
        /// test file format
        /// </summary>
        public FileStream WriteObjectInfoHeader()
        {
            // Byte-level form of the column line. A leading newline gives a blank line before it,
            // then come the marker, the four fixed titles and the languages, with no separator
            // after the last one.
            byte[] _arrData = new byte[1000];
            _arrData = StringToByte(CommonConstants.strNewLineCharacter, _importExportIsAscii);
            _importExportFileStream.Write(_arrData, 0, _arrData.Length);
            _arrData = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV, _importExportIsAscii);
            _importExportFileStream.Write(_arrData, 0, _arrData.Length);
            _arrData = StringToByte("Screen Name" + CommonConstants.strImportTagsCSV + "Shape Type" + CommonConstants.strImportTagsCSV +
                "Shape ObjectId" + CommonConstants.strImportTagsCSV + "Property" + CommonConstants.strImportTagsCSV, _importExportIsAscii);
            _importExportFileStream.Write(_arrData, 0, _arrData.Length);
            // Language names are written exactly as they are here; the StreamWriter version
            // replaces their commas.
            for (int i = 0; i < _importExportLanguages.Count; i++)
            {
                _arrData = StringToByte(_importExportLanguages[i], _importExportIsAscii);
                _importExportFileStream.Write(_arrData, 0, _arrData.Length);
                if (i != _importExportLanguages.Count - 1)
                {
                    _arrData = StringToByte(CommonConstants.strImportTagsCSV, _importExportIsAscii);
                    _importExportFileStream.Write(_arrData, 0, _arrData.Length);
                }
            }
            _arrData = StringToByte(CommonConstants.strNewLineCharacter, _importExportIsAscii);
            _importExportFileStream.Write(_arrData, 0, _arrData.Length);
            _arrData = null;
            return _importExportFileStream;
        }
        /// <summary>
        /// Writes object info header to the file.
        /// </summary>
        /// <returns></returns>
        public StreamWriter WriteObjectInfoHeaderStreamWriter()
        {
            // StreamWriter form of the column line. The leading newline constant puts a blank line
            // ahead of it, which the reader skips as "Empty".
            string _strToWrite = "";
            _strToWrite = CommonConstants.strNewLineCharacter + _importExportInvertedComma + CommonConstants.strImportTagsFileStartCharacter +
                    _importExportInvertedComma + CommonConstants.strImportTagsCSV;
            _strToWrite = _strToWrite + TAB + _importExportInvertedComma + "Screen Name" + _importExportInvertedComma + CommonConstants.strImportTagsCSV +
                TAB + _importExportInvertedComma + "Shape Type" + _importExportInvertedComma + CommonConstants.strImportTagsCSV +
                TAB + _importExportInvertedComma + "Shape ObjectId" + _importExportInvertedComma + CommonConstants.strImportTagsCSV +
                TAB + _importExportInvertedComma + "Property" + _importExportInvertedComma + CommonConstants.strImportTagsCSV;

            // The languages follow the marker and the four titles, so they land from token index
            // 5, where ReadHeader starts collecting them.
            for (int i = 0; i < _importExportLanguages.Count; i++)
            {
                string _strLang = _importExportLanguages[i];
                // Commas in a language name become '#' so the name is not split into two columns.
                // ReadHeader turns them back into commas.
                _strLang = _strLang.Replace(",", "#");
                _strToWrite = _strToWrite + TAB + _importExportInvertedComma + _strLang + _importExportInvertedComma;
                if (i != _importExportLanguages.Count - 1)
                {
                    _strToWrite = _strToWrite + CommonConstants.strImportTagsCSV;
                }
            }
            // The same writer is returned so that object rows can be appended after the column
            // line.
            _SwExportObjects.WriteLine(_strToWrite);
            return _SwExportObjects;
        }

        /// <summary>
        /// Writes objects information.
        /// </summary>
        public void WriteObjectsInformation()
        {

        }
        /// <summary>
        /// Disposes all objects. Like import export file stream, stream reader and stream writer.
        /// </summary>
        public void DisposeAllObjects()
        {
            // Closes only the streams that were opened: the file stream and the log writer for an
            // import instance, and the export writer for an export instance. Closing the log
            // writer also flushes the messages written to it.
            if (_importExportFileStream != null)
            {
                _importExportFileStream.Close();
                _importExportFileStream.Dispose();
            }
            if (_SwExportObjects != null)
            {
                _SwExportObjects.Close();
                _SwExportObjects.Dispose();
            }
            if (_importExportStreamWriter != null)
            {
                _importExportStreamWriter.Close();
                _importExportStreamWriter.Dispose();
            }
        }

        /// <summary>
        /// Read Objects information.
        /// </summary>
        public CommonConstants.ImportObj ReadObjectsInformation()
        {

            string _strLine = "";
            string[] _strStringTokens = new string[20];
            UInt32 _objId;
            string _strScreenName = "";
            // Reused for the regex matches of each ASCII line and cleared before each use.
            ArrayList _arrMatch = new ArrayList();
            // Resumes where ReadHeader or the previous call stopped. That position is the start of
            // the first row not yet taken into an object.
            _importExportFileStream.Position = _importFileLocation;
            try
            {
                while (true)
                {
                    _importExportFileStream.Seek(_importExportFileStream.Position, SeekOrigin.Begin);

                    _strLine = ReadLine(_importExportFileStream, _importObjectInfo._IsAscii);
                    _strLine = _strLine.Replace(CommonConstants.strNewLineCharacter, "");
                    // ASCII lines with content use the regex, so commas inside quoted fields do
                    // not split them. Unicode lines are split on the separator string with empty
                    // fields kept, and RemoveNullValues drops those empty fields afterwards.
                    if (_importObjectInfo._IsAscii)
                    {
                        // isBlankLine is true for lines made only of commas, spaces and
                        // semicolons. Such lines are split plainly and end up as "Empty".
                        if (isBlankLine(_strLine))
                        {
                            if (_strLine.Contains(";"))
                                _strStringTokens = _strLine.Split(';');
                            else
                                _strStringTokens = _strLine.Split(CommonConstants.strImportTagsCSV[0]);
                        }
                        else
                        {
                            // Splits a comma-separated line so that a double-quoted field
                            // containing commas or doubled quotes stays one field; the field is
                            // the match's group, without the comma and the space ASCII export
                            // writes after it.
                            Regex csvParser = new Regex("(?:^|,) ?(\"(?:[^\"]+|\"\")*\"|[^,]*)", RegexOptions.Compiled);
                            String strline = _strLine;
                            _arrMatch.Clear();
                            foreach (Match match in csvParser.Matches(strline))
                            {
                                _arrMatch.Add(match.Groups[1].Value);
                            }
                            // One token per regex match, with the quotes still on.
                            // RemoveNullValues removes them.
                            _strStringTokens = (String[])_arrMatch.ToArray(typeof(string));
                        }
                    }
                    else
                        _strStringTokens = _strLine.Split(new string[] { CommonConstants.strImportTagsCSVSeperator }, StringSplitOptions.None);

                    _strStringTokens = RemoveNullValues(_strStringTokens);
                    if (_strStringTokens != null && _strStringTokens.Length > 1 && (_strStringTokens[0] == "" || _strStringTokens[0] == null))
                        _strStringTokens = RemoveNullValues(_strStringTokens);

                    // The counter goes up for each line read, including blank ones, so messages
                    // refer to lines of the file.
                    _importExportFileLineNo = _importExportFileLineNo + 1;
                    _importExportTempLineno = _importExportFileLineNo;

                    int _intDummy = 0;
                    // Only a line reduced to a single token has its first character code taken for
                    // the test below; every other line leaves the code at 0.
                    if (_strStringTokens.Length == 1 && _strStringTokens[0] != null)
                    {
                        _intDummy = Convert.ToInt32(_strStringTokens[0][0]);
                    }
                    // Only a line with at least five fields (screen, shape type, object id,
                    // property, then language texts) and a numeric object id starts an object; a
                    // lone leading character of 65533 or more is skipped. Blank, short or
                    // id-less lines are passed over until end of file, where ReadSuccess is set
                    // to false.
                    if (_strStringTokens[0] != "Empty" && _strStringTokens.Length >= 5 && _intDummy < 65533 && UInt32.TryParse(_strStringTokens[2], out _objId))
                    {
                        // The row is an object row, so this call reports success even if a later
                        // row throws.
                        _importFileReadSuccess = true;
                        _importObj._ScreenName = _strStringTokens[0];
                        _importObj.ShapeType = _strStringTokens[1];
                        _importObj._ObjId = _objId;
                        _objId = _importObj._ObjId;
                        _strScreenName = _importObj._ScreenName;
                        // The shape type text chooses the shape, and that shape's property count
                        // bounds the rows taken for this object.
                        _importExportShapeId = this.GetShapeIdFromName(_importObj.ShapeType);
                        
                        // There is one entry per property row. An unknown shape type gives an
                        // empty array.
                        _importObj._LanguageText = new string[this.GetPropertiesCount()][];
                        int k = 0;
                        int j = 0;
                        Boolean _blEndOfFile = false;
                        // Rows are taken while both the object id and the screen name match the
                        // first row. The same id on another screen starts a new object.
                        while (_objId == _importObj._ObjId && _strScreenName == _importObj._ScreenName)
                        {
                            j = 0;
                            // The number of language columns is the token count minus the first
                            // four. Example: 6 tokens give 2 texts, read from indices 4 and 5.
                            // Length includes the null tail, so slots after the last kept token
                            // stay null.
                            int _localHelper = _strStringTokens.Length - 4;
                            // Stops once the shape's property count is reached. Example: a Bitlamp
                            // has 3, so rows k=0, 1 and 2 are stored. The fourth row has already
                            // been read, and the next call starts again at its saved position.
                            if (k > this.GetPropertiesCount() - 1)
                                break;
                            _importObj._LanguageText[k] = new string[_localHelper];
                            for (int _localHelper1 = _strStringTokens.Length - _localHelper; _localHelper1 < _strStringTokens.Length; _localHelper1++)
                            {
                                if (_strStringTokens[_localHelper1] != null)
                                {
                                    _importObj._LanguageText[k][j] = _strStringTokens[_localHelper1];
                                    j++;
                                }
                            }
                            while (true)
                            {
                                // Saved before each read, so the next call can reread the row that
                                // ends this object.
                                _importFileLocation = _importExportFileStream.Position;
                                _strLine = ReadLine(_importExportFileStream, _importObjectInfo._IsAscii);
                                _strLine = _strLine.Replace(CommonConstants.strNewLineCharacter, "");
                                if (_importObjectInfo._IsAscii)
                                {
                                    if (isBlankLine(_strLine))
                                    {
                                        if (_strLine.Contains(";"))
                                            _strStringTokens = _strLine.Split(';');
                                        else
                                            _strStringTokens = _strLine.Split(CommonConstants.strImportTagsCSV[0]);
                                    }
                                    else
                                    {
                                        Regex csvParser = new Regex("(?:^|,) ?(\"(?:[^\"]+|\"\")*\"|[^,]*)", RegexOptions.Compiled);
                                        String strline = _strLine;
                                        _arrMatch.Clear();
                                        foreach (Match match in csvParser.Matches(strline))
                                        {
                                            _arrMatch.Add(match.Groups[1].Value);
                                        }
                                        _strStringTokens = (String[])_arrMatch.ToArray(typeof(string));
                                    }

                                }
                                else
                                    _strStringTokens = _strLine.Split(new string[] { CommonConstants.strImportTagsCSVSeperator }, StringSplitOptions.None);

                                // Same compaction as before, so null tails and "Empty" mean the
                                // same here as for the first row.
                                _strStringTokens = RemoveNullValues(_strStringTokens);
                                if (_strStringTokens != null && _strStringTokens.Length > 1 && (_strStringTokens[0] == "" || _strStringTokens[0] == null))
                                    _strStringTokens = RemoveNullValues(_strStringTokens);
                                _importExportFileLineNo = _importExportFileLineNo + 1;
                                _importExportTempLineno = _importExportFileLineNo;

                                // Same single-token test as before the object. A line that passes
                                // it is skipped without ending the object.
                                _intDummy = 0;
                                if (_strStringTokens.Length == 1 && _strStringTokens[0] != null)
                                {
                                    _intDummy = Convert.ToInt32(_strStringTokens[0][0]);
                                }
                                if (_intDummy > 65532)
                                    continue;
                                // Blank lines and lines of fewer than five fields are passed
                                // over, as before the first line of an object.
                                if (_strStringTokens[0] != "Empty" && _strStringTokens[0] != null && _strStringTokens.Length >= 5)
                                    break;
                                else
                                {
                                    // Reaching the end of file after blank or short lines ends the
                                    // object, and ReadSuccess stays true for it.
                                    if (_importExportFileStream.Length == _importExportFileStream.Position)
                                    {
                                        _blEndOfFile = true;
                                        break;
                                    }
                                }


                            }
                            if (_blEndOfFile)
                                break;
                            // Shorter lines were passed over above, so index 2 is present; a
                            // non-numeric id throws, and the catch below returns the object read
                            // so far, the next call passing over that line.
                            if (_strStringTokens.Length > 1 && (_strStringTokens[2] != null))
                            {
                                // The next row's id and screen name decide whether the loop goes
                                // on with the same object.
                                _objId = Convert.ToUInt32(_strStringTokens[2]);
                                _strScreenName = _strStringTokens[0];
                            }
                            k++;
                        }

                        // The row just read belongs to another object and will be read and counted
                        // again on the next call, so one line is taken back from the counters.
                        if (_objId != _importObj._ObjId)
                        {
                            _importExportTempLineno = _importExportTempLineno - 1;
                            _importExportFileLineNo = _importExportTempLineno;
                        }

                    }
                    else
                        if (_importExportFileStream.Length != _importExportFileStream.Position)
                            continue;
                        else
                            _importFileReadSuccess = false;
                    // Each call returns at most one object. A line that is not an object row is
                    // passed over only while the end of file has not been reached.
                    break;
                }
            }
            catch (System.Exception)
            {
            }
            // The same _importObj field is filled on every call. Its texts are replaced by a new
            // array for each object, and a call that finds nothing leaves the previous object's
            // values in it.
            return _importObj;
        }
        /// <summary>
        /// True for an empty line or one holding only commas, spaces and semicolons, that is,
        /// separators between empty fields.
        /// </summary>
        private Boolean isBlankLine(string inputLine)
        {
            if (inputLine == "")
                return true;
            for (int i = 0; i < inputLine.Length; i++)
            {
                if (inputLine[i] != ',' && inputLine[i] != ' ' && inputLine[i] != ';')
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the exported objects information to the log file
        /// </summary>
        /// <param name="pErrorWarnings"></param>
        public void WriteImportObjectsError(ImportObjectErrorsAndWarnings pErrorWarnings)
        {
            // None writes nothing, so callers can pass every result through unchecked.
            if (pErrorWarnings == ImportObjectErrorsAndWarnings.None)
                return;
            // Each message starts with the line counter as it stands after the latest read. The
            // object messages name the shape type, id and screen of the last object read. Only the
            // message about languages missing from the file has no line number.
            if (pErrorWarnings == ImportObjectErrorsAndWarnings.Wrong_FileHeader)
                _importExportStreamWriter.WriteLine(_importExportFileLineNo.ToString() + ": Error: Wrong File Header");
            else
                if (pErrorWarnings == ImportObjectErrorsAndWarnings.ProjectTitle_NotMatch)
                    _importExportStreamWriter.WriteLine(_importExportFileLineNo.ToString() + ": Warning: Project name doesnt match");
                else
                    if (pErrorWarnings == ImportObjectErrorsAndWarnings.ScreenName_NotPresent)
                        _importExportStreamWriter.WriteLine(_importExportFileLineNo.ToString() + ": Error: Object " + _importObj.ShapeType + " Id: " + _importObj._ObjId.ToString() + " cannot be import as " + _importObj._ScreenName + " not present");
                    else
                        if (pErrorWarnings == ImportObjectErrorsAndWarnings.ObjectIdDontMatch)
                            _importExportStreamWriter.WriteLine(_importExportFileLineNo.ToString() + ": Error: Object " + _importObj.ShapeType + " Id: " + _importObj._ObjId.ToString() + " cannot be import as Object id and Shape id dont match");
                        else
                            if (pErrorWarnings == ImportObjectErrorsAndWarnings.LanguageNotPresent)
                                _importExportStreamWriter.WriteLine(_importExportFileLineNo.ToString() + ": Error: Text of Languages - " + ConcateTheLanguages() + " of the object " + _importObj.ShapeType + " Id: " + _importObj._ObjId.ToString() + " cannot be import ");
                            else
                                if (pErrorWarnings == ImportObjectErrorsAndWarnings.LanguageNotPresentInCSV)
                                    _importExportStreamWriter.WriteLine("Warning: Language(s) " + ConcateTheLanguages() + " are not present in CSV");

        }
        /// <summary>
        /// Writes the log file header filename to the log file
        /// </summary>
        public void WriteLogFileHeader()
        {
            // Column titles for the log, written before any message so the numbers line up under
            // them.
            _importExportStreamWriter.WriteLine("Line No \t Message");
            _importExportStreamWriter.WriteLine("----------------------------------------------------------");
        }
        #endregion
    }
}
