/*
 * Saves and restores the serial driver settings of each port as an XML file in a folder next to
 * the project file. WriteXML loads a template DataSet for its table layout and empties its
 * Transmit, Recieve and Settings tables. It then adds one row per port to each table through the
 * fill*Row helpers and writes the set out. ReadXML finds each requested port's rows in the saved
 * file and builds a driver object for that port through the fill*Data methods.
 * CommonConstants.g_Support_IEC_Ladder chooses the working pair: _serialDriverMgrListIEC with
 * UniversalSerialDriverIEC, or _serialDriverMgrList with UniversalSerialDriver. Both directions
 * key rows by the Port column and keep _serialDriverMgrPortList index-aligned with the active
 * driver list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static ClassList.CommonConstants;
using System.Data;
using System.IO;

namespace ClassList
{
    public partial class UniversalSerialDriverManager
    {
        /// <summary>
        /// Writes the drivers of at most the first three ports to the XProjectData folder beside
        /// the project file. The stream is used only for its Name; it is never read or written.
        /// </summary>
        public void WriteXML(FileStream pFileStream)
        {
            // The template supplies the columns of every table. The row indexer throws for any
            // column name the template does not define, so every name used by the helpers must
            // exist in it.
            DataSet dsTemplate = new DataSet();
            // The template is found relative to the process's current working directory, not
            // relative to the project file. ReadXml throws if the file is missing, and nothing in
            // this method catches that.
            string path = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.USDBXMLFile;
            dsTemplate.ReadXml(path);
            // The template must hold tables with exactly these names, because Tables[name] gives
            // null for a missing one and the Clear calls below would then throw. ReadXML looks up
            // the same three names.
            DataTable dtTransmitExTemplate = dsTemplate.Tables["Transmit"];
            DataTable dtRecieveExTemplate = dsTemplate.Tables["Recieve"];
            DataTable dtSettingsExTemplate = dsTemplate.Tables["Settings"];

            // Any rows already in the template are dropped and the columns are kept, so the output
            // holds only the current ports. Other tables in the template, if it has any, are not
            // cleared and are written out as read.
            dtTransmitExTemplate.Clear();
            dtRecieveExTemplate.Clear();
            dtSettingsExTemplate.Clear();

            FileInfo fi = new FileInfo(pFileStream.Name);
            // The project path without its extension names a folder. For a Name of
            // C:\Proj\Demo.prj, Extension is .prj and removing from its last occurrence gives
            // C:\Proj\Demo. The output then goes to C:\Proj\Demo\XProjectData\ plus the USDB file
            // name.
            string slogpath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(fi.Extension));
            string sXProjectDataPath = slogpath + "\\XProjectData\\";
            // DataSet.WriteXml does not create directories, so XProjectData must already exist for
            // the final write to succeed.
            string outputFile = sXProjectDataPath + CommonConstants.USDBXMLFile;

            // The flag chooses both the driver list to write and the helpers that fill the rows.
            // In IEC mode the template must also carry the IEC-only columns, such as StrtTagID and
            // NibbleFormat.
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                // The bound of three caps the output at three ports. With two drivers, i = 0 and 1
                // are written and i = 2 is skipped by the Count check. Index i also reads
                // _serialDriverMgrPortList, so that list needs at least as many entries as the
                // driver list.
                for (int i = 0; i < 3; i++)
                {
                    if (i < _serialDriverMgrListIEC.Count)
                    {
                        // Each port has its own try, so a failure on one port is logged and the
                        // loop moves on to the next port. Rows already added for the failing port,
                        // such as its Transmit row when Receive fails, stay in their tables.
                        try
                        {                            
                            UniversalSerialDriverIEC objSerialDriverIEC = _serialDriverMgrListIEC[i];

                            // NewRow makes a detached row with the table's columns. Port is set
                            // first because it is the key ReadXML selects on; the helper then
                            // fills the rest, and only then is the row added.
                            DataRow row = dtTransmitExTemplate.NewRow();
                            row["Port"] = _serialDriverMgrPortList[i];
                            fillTransmitRowIEC(ref row, objSerialDriverIEC);
                            dtTransmitExTemplate.Rows.Add(row);

                                DataRow row1 = dtRecieveExTemplate.NewRow();
                                row1["Port"] = _serialDriverMgrPortList[i];
                                fillReceiveRowIEC(ref row1, objSerialDriverIEC);
                                dtRecieveExTemplate.Rows.Add(row1);

                            DataRow row2 = dtSettingsExTemplate.NewRow();
                            row2["Port"] = _serialDriverMgrPortList[i];
                            fillSettingsRowIEC(ref row2, objSerialDriverIEC);
                            dtSettingsExTemplate.Rows.Add(row2);
                        }
                        catch (Exception er)
                        {
                            Exception ex = er;
                            // The error is logged into the XProjectData folder, next to the output
                            // file.
                            ExceptionLogger.log(ex, CoreConstStrings.ExWrUSDInfo, CoreConstStrings.ExWrUSDHdr, sXProjectDataPath);
                        }
                    }
                }
            }
            else
            {
                // This path is the same three-port loop for plain drivers. Its helpers do not set
                // the tag ID, ConstOrTag or NibbleFormat columns, so those columns keep their
                // defaults in the written rows.
                for (int i = 0; i < 3; i++)
                {
                    if (i < _serialDriverMgrList.Count)
                    {
                        try
                        {
                            UniversalSerialDriver objSerialDriver = _serialDriverMgrList[i];

                            DataRow row = dtTransmitExTemplate.NewRow();
                            row["Port"] = _serialDriverMgrPortList[i];
                            fillTransmitRow(ref row, objSerialDriver);
                            dtTransmitExTemplate.Rows.Add(row);

                            DataRow row1 = dtRecieveExTemplate.NewRow();
                            row1["Port"] = _serialDriverMgrPortList[i];
                            fillReceiveRow(ref row1, objSerialDriver);
                            dtRecieveExTemplate.Rows.Add(row1);

                            DataRow row2 = dtSettingsExTemplate.NewRow();
                            row2["Port"] = _serialDriverMgrPortList[i];
                            fillSettingsRow(ref row2, objSerialDriver);
                            dtSettingsExTemplate.Rows.Add(row2);
                        }
                        catch (Exception er)
                        {
                            Exception ex = er;
                            ExceptionLogger.log(ex, CoreConstStrings.ExWrUSDInfo, CoreConstStrings.ExWrUSDHdr, sXProjectDataPath);
                        }
                    }
                }
            }

            // The whole DataSet is written without an inline schema, since the default write mode
            // is used; a later ReadXml therefore infers the columns from the element names. This
            // line runs even when every port failed, which gives a file with empty tables.
            dsTemplate.WriteXml(outputFile);
        }

        /// <summary>
        /// Copies the transmit-side driver fields into the row, one column each. DataRow is a
        /// reference type, so the row is filled in place and the caller adds it to its table
        /// afterwards.
        /// </summary>
        private void fillTransmitRow(ref DataRow row, UniversalSerialDriver pobjSerialDriver)
        {
            //Transmit
            row["StrtAddrType"] = pobjSerialDriver._btStartAddrType;
            row["StrtAddrAdj"] = pobjSerialDriver._btStartAddrAdjust;
            row["StrtAddr"] = pobjSerialDriver._usStartAddress;
            row["NoOfBytesType"] = pobjSerialDriver._btNoOfBytesType;
            row["NoOfBytesAdj"] = pobjSerialDriver._btNoOfBytesAdjust;
            row["NoOfBytesAddr"] = pobjSerialDriver._usNoOfBytesAddress;
            row["TransSignature"] = pobjSerialDriver._btTransSignature;
            row["NoOfBytesSTXEnbl"] = pobjSerialDriver._btNoOfBytesSTXEnable;
            row["NoOfBytesSTX"] = pobjSerialDriver._btNoOfBytesSTX;
            // All five STX frame columns are always written, whatever NoOfBytesSTX holds, so
            // frames beyond that count are saved with their current values too.
            row["STXFrm0"] = pobjSerialDriver._usSTXFrame0;
            row["STXFrm1"] = pobjSerialDriver._usSTXFrame1;
            row["STXFrm2"] = pobjSerialDriver._usSTXFrame2;
            row["STXFrm3"] = pobjSerialDriver._usSTXFrame3;
            row["STXFrm4"] = pobjSerialDriver._usSTXFrame4;
            row["NoOfBytesETXEnbl"] = pobjSerialDriver._btNoOfBytesETXEnable;
            row["NoOfBytesETX"] = pobjSerialDriver._btNoOfBytesETX;
            // The ETX frames follow the same rule: all five are saved regardless of NoOfBytesETX.
            row["ETXFrm0"] = pobjSerialDriver._usETXFrame0;
            row["ETXFrm1"] = pobjSerialDriver._usETXFrame1;
            row["ETXFrm2"] = pobjSerialDriver._usETXFrame2;
            row["ETXFrm3"] = pobjSerialDriver._usETXFrame3;
            row["ETXFrm4"] = pobjSerialDriver._usETXFrame4;
            // Every Enbl column is written along with its Type, Adj and Addr neighbours. A
            // disabled group therefore still saves its other settings.
            row["ChksmTransEnbl"] = pobjSerialDriver._btChecksumTransEnable;
            row["ChksmType1"] = pobjSerialDriver._btChecksumType1;
            row["ChksmType2"] = pobjSerialDriver._btChecksumType2;
            row["ChksmTransTimeout"] = pobjSerialDriver._btChecksumTransTimeout;
            row["SIntervalSTXEnbl"] = pobjSerialDriver._btSilentIntervalSTXEnable;
            row["SIntervalSTXAdj"] = pobjSerialDriver._btSilentIntervalSTXAdjust;
            row["SIntervalSTXType"] = pobjSerialDriver._btSilentIntervalSTXType;
            row["SIntervalSTX"] = pobjSerialDriver._usSilentIntervalSTX;
            row["StrtTransEnbl"] = pobjSerialDriver._btStartTransEnable;
            row["StrtTransType"] = pobjSerialDriver._btStartTransType;
            row["StrtTransAdj"] = pobjSerialDriver._btStartTransAdjust;
            row["StrtTransAddr"] = pobjSerialDriver._usStartTransAddr;
            row["TransComplEnbl"] = pobjSerialDriver._btTransComplEnable;
            row["TransComplType"] = pobjSerialDriver._btTransComplType;
            row["TransComplAdj"] = pobjSerialDriver._btTransComplAdjust;
            row["TransComplAddr"] = pobjSerialDriver._usTransComplAddr;
        }

        /// <summary>
        /// Fills the receive-side columns, which all carry the Rc prefix except RxEnblBit. Every
        /// field is copied unconditionally, just as in fillTransmitRow.
        /// </summary>
        private void fillReceiveRow(ref DataRow row, UniversalSerialDriver pobjSerialDriver)
        {
            //Receive
            row["RxEnblBit"] = pobjSerialDriver._btRxEnableBit;
            row["RcStrtAddrType"] = pobjSerialDriver._btRecStartAddrType;
            row["RcStrtAddrAdj"] = pobjSerialDriver._btRecStartAddrAdjust;
            row["RcStrtAddr"] = pobjSerialDriver._usRecStartAddress;
            row["RcAsByteRecEnbl"] = pobjSerialDriver._btRecAsByteRecEnable;
            row["RcNoOfBytesSTXEnbl"] = pobjSerialDriver._btRecNoOfBytesSTXEnable;
            row["RcNoOfBytesSTX"] = pobjSerialDriver._btRecNoOfBytesSTX;
            // All five receive STX frames are saved, whatever RcNoOfBytesSTX holds.
            row["RcSTXFrm0"] = pobjSerialDriver._usRecSTXFrame0;
            row["RcSTXFrm1"] = pobjSerialDriver._usRecSTXFrame1;
            row["RcSTXFrm2"] = pobjSerialDriver._usRecSTXFrame2;
            row["RcSTXFrm3"] = pobjSerialDriver._usRecSTXFrame3;
            row["RcSTXFrm4"] = pobjSerialDriver._usRecSTXFrame4;
            row["RcOnBitEnbl"] = pobjSerialDriver._btRecOnBitEnable;
            row["RcOnBitType"] = pobjSerialDriver._btRecOnBitType;
            row["RcOnBitAdj"] = pobjSerialDriver._btRecOnBitAdjust;
            row["RcOnBitAddr"] = pobjSerialDriver._usRecOnBitAddress;
            row["RcAftrBrkOfEnbl"] = pobjSerialDriver._btRecAfterBreakOfEnable;
            row["RcAftrBrkOfType"] = pobjSerialDriver._btRecAfterBreakOfType;
            row["RcAftrBrkOfAdj"] = pobjSerialDriver._btRecAfterBreakOfAdjust;
            row["RcAftrBrkOfAddr"] = pobjSerialDriver._usRecAfterBreakOfAddress;
            row["RcNoOfByteEnbl"] = pobjSerialDriver._btRecNoOfByteEnable;
            row["RcNoOfByteType"] = pobjSerialDriver._btRecNoOfByteType;
            row["RcNoOfByteAdj"] = pobjSerialDriver._btRecNoOfByteAdjust;
            row["RcNoOfByteAddr"] = pobjSerialDriver._usRecNoOfByteAddress;
            row["RcNoOfBytesETXEnbl"] = pobjSerialDriver._btRecNoOfBytesETXEnable;
            row["RcNoOfBytesETX"] = pobjSerialDriver._btRecNoOfBytesETX;
            row["RcETXFrm0"] = pobjSerialDriver._usRecETXFrame0;
            row["RcETXFrm1"] = pobjSerialDriver._usRecETXFrame1;
            row["RcETXFrm2"] = pobjSerialDriver._usRecETXFrame2;
            row["RcETXFrm3"] = pobjSerialDriver._usRecETXFrame3;
            row["RcETXFrm4"] = pobjSerialDriver._usRecETXFrame4;
            row["RcComplEnbl"] = pobjSerialDriver._btRecComplEnable;
            row["RcComplType"] = pobjSerialDriver._btRecComplType;
            row["RcComplAdj"] = pobjSerialDriver._btRecComplAdjust;
            row["RcComplAddr"] = pobjSerialDriver._usRecComplAddress;
            row["RcChksmEnbl"] = pobjSerialDriver._btRecChecksumEnable;
            row["RcChksmType1"] = pobjSerialDriver._btRecChecksumType1;
            row["RcChksmType2"] = pobjSerialDriver._btRecChecksumType2;
            // The columns use the Chksm spelling while the fields use Cheksum. Only the column
            // names have to match the template.
            row["RcChksmErrBitEnbl"] = pobjSerialDriver._btRecCheksumErrBitEnable;
            row["RcChksmErrBitType"] = pobjSerialDriver._btRecCheksumErrBitType;
            row["RcChksmErrBitAdj"] = pobjSerialDriver._btRecCheksumErrBitAdjust;
            row["RcChksmErrBitAddr"] = pobjSerialDriver._usRecCheksumErrBitAddress;
        }

        /// <summary>
        /// Fills sixteen columns in four groups: response timeout in milliseconds, response timeout
        /// bit, IR delay and retry count. Each group has Enbl, NoOfBytesType, Adj and Addr columns.
        /// </summary>
        private void fillSettingsRow(ref DataRow row, UniversalSerialDriver pobjSerialDriver)
        {
            //Settings
            row["SeRespToutMSecEnbl"] = pobjSerialDriver._btSettRespToutMSecEnable;
            row["SeRespToutMSecNoOfBytesType"] = pobjSerialDriver._btSettRespToutMSecNoOfBytesType;
            row["SeRespToutMSecAdj"] = pobjSerialDriver._btSettRespToutMSecAdjust;
            row["SeRespToutMSecAddr"] = pobjSerialDriver._usSettRespToutMSecAddress;
            row["SeRespToutBitEnbl"] = pobjSerialDriver._btSettRespToutBitEnable;
            row["SeRespToutBitNoOfBytesType"] = pobjSerialDriver._btSettRespToutBitNoOfBytesType;
            row["SeRespToutBitAdj"] = pobjSerialDriver._btSettRespToutBitAdjust;
            row["SeRespToutBitAddr"] = pobjSerialDriver._usSettRespToutBitAddress;
            row["SeIRDelayEnbl"] = pobjSerialDriver._btSettIRDelayEnable;
            row["SeIRDelayNoOfBytesType"] = pobjSerialDriver._btSettIRDelayNoOfBytesType;
            row["SeIRDelayAdj"] = pobjSerialDriver._btSettIRDelayAdjust;
            row["SeIRDelayAddr"] = pobjSerialDriver._usSettIRDelayAddress;
            row["SeRetryCntEnbl"] = pobjSerialDriver._btSettRetryCountEnable;
            row["SeRetryCntNoOfBytesType"] = pobjSerialDriver._btSettRetryCountNoOfBytesType;
            row["SeRetryCntAdj"] = pobjSerialDriver._btSettRetryCountAdjust;
            row["SeRetryCntAddr"] = pobjSerialDriver._usSettRetryCountAddress;
        }

        /// <summary>
        /// Writes the same transmit columns as fillTransmitRow, plus seven tag columns: StrtTagID,
        /// NoOfBytesConstOrTag, NoOfBytesTagID, SIntervalConstOrTag, SIntervalTagID, StrtBitTagID
        /// and CmpltBitTagID. Each tag column is placed next to the address group it goes with.
        /// </summary>
        private void fillTransmitRowIEC(ref DataRow row, UniversalSerialDriverIEC pobjSerialDriver)
        {
            //Transmit
            row["StrtAddrType"] = pobjSerialDriver._btStartAddrType;
            row["StrtAddrAdj"] = pobjSerialDriver._btStartAddrAdjust;
            row["StrtAddr"] = pobjSerialDriver._usStartAddress;
            row["StrtTagID"] = pobjSerialDriver._transStartTagID;
            row["NoOfBytesType"] = pobjSerialDriver._btNoOfBytesType;
            row["NoOfBytesAdj"] = pobjSerialDriver._btNoOfBytesAdjust;
            row["NoOfBytesAddr"] = pobjSerialDriver._usNoOfBytesAddress;
            // The ConstOrTag selector is saved together with both the address and the tag ID. Both
            // values therefore survive a round trip, whichever one the selector picks.
            row["NoOfBytesConstOrTag"] = pobjSerialDriver._transNoOfBytesConstOrTag;
            row["NoOfBytesTagID"] = pobjSerialDriver._transNoOfBytesTagID;
            row["TransSignature"] = pobjSerialDriver._btTransSignature;
            row["NoOfBytesSTXEnbl"] = pobjSerialDriver._btNoOfBytesSTXEnable;
            row["NoOfBytesSTX"] = pobjSerialDriver._btNoOfBytesSTX;
            row["STXFrm0"] = pobjSerialDriver._usSTXFrame0;
            row["STXFrm1"] = pobjSerialDriver._usSTXFrame1;
            row["STXFrm2"] = pobjSerialDriver._usSTXFrame2;
            row["STXFrm3"] = pobjSerialDriver._usSTXFrame3;
            row["STXFrm4"] = pobjSerialDriver._usSTXFrame4;
            row["NoOfBytesETXEnbl"] = pobjSerialDriver._btNoOfBytesETXEnable;
            row["NoOfBytesETX"] = pobjSerialDriver._btNoOfBytesETX;
            row["ETXFrm0"] = pobjSerialDriver._usETXFrame0;
            row["ETXFrm1"] = pobjSerialDriver._usETXFrame1;
            row["ETXFrm2"] = pobjSerialDriver._usETXFrame2;
            row["ETXFrm3"] = pobjSerialDriver._usETXFrame3;
            row["ETXFrm4"] = pobjSerialDriver._usETXFrame4;
            row["ChksmTransEnbl"] = pobjSerialDriver._btChecksumTransEnable;
            row["ChksmType1"] = pobjSerialDriver._btChecksumType1;
            row["ChksmType2"] = pobjSerialDriver._btChecksumType2;
            row["ChksmTransTimeout"] = pobjSerialDriver._btChecksumTransTimeout;
            row["SIntervalSTXEnbl"] = pobjSerialDriver._btSilentIntervalSTXEnable;
            row["SIntervalSTXAdj"] = pobjSerialDriver._btSilentIntervalSTXAdjust;
            row["SIntervalSTXType"] = pobjSerialDriver._btSilentIntervalSTXType;
            row["SIntervalSTX"] = pobjSerialDriver._usSilentIntervalSTX;
            row["SIntervalConstOrTag"] = pobjSerialDriver._silentIntervalConstOrTag;
            row["SIntervalTagID"] = pobjSerialDriver._silentIntervalTagID;
            row["StrtTransEnbl"] = pobjSerialDriver._btStartTransEnable;
            row["StrtTransType"] = pobjSerialDriver._btStartTransType;
            row["StrtTransAdj"] = pobjSerialDriver._btStartTransAdjust;
            row["StrtTransAddr"] = pobjSerialDriver._usStartTransAddr;
            row["StrtBitTagID"] = pobjSerialDriver._transStartBitTagID;
            row["TransComplEnbl"] = pobjSerialDriver._btTransComplEnable;
            row["TransComplType"] = pobjSerialDriver._btTransComplType;
            row["TransComplAdj"] = pobjSerialDriver._btTransComplAdjust;
            row["TransComplAddr"] = pobjSerialDriver._usTransComplAddr;
            row["CmpltBitTagID"] = pobjSerialDriver._transCmpltBitTagID;
        }
        /// <summary>
        /// Writes the receive columns of fillReceiveRow, plus eight tag columns: RcStartTagID,
        /// RcOnBitTagID, RcAftrBrkOfConstOrTag, RcAftrBrkOfTagID, RcNoOfByteConstOrTag,
        /// RcNoOfByteTagID, RcComplTagID and RcChcksmErrBitTagID.
        /// </summary>
        private void fillReceiveRowIEC(ref DataRow row, UniversalSerialDriverIEC pobjSerialDriver)
        {
            //Receive
            row["RxEnblBit"] = pobjSerialDriver._btRxEnableBit;
            row["RcStrtAddrType"] = pobjSerialDriver._btRecStartAddrType;
            row["RcStrtAddrAdj"] = pobjSerialDriver._btRecStartAddrAdjust;
            row["RcStrtAddr"] = pobjSerialDriver._usRecStartAddress;
            row["RcStartTagID"] = pobjSerialDriver._RecStartTagID;
            row["RcAsByteRecEnbl"] = pobjSerialDriver._btRecAsByteRecEnable;
            row["RcNoOfBytesSTXEnbl"] = pobjSerialDriver._btRecNoOfBytesSTXEnable;
            row["RcNoOfBytesSTX"] = pobjSerialDriver._btRecNoOfBytesSTX;
            row["RcSTXFrm0"] = pobjSerialDriver._usRecSTXFrame0;
            row["RcSTXFrm1"] = pobjSerialDriver._usRecSTXFrame1;
            row["RcSTXFrm2"] = pobjSerialDriver._usRecSTXFrame2;
            row["RcSTXFrm3"] = pobjSerialDriver._usRecSTXFrame3;
            row["RcSTXFrm4"] = pobjSerialDriver._usRecSTXFrame4;
            row["RcOnBitEnbl"] = pobjSerialDriver._btRecOnBitEnable;
            row["RcOnBitType"] = pobjSerialDriver._btRecOnBitType;
            row["RcOnBitAdj"] = pobjSerialDriver._btRecOnBitAdjust;
            row["RcOnBitAddr"] = pobjSerialDriver._usRecOnBitAddress;
            row["RcOnBitTagID"] = pobjSerialDriver._RecOnBitTagID;
            row["RcAftrBrkOfEnbl"] = pobjSerialDriver._btRecAfterBreakOfEnable;
            row["RcAftrBrkOfType"] = pobjSerialDriver._btRecAfterBreakOfType;
            row["RcAftrBrkOfAdj"] = pobjSerialDriver._btRecAfterBreakOfAdjust;
            row["RcAftrBrkOfAddr"] = pobjSerialDriver._usRecAfterBreakOfAddress;
            row["RcAftrBrkOfConstOrTag"] = pobjSerialDriver._RecAfterBreakOfConstOrTag;
            row["RcAftrBrkOfTagID"] = pobjSerialDriver._RecAfterBreakOfTagID;
            row["RcNoOfByteEnbl"] = pobjSerialDriver._btRecNoOfByteEnable;
            row["RcNoOfByteType"] = pobjSerialDriver._btRecNoOfByteType;
            row["RcNoOfByteAdj"] = pobjSerialDriver._btRecNoOfByteAdjust;
            row["RcNoOfByteAddr"] = pobjSerialDriver._usRecNoOfByteAddress;
            row["RcNoOfByteConstOrTag"] = pobjSerialDriver._RecNoOfByteConstOrTag;
            row["RcNoOfByteTagID"] = pobjSerialDriver._RecNoOfByteTagID;
            row["RcNoOfBytesETXEnbl"] = pobjSerialDriver._btRecNoOfBytesETXEnable;
            row["RcNoOfBytesETX"] = pobjSerialDriver._btRecNoOfBytesETX;
            row["RcETXFrm0"] = pobjSerialDriver._usRecETXFrame0;
            row["RcETXFrm1"] = pobjSerialDriver._usRecETXFrame1;
            row["RcETXFrm2"] = pobjSerialDriver._usRecETXFrame2;
            row["RcETXFrm3"] = pobjSerialDriver._usRecETXFrame3;
            row["RcETXFrm4"] = pobjSerialDriver._usRecETXFrame4;
            row["RcComplEnbl"] = pobjSerialDriver._btRecComplEnable;
            row["RcComplType"] = pobjSerialDriver._btRecComplType;
            row["RcComplAdj"] = pobjSerialDriver._btRecComplAdjust;
            row["RcComplAddr"] = pobjSerialDriver._usRecComplAddress;
            row["RcComplTagID"] = pobjSerialDriver._RecComplTagID;
            row["RcChksmEnbl"] = pobjSerialDriver._btRecChecksumEnable;
            row["RcChksmType1"] = pobjSerialDriver._btRecChecksumType1;
            row["RcChksmType2"] = pobjSerialDriver._btRecChecksumType2;
            row["RcChksmErrBitEnbl"] = pobjSerialDriver._btRecCheksumErrBitEnable;
            row["RcChksmErrBitType"] = pobjSerialDriver._btRecCheksumErrBitType;
            row["RcChksmErrBitAdj"] = pobjSerialDriver._btRecCheksumErrBitAdjust;
            row["RcChksmErrBitAddr"] = pobjSerialDriver._usRecCheksumErrBitAddress;
            // This column name is spelled RcChcksm, unlike the RcChksm prefix of its neighbours,
            // and the template must use the same spelling.
            row["RcChcksmErrBitTagID"] = pobjSerialDriver._RecChcksumErrBitTagID;
        }
        /// <summary>
        /// Writes the settings columns of fillSettingsRow plus their tag columns. The MSec, IR
        /// delay and retry groups each get ConstOrTag and TagID columns, while the response timeout
        /// bit group gets only a TagID.
        /// </summary>
        private void fillSettingsRowIEC(ref DataRow row, UniversalSerialDriverIEC pobjSerialDriver)
        {
            //Settings
            row["SeRespToutMSecEnbl"] = pobjSerialDriver._btSettRespToutMSecEnable;
            row["SeRespToutMSecNoOfBytesType"] = pobjSerialDriver._btSettRespToutMSecNoOfBytesType;
            row["SeRespToutMSecAdj"] = pobjSerialDriver._btSettRespToutMSecAdjust;
            row["SeRespToutMSecAddr"] = pobjSerialDriver._usSettRespToutMSecAddress;
            row["SeRespToutMSecConstOrTag"] = pobjSerialDriver._SettRespToutMSecConstOrTag;
            row["SeRespToutMSecTagID"] = pobjSerialDriver._SettRespToutMSecTagID;
            row["SeRespToutBitEnbl"] = pobjSerialDriver._btSettRespToutBitEnable;
            row["SeRespToutBitNoOfBytesType"] = pobjSerialDriver._btSettRespToutBitNoOfBytesType;
            row["SeRespToutBitAdj"] = pobjSerialDriver._btSettRespToutBitAdjust;
            row["SeRespToutBitAddr"] = pobjSerialDriver._usSettRespToutBitAddress;
            row["SeRespToutBitTagID"] = pobjSerialDriver._SettRespToutBitTagID;
            row["SeIRDelayEnbl"] = pobjSerialDriver._btSettIRDelayEnable;
            row["SeIRDelayNoOfBytesType"] = pobjSerialDriver._btSettIRDelayNoOfBytesType;
            row["SeIRDelayAdj"] = pobjSerialDriver._btSettIRDelayAdjust;
            row["SeIRDelayAddr"] = pobjSerialDriver._usSettIRDelayAddress;
            row["SeIRDelayConstOrTag"] = pobjSerialDriver._SettIRDelayConstOrTag;
            row["SeIRDelayTagID"] = pobjSerialDriver._SettIRDelayTagID;
            row["SeRetryCntEnbl"] = pobjSerialDriver._btSettRetryCountEnable;
            row["SeRetryCntNoOfBytesType"] = pobjSerialDriver._btSettRetryCountNoOfBytesType;
            row["SeRetryCntAdj"] = pobjSerialDriver._btSettRetryCountAdjust;
            row["SeRetryCntAddr"] = pobjSerialDriver._usSettRetryCountAddress;
            row["SeRetryCntConstOrTag"] = pobjSerialDriver._SettRetryCountConstOrTag;
            row["SeRetryCntTagID"] = pobjSerialDriver._SettRetryCountTagID;
            // NibbleFormat has no counterpart in fillSettingsRow, so only files written in IEC
            // mode set it.
            row["NibbleFormat"] = pobjSerialDriver._NibbleFormat;
        }

        //pFileStream  <------already FileStream of the required project file
        public void ReadXML(FileStream pFileStream, System.Collections.ArrayList pPortList)
        {
            // Rebuilds a driver object for each port in pPortList from the saved file, appending
            // one driver and one port entry per port. The lists are not cleared first, so a second
            // call adds more entries after the first call's.
            DataSet dsTemplate = new DataSet();

            FileInfo fi = new FileInfo(pFileStream.Name);
            string slogpath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(fi.Extension));
            // For the same project path this gives the folder WriteXML uses, here built from
            // CommonConstants.XProjectData. For C:\Proj\Demo.prj it is C:\Proj\Demo\ followed by
            // that folder name and a backslash.
            string sXProjectDataPath = slogpath + "\\" + CommonConstants.XProjectData + "\\";

            // When no saved file exists, nothing is added to either list. The ports get no driver
            // objects at all, not default ones.
            if (File.Exists(sXProjectDataPath + CommonConstants.USDBXMLFile))
            {
                // One try covers the whole read. An exception, such as malformed XML or a failing
                // fill method, ends the loop; ports already added stay in the lists and the rest
                // are left out.
                try
                {
                    // No schema is given beforehand, so ReadXml takes the columns from an inline
                    // schema if the file has one, and infers them from the elements otherwise.
                    dsTemplate.ReadXml(sXProjectDataPath + CommonConstants.USDBXMLFile);

                    if (CommonConstants.g_Support_IEC_Ladder)
                    {
                        // Unlike WriteXML's cap of three, every port in pPortList is read.
                        for (int i = 0; i < pPortList.Count; i++)
                        {
                            // A new driver is made for each port, held in the objSerialDriverIEC
                            // field and passed by ref to the fill methods, so no two ports share
                            // an instance. A section whose table or row is absent keeps the values
                            // the constructor set.
                            objSerialDriverIEC = new UniversalSerialDriverIEC();

                            // Each table is checked with Contains first, so a file that lacks one
                            // section still loads the other two.
                            if (dsTemplate.Tables.Contains("Transmit"))
                            {
                                DataTable dtTransmit = dsTemplate.Tables["Transmit"];
                                // Rows are matched on the Port column as text, using the port's
                                // ToString result inside single quotes. If several rows match,
                                // only the first is used; if none does, this section of the driver
                                // stays untouched.
                                DataRow[] dr = dtTransmit.Select("Port='" + pPortList[i].ToString() + "'");

                                if (dr.Length > 0)
                                {
                                    fillTransmitDataIEC(dr[0], ref objSerialDriverIEC);
                                }
                            }
                            // The receive table is looked up under the name Recieve, the same name
                            // WriteXML writes.
                            if (dsTemplate.Tables.Contains("Recieve"))
                            {
                                DataTable dtReceive = dsTemplate.Tables["Recieve"];
                                DataRow[] dr = dtReceive.Select("Port='" + pPortList[i].ToString() + "'");

                                if (dr.Length > 0)
                                {
                                    fillReceiveDataIEC(dr[0], ref objSerialDriverIEC);
                                }
                            }
                            if (dsTemplate.Tables.Contains("Settings"))
                            {
                                DataTable dtSettings = dsTemplate.Tables["Settings"];
                                DataRow[] dr = dtSettings.Select("Port='" + pPortList[i].ToString() + "'");

                                if (dr.Length > 0)
                                {
                                    fillSettingsDataIEC(dr[0], ref objSerialDriverIEC);
                                }
                            }

                            // Driver and port are appended together, so index i of
                            // _serialDriverMgrListIEC and of _serialDriverMgrPortList refer to the
                            // same port. WriteXML depends on that pairing.
                            _serialDriverMgrListIEC.Add(objSerialDriverIEC);
                            _serialDriverMgrPortList.Add(pPortList[i]);
                        }
                    }
                    else
                    {
                        // This path mirrors the IEC one, using UniversalSerialDriver, the non-IEC
                        // fill methods and _serialDriverMgrList.
                        for (int i = 0; i < pPortList.Count; i++)
                        {
                            objSerialDriver = new UniversalSerialDriver();

                            if (dsTemplate.Tables.Contains("Transmit"))
                            {
                                DataTable dtTransmit = dsTemplate.Tables["Transmit"];
                                DataRow[] dr = dtTransmit.Select("Port='" + pPortList[i].ToString() + "'");

                                if (dr.Length > 0)
                                {
                                    fillTransmitData(dr[0], ref objSerialDriver);
                                }
                            }
                            if (dsTemplate.Tables.Contains("Recieve"))
                            {
                                DataTable dtReceive = dsTemplate.Tables["Recieve"];
                                DataRow[] dr = dtReceive.Select("Port='" + pPortList[i].ToString() + "'");

                                if (dr.Length > 0)
                                {
                                    fillReceiveData(dr[0], ref objSerialDriver);
                                }
                            }
                            if (dsTemplate.Tables.Contains("Settings"))
                            {
                                DataTable dtSettings = dsTemplate.Tables["Settings"];
                                DataRow[] dr = dtSettings.Select("Port='" + pPortList[i].ToString() + "'");

                                if (dr.Length > 0)
                                {
                                    fillSettingsData(dr[0], ref objSerialDriver);
                                }
                            }

                            // These two appends are paired as in the IEC path, keeping
                            // _serialDriverMgrList and _serialDriverMgrPortList aligned by index.
                            _serialDriverMgrList.Add(objSerialDriver);
                            _serialDriverMgrPortList.Add(pPortList[i]);
                        }
                    }
                }
                catch (Exception recerr)
                {
                    // Read failures go to Readlog with the read-specific strings and are logged
                    // into the XProjectData folder. Nothing in this method rethrows, so it returns
                    // normally after logging.
                    ExceptionLogger.Readlog(recerr, CoreConstStrings.ExRdUSDInfo, CoreConstStrings.ExRdUSDHdr, sXProjectDataPath);
                }
            }
        }
    }
}
