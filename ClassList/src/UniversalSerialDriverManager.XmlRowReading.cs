/*
 * Copies serial driver settings from DataRow columns into the transmit, receive and settings parts
 * of either the plain or the IEC driver structure, writing through a ref parameter into the
 * caller's variable. The IEC readers require the same core columns as the plain ones but skip a
 * set of optional columns when the row's table lacks them. The public methods keep a per-node
 * driver list that runs parallel to a port list, so index i in one belongs to index i in the
 * other. SetSerialDriverBytes appends deserialized records and adopts the port list,
 * GetSerialDriverStructure looks a driver up by port, and DeleteNode removes from both lists at
 * the same index. The global IEC flag decides which driver list CalcASCIICommDownloadBytes and
 * DeleteNode work on.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// Class contains the UniversalSerialDriver manager functions for saving and loading
    /// these manager.
    /// </summary>
    public partial class UniversalSerialDriverManager
    {
        #region Private Functions

        ///<summary> 
        ///This function fills the data to UniversalSerialDriver structure for Transmit
        ///</summary> 
        ///<param name="row"> Row to fill data</param>  
        private void fillTransmitData(DataRow row, ref CommonConstants.UniversalSerialDriver pobjSerialDriver)
        {
            // Each line reads one named column and converts it. The DataRow indexer throws
            // ArgumentException for a missing column, a DBNull cell throws InvalidCastException,
            // and values outside 0–255 for ToByte or 0–65535 for ToUInt16 throw OverflowException.
            // No column is guarded, so a failure stops the copy partway. For example, if
            // NoOfBytesType holds 300, the three start-address fields are already written and
            // every later field keeps its old value.
            pobjSerialDriver._btStartAddrType = Convert.ToByte(row["StrtAddrType"]);
            pobjSerialDriver._btStartAddrAdjust = Convert.ToByte(row["StrtAddrAdj"]);
            pobjSerialDriver._usStartAddress = Convert.ToUInt16(row["StrtAddr"]);
            pobjSerialDriver._btNoOfBytesType = Convert.ToByte(row["NoOfBytesType"]);
            pobjSerialDriver._btNoOfBytesAdjust = Convert.ToByte(row["NoOfBytesAdj"]);
            pobjSerialDriver._usNoOfBytesAddress = Convert.ToUInt16(row["NoOfBytesAddr"]);
            pobjSerialDriver._btTransSignature = Convert.ToByte(row["TransSignature"]);
            pobjSerialDriver._btNoOfBytesSTXEnable = Convert.ToByte(row["NoOfBytesSTXEnbl"]);
            pobjSerialDriver._btNoOfBytesSTX = Convert.ToByte(row["NoOfBytesSTX"]);
            // All five STX frame slots are read whatever NoOfBytesSTX holds, so the row must carry
            // all five columns even when fewer frames are in use.
            pobjSerialDriver._usSTXFrame0 = Convert.ToUInt16(row["STXFrm0"]);
            pobjSerialDriver._usSTXFrame1 = Convert.ToUInt16(row["STXFrm1"]);
            pobjSerialDriver._usSTXFrame2 = Convert.ToUInt16(row["STXFrm2"]);
            pobjSerialDriver._usSTXFrame3 = Convert.ToUInt16(row["STXFrm3"]);
            pobjSerialDriver._usSTXFrame4 = Convert.ToUInt16(row["STXFrm4"]);
            // The ETX frames follow the same rule as STX: a count and an enable flag, then five
            // 16-bit slots that are always read.
            pobjSerialDriver._btNoOfBytesETXEnable = Convert.ToByte(row["NoOfBytesETXEnbl"]);
            pobjSerialDriver._btNoOfBytesETX = Convert.ToByte(row["NoOfBytesETX"]);
            pobjSerialDriver._usETXFrame0 = Convert.ToUInt16(row["ETXFrm0"]);
            pobjSerialDriver._usETXFrame1 = Convert.ToUInt16(row["ETXFrm1"]);
            pobjSerialDriver._usETXFrame2 = Convert.ToUInt16(row["ETXFrm2"]);
            pobjSerialDriver._usETXFrame3 = Convert.ToUInt16(row["ETXFrm3"]);
            pobjSerialDriver._usETXFrame4 = Convert.ToUInt16(row["ETXFrm4"]);
            // The checksum group is made of byte fields only, so each of these four cells must fit
            // in 0–255.
            pobjSerialDriver._btChecksumTransEnable = Convert.ToByte(row["ChksmTransEnbl"]);
            pobjSerialDriver._btChecksumType1 = Convert.ToByte(row["ChksmType1"]);
            pobjSerialDriver._btChecksumType2 = Convert.ToByte(row["ChksmType2"]);
            pobjSerialDriver._btChecksumTransTimeout = Convert.ToByte(row["ChksmTransTimeout"]);
            // The silent interval reads Adjust before Type. Each assignment stands alone, so this
            // order has no effect on the result.
            pobjSerialDriver._btSilentIntervalSTXEnable = Convert.ToByte(row["SIntervalSTXEnbl"]);
            pobjSerialDriver._btSilentIntervalSTXAdjust = Convert.ToByte(row["SIntervalSTXAdj"]);
            pobjSerialDriver._btSilentIntervalSTXType = Convert.ToByte(row["SIntervalSTXType"]);
            pobjSerialDriver._usSilentIntervalSTX = Convert.ToUInt16(row["SIntervalSTX"]);
            // The start-transmission and transmission-complete groups share the same four-column
            // pattern of enable, type, adjust and a 16-bit address.
            pobjSerialDriver._btStartTransEnable = Convert.ToByte(row["StrtTransEnbl"]);
            pobjSerialDriver._btStartTransType = Convert.ToByte(row["StrtTransType"]);
            pobjSerialDriver._btStartTransAdjust = Convert.ToByte(row["StrtTransAdj"]);
            pobjSerialDriver._usStartTransAddr = Convert.ToUInt16(row["StrtTransAddr"]);
            pobjSerialDriver._btTransComplEnable = Convert.ToByte(row["TransComplEnbl"]);
            pobjSerialDriver._btTransComplType = Convert.ToByte(row["TransComplType"]);
            pobjSerialDriver._btTransComplAdjust = Convert.ToByte(row["TransComplAdj"]);
            pobjSerialDriver._usTransComplAddr = Convert.ToUInt16(row["TransComplAddr"]);
        }

        ///<summary> 
        ///This function fills the data to UniversalSerialDriver structure for receive
        ///</summary>        
        ///<param name="row"> Row to fill data</param>  
        private void fillReceiveData(DataRow row, ref CommonConstants.UniversalSerialDriver pobjSerialDriver)
        {
            // Only receive fields are written here, so running this after fillTransmitData on the
            // same variable leaves the transmit values in place. It uses the same conversion rules
            // and can fail partway in the same way as the transmit reader.
            pobjSerialDriver._btRxEnableBit = Convert.ToByte(row["RxEnblBit"]);
            pobjSerialDriver._btRecStartAddrType = Convert.ToByte(row["RcStrtAddrType"]);
            pobjSerialDriver._btRecStartAddrAdjust = Convert.ToByte(row["RcStrtAddrAdj"]);
            pobjSerialDriver._usRecStartAddress = Convert.ToUInt16(row["RcStrtAddr"]);
            pobjSerialDriver._btRecAsByteRecEnable = Convert.ToByte(row["RcAsByteRecEnbl"]);
            pobjSerialDriver._btRecNoOfBytesSTXEnable = Convert.ToByte(row["RcNoOfBytesSTXEnbl"]);
            pobjSerialDriver._btRecNoOfBytesSTX = Convert.ToByte(row["RcNoOfBytesSTX"]);
            // Five receive STX frame slots are always read, independent of RcNoOfBytesSTX.
            pobjSerialDriver._usRecSTXFrame0 = Convert.ToUInt16(row["RcSTXFrm0"]);
            pobjSerialDriver._usRecSTXFrame1 = Convert.ToUInt16(row["RcSTXFrm1"]);
            pobjSerialDriver._usRecSTXFrame2 = Convert.ToUInt16(row["RcSTXFrm2"]);
            pobjSerialDriver._usRecSTXFrame3 = Convert.ToUInt16(row["RcSTXFrm3"]);
            pobjSerialDriver._usRecSTXFrame4 = Convert.ToUInt16(row["RcSTXFrm4"]);
            pobjSerialDriver._btRecOnBitEnable = Convert.ToByte(row["RcOnBitEnbl"]);
            pobjSerialDriver._btRecOnBitType = Convert.ToByte(row["RcOnBitType"]);
            pobjSerialDriver._btRecOnBitAdjust = Convert.ToByte(row["RcOnBitAdj"]);
            pobjSerialDriver._usRecOnBitAddress = Convert.ToUInt16(row["RcOnBitAddr"]);
            // The after-break, byte-count, completion and checksum-error groups each use the
            // enable, type, adjust, address pattern, with a 16-bit address.
            pobjSerialDriver._btRecAfterBreakOfEnable = Convert.ToByte(row["RcAftrBrkOfEnbl"]);
            pobjSerialDriver._btRecAfterBreakOfType = Convert.ToByte(row["RcAftrBrkOfType"]);
            pobjSerialDriver._btRecAfterBreakOfAdjust = Convert.ToByte(row["RcAftrBrkOfAdj"]);
            pobjSerialDriver._usRecAfterBreakOfAddress = Convert.ToUInt16(row["RcAftrBrkOfAddr"]);
            pobjSerialDriver._btRecNoOfByteEnable = Convert.ToByte(row["RcNoOfByteEnbl"]);
            pobjSerialDriver._btRecNoOfByteType = Convert.ToByte(row["RcNoOfByteType"]);
            pobjSerialDriver._btRecNoOfByteAdjust = Convert.ToByte(row["RcNoOfByteAdj"]);
            pobjSerialDriver._usRecNoOfByteAddress = Convert.ToUInt16(row["RcNoOfByteAddr"]);
            pobjSerialDriver._btRecNoOfBytesETXEnable = Convert.ToByte(row["RcNoOfBytesETXEnbl"]);
            pobjSerialDriver._btRecNoOfBytesETX = Convert.ToByte(row["RcNoOfBytesETX"]);
            // The receive ETX frames mirror the receive STX frames: there are five slots, each
            // read unconditionally.
            pobjSerialDriver._usRecETXFrame0 = Convert.ToUInt16(row["RcETXFrm0"]);
            pobjSerialDriver._usRecETXFrame1 = Convert.ToUInt16(row["RcETXFrm1"]);
            pobjSerialDriver._usRecETXFrame2 = Convert.ToUInt16(row["RcETXFrm2"]);
            pobjSerialDriver._usRecETXFrame3 = Convert.ToUInt16(row["RcETXFrm3"]);
            pobjSerialDriver._usRecETXFrame4 = Convert.ToUInt16(row["RcETXFrm4"]);
            pobjSerialDriver._btRecComplEnable = Convert.ToByte(row["RcComplEnbl"]);
            pobjSerialDriver._btRecComplType = Convert.ToByte(row["RcComplType"]);
            pobjSerialDriver._btRecComplAdjust = Convert.ToByte(row["RcComplAdj"]);
            pobjSerialDriver._usRecComplAddress = Convert.ToUInt16(row["RcComplAddr"]);
            // The checksum types are read as two separate bytes, then the error bit group follows
            // in the enable, type, adjust, address form.
            pobjSerialDriver._btRecChecksumEnable = Convert.ToByte(row["RcChksmEnbl"]);
            pobjSerialDriver._btRecChecksumType1 = Convert.ToByte(row["RcChksmType1"]);
            pobjSerialDriver._btRecChecksumType2 = Convert.ToByte(row["RcChksmType2"]);
            pobjSerialDriver._btRecCheksumErrBitEnable = Convert.ToByte(row["RcChksmErrBitEnbl"]);
            pobjSerialDriver._btRecCheksumErrBitType = Convert.ToByte(row["RcChksmErrBitType"]);
            pobjSerialDriver._btRecCheksumErrBitAdjust = Convert.ToByte(row["RcChksmErrBitAdj"]);
            pobjSerialDriver._usRecCheksumErrBitAddress = Convert.ToUInt16(row["RcChksmErrBitAddr"]);
        }

        ///<summary> 
        ///This function fills the data to UniversalSerialDriver structure for Settings
        ///</summary>   
        ///<param name="row"> Row to fill data</param>  
        private void fillSettingsData(DataRow row, ref CommonConstants.UniversalSerialDriver pobjSerialDriver)
        {
            // Four settings groups follow in turn: response timeout in milliseconds, response
            // timeout bit, IR delay and retry count. Each group is read as enable, byte-count
            // type, adjust and address. Every column is required, as in the other plain readers.
            pobjSerialDriver._btSettRespToutMSecEnable = Convert.ToByte(row["SeRespToutMSecEnbl"]);
            pobjSerialDriver._btSettRespToutMSecNoOfBytesType = Convert.ToByte(row["SeRespToutMSecNoOfBytesType"]);
            pobjSerialDriver._btSettRespToutMSecAdjust = Convert.ToByte(row["SeRespToutMSecAdj"]);
            pobjSerialDriver._usSettRespToutMSecAddress = Convert.ToUInt16(row["SeRespToutMSecAddr"]);
            pobjSerialDriver._btSettRespToutBitEnable = Convert.ToByte(row["SeRespToutBitEnbl"]);
            pobjSerialDriver._btSettRespToutBitNoOfBytesType = Convert.ToByte(row["SeRespToutBitNoOfBytesType"]);
            pobjSerialDriver._btSettRespToutBitAdjust = Convert.ToByte(row["SeRespToutBitAdj"]);
            pobjSerialDriver._usSettRespToutBitAddress = Convert.ToUInt16(row["SeRespToutBitAddr"]);
            pobjSerialDriver._btSettIRDelayEnable = Convert.ToByte(row["SeIRDelayEnbl"]);
            pobjSerialDriver._btSettIRDelayNoOfBytesType = Convert.ToByte(row["SeIRDelayNoOfBytesType"]);
            pobjSerialDriver._btSettIRDelayAdjust = Convert.ToByte(row["SeIRDelayAdj"]);
            pobjSerialDriver._usSettIRDelayAddress = Convert.ToUInt16(row["SeIRDelayAddr"]);
            pobjSerialDriver._btSettRetryCountEnable = Convert.ToByte(row["SeRetryCntEnbl"]);
            pobjSerialDriver._btSettRetryCountNoOfBytesType = Convert.ToByte(row["SeRetryCntNoOfBytesType"]);
            pobjSerialDriver._btSettRetryCountAdjust = Convert.ToByte(row["SeRetryCntAdj"]);
            pobjSerialDriver._usSettRetryCountAddress = Convert.ToUInt16(row["SeRetryCntAddr"]);
        }

        ///<summary> 
        ///This function fills the data to UniversalSerialDriverIEC structure for Transmit
        ///</summary>  
        ///<param name="row"> Row to fill data</param>  
        private void fillTransmitDataIEC(DataRow row, ref CommonConstants.UniversalSerialDriverIEC pobjSerialDriver)
        {
            // The core columns here match fillTransmitData and are read without guards, so they
            // must exist. Only the tag ID and const-or-tag columns are checked with
            // Columns.Contains first.
            pobjSerialDriver._btStartAddrType = Convert.ToByte(row["StrtAddrType"]);
            pobjSerialDriver._btStartAddrAdjust = Convert.ToByte(row["StrtAddrAdj"]);
            pobjSerialDriver._usStartAddress = Convert.ToUInt16(row["StrtAddr"]);
            // When the column is absent, the field is not assigned and keeps whatever value the
            // caller's variable already held. The ref parameter therefore carries both input and
            // output for these fields.
            if (row.Table.Columns.Contains("StrtTagID"))
                pobjSerialDriver._transStartTagID = Convert.ToUInt16(row["StrtTagID"]);
            pobjSerialDriver._btNoOfBytesType = Convert.ToByte(row["NoOfBytesType"]);
            pobjSerialDriver._btNoOfBytesAdjust = Convert.ToByte(row["NoOfBytesAdj"]);
            pobjSerialDriver._usNoOfBytesAddress = Convert.ToUInt16(row["NoOfBytesAddr"]);
            // The byte-count setting has a const-or-tag byte and a 16-bit tag ID. Each is guarded
            // on its own, so a table can supply one without the other.
            if (row.Table.Columns.Contains("NoOfBytesConstOrTag"))
                pobjSerialDriver._transNoOfBytesConstOrTag = Convert.ToByte(row["NoOfBytesConstOrTag"]);
            if (row.Table.Columns.Contains("NoOfBytesTagID"))
                pobjSerialDriver._transNoOfBytesTagID = Convert.ToUInt16(row["NoOfBytesTagID"]);
            pobjSerialDriver._btTransSignature = Convert.ToByte(row["TransSignature"]);
            pobjSerialDriver._btNoOfBytesSTXEnable = Convert.ToByte(row["NoOfBytesSTXEnbl"]);
            pobjSerialDriver._btNoOfBytesSTX = Convert.ToByte(row["NoOfBytesSTX"]);
            pobjSerialDriver._usSTXFrame0 = Convert.ToUInt16(row["STXFrm0"]);
            pobjSerialDriver._usSTXFrame1 = Convert.ToUInt16(row["STXFrm1"]);
            pobjSerialDriver._usSTXFrame2 = Convert.ToUInt16(row["STXFrm2"]);
            pobjSerialDriver._usSTXFrame3 = Convert.ToUInt16(row["STXFrm3"]);
            pobjSerialDriver._usSTXFrame4 = Convert.ToUInt16(row["STXFrm4"]);
            pobjSerialDriver._btNoOfBytesETXEnable = Convert.ToByte(row["NoOfBytesETXEnbl"]);
            pobjSerialDriver._btNoOfBytesETX = Convert.ToByte(row["NoOfBytesETX"]);
            pobjSerialDriver._usETXFrame0 = Convert.ToUInt16(row["ETXFrm0"]);
            pobjSerialDriver._usETXFrame1 = Convert.ToUInt16(row["ETXFrm1"]);
            pobjSerialDriver._usETXFrame2 = Convert.ToUInt16(row["ETXFrm2"]);
            pobjSerialDriver._usETXFrame3 = Convert.ToUInt16(row["ETXFrm3"]);
            pobjSerialDriver._usETXFrame4 = Convert.ToUInt16(row["ETXFrm4"]);
            pobjSerialDriver._btChecksumTransEnable = Convert.ToByte(row["ChksmTransEnbl"]);
            pobjSerialDriver._btChecksumType1 = Convert.ToByte(row["ChksmType1"]);
            pobjSerialDriver._btChecksumType2 = Convert.ToByte(row["ChksmType2"]);
            pobjSerialDriver._btChecksumTransTimeout = Convert.ToByte(row["ChksmTransTimeout"]);
            pobjSerialDriver._btSilentIntervalSTXEnable = Convert.ToByte(row["SIntervalSTXEnbl"]);
            pobjSerialDriver._btSilentIntervalSTXAdjust = Convert.ToByte(row["SIntervalSTXAdj"]);
            pobjSerialDriver._btSilentIntervalSTXType = Convert.ToByte(row["SIntervalSTXType"]);
            pobjSerialDriver._usSilentIntervalSTX = Convert.ToUInt16(row["SIntervalSTX"]);
            // The silent interval gets the same optional pair of a const-or-tag byte and a tag ID,
            // each checked separately.
            if (row.Table.Columns.Contains("SIntervalConstOrTag"))
                pobjSerialDriver._silentIntervalConstOrTag = Convert.ToByte(row["SIntervalConstOrTag"]);
            if (row.Table.Columns.Contains("SIntervalTagID"))
                pobjSerialDriver._silentIntervalTagID = Convert.ToUInt16(row["SIntervalTagID"]);
            pobjSerialDriver._btStartTransEnable = Convert.ToByte(row["StrtTransEnbl"]);
            pobjSerialDriver._btStartTransType = Convert.ToByte(row["StrtTransType"]);
            pobjSerialDriver._btStartTransAdjust = Convert.ToByte(row["StrtTransAdj"]);
            pobjSerialDriver._usStartTransAddr = Convert.ToUInt16(row["StrtTransAddr"]);
            // The start bit tag ID is optional and converted to 16 bits. If the column is absent,
            // the prior value stays.
            if (row.Table.Columns.Contains("StrtBitTagID"))
                pobjSerialDriver._transStartBitTagID = Convert.ToUInt16(row["StrtBitTagID"]);
            pobjSerialDriver._btTransComplEnable = Convert.ToByte(row["TransComplEnbl"]);
            pobjSerialDriver._btTransComplType = Convert.ToByte(row["TransComplType"]);
            pobjSerialDriver._btTransComplAdjust = Convert.ToByte(row["TransComplAdj"]);
            pobjSerialDriver._usTransComplAddr = Convert.ToUInt16(row["TransComplAddr"]);
            // The completion bit tag ID is optional. It is the last field this method writes.
            if (row.Table.Columns.Contains("CmpltBitTagID"))
                pobjSerialDriver._transCmpltBitTagID = Convert.ToUInt16(row["CmpltBitTagID"]);
        }

        ///<summary> 
        ///This function fills the data to UniversalSerialDriverIEC structure for receive
        ///</summary>    
        ///<param name="row"> Row to fill data</param>  
        private void fillReceiveDataIEC(DataRow row, ref CommonConstants.UniversalSerialDriverIEC pobjSerialDriver)
        {
            // The column is read and converted before the product check, so RxEnblBit must exist
            // and hold a valid byte even on products where the result is then replaced by 0.
            pobjSerialDriver._btRxEnableBit = Convert.ToByte(row["RxEnblBit"]);
            if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                pobjSerialDriver._btRxEnableBit = 0;
            pobjSerialDriver._btRecStartAddrType = Convert.ToByte(row["RcStrtAddrType"]);
            pobjSerialDriver._btRecStartAddrAdjust = Convert.ToByte(row["RcStrtAddrAdj"]);
            pobjSerialDriver._usRecStartAddress = Convert.ToUInt16(row["RcStrtAddr"]);
            // This tag ID goes through ToInt32, unlike the ToUInt16 tag IDs in the transmit
            // reader. A cell of -1 is accepted here, but it would throw OverflowException in a
            // ToUInt16 read.
            if (row.Table.Columns.Contains("RcStartTagID"))
                pobjSerialDriver._RecStartTagID = Convert.ToInt32(row["RcStartTagID"]);
            pobjSerialDriver._btRecAsByteRecEnable = Convert.ToByte(row["RcAsByteRecEnbl"]);
            pobjSerialDriver._btRecNoOfBytesSTXEnable = Convert.ToByte(row["RcNoOfBytesSTXEnbl"]);
            pobjSerialDriver._btRecNoOfBytesSTX = Convert.ToByte(row["RcNoOfBytesSTX"]);
            pobjSerialDriver._usRecSTXFrame0 = Convert.ToUInt16(row["RcSTXFrm0"]);
            pobjSerialDriver._usRecSTXFrame1 = Convert.ToUInt16(row["RcSTXFrm1"]);
            pobjSerialDriver._usRecSTXFrame2 = Convert.ToUInt16(row["RcSTXFrm2"]);
            pobjSerialDriver._usRecSTXFrame3 = Convert.ToUInt16(row["RcSTXFrm3"]);
            pobjSerialDriver._usRecSTXFrame4 = Convert.ToUInt16(row["RcSTXFrm4"]);
            pobjSerialDriver._btRecOnBitEnable = Convert.ToByte(row["RcOnBitEnbl"]);
            pobjSerialDriver._btRecOnBitType = Convert.ToByte(row["RcOnBitType"]);
            pobjSerialDriver._btRecOnBitAdjust = Convert.ToByte(row["RcOnBitAdj"]);
            pobjSerialDriver._usRecOnBitAddress = Convert.ToUInt16(row["RcOnBitAddr"]);
            // The on-bit tag ID also uses ToInt32, so negative values pass, while the after-break
            // and byte-count tag IDs below use ToUInt16.
            if (row.Table.Columns.Contains("RcOnBitTagID"))
                pobjSerialDriver._RecOnBitTagID = Convert.ToInt32(row["RcOnBitTagID"]);
            pobjSerialDriver._btRecAfterBreakOfEnable = Convert.ToByte(row["RcAftrBrkOfEnbl"]);
            pobjSerialDriver._btRecAfterBreakOfType = Convert.ToByte(row["RcAftrBrkOfType"]);
            pobjSerialDriver._btRecAfterBreakOfAdjust = Convert.ToByte(row["RcAftrBrkOfAdj"]);
            pobjSerialDriver._usRecAfterBreakOfAddress = Convert.ToUInt16(row["RcAftrBrkOfAddr"]);
            // The after-break const-or-tag byte and tag ID are guarded separately. A missing
            // column leaves the matching field at its prior value.
            if (row.Table.Columns.Contains("RcAftrBrkOfConstOrTag"))
                pobjSerialDriver._RecAfterBreakOfConstOrTag = Convert.ToByte(row["RcAftrBrkOfConstOrTag"]);
            if (row.Table.Columns.Contains("RcAftrBrkOfTagID"))
                pobjSerialDriver._RecAfterBreakOfTagID = Convert.ToUInt16(row["RcAftrBrkOfTagID"]);
            pobjSerialDriver._btRecNoOfByteEnable = Convert.ToByte(row["RcNoOfByteEnbl"]);
            pobjSerialDriver._btRecNoOfByteType = Convert.ToByte(row["RcNoOfByteType"]);
            pobjSerialDriver._btRecNoOfByteAdjust = Convert.ToByte(row["RcNoOfByteAdj"]);
            pobjSerialDriver._usRecNoOfByteAddress = Convert.ToUInt16(row["RcNoOfByteAddr"]);
            // The receive byte-count pair follows the same optional pattern as the after-break
            // pair.
            if (row.Table.Columns.Contains("RcNoOfByteConstOrTag"))
                pobjSerialDriver._RecNoOfByteConstOrTag = Convert.ToByte(row["RcNoOfByteConstOrTag"]);
            if (row.Table.Columns.Contains("RcNoOfByteTagID"))
                pobjSerialDriver._RecNoOfByteTagID = Convert.ToUInt16(row["RcNoOfByteTagID"]);
            pobjSerialDriver._btRecNoOfBytesETXEnable = Convert.ToByte(row["RcNoOfBytesETXEnbl"]);
            pobjSerialDriver._btRecNoOfBytesETX = Convert.ToByte(row["RcNoOfBytesETX"]);
            // The receive ETX frame slots are required here, as in the plain receive reader.
            pobjSerialDriver._usRecETXFrame0 = Convert.ToUInt16(row["RcETXFrm0"]);
            pobjSerialDriver._usRecETXFrame1 = Convert.ToUInt16(row["RcETXFrm1"]);
            pobjSerialDriver._usRecETXFrame2 = Convert.ToUInt16(row["RcETXFrm2"]);
            pobjSerialDriver._usRecETXFrame3 = Convert.ToUInt16(row["RcETXFrm3"]);
            pobjSerialDriver._usRecETXFrame4 = Convert.ToUInt16(row["RcETXFrm4"]);
            pobjSerialDriver._btRecComplEnable = Convert.ToByte(row["RcComplEnbl"]);
            pobjSerialDriver._btRecComplType = Convert.ToByte(row["RcComplType"]);
            pobjSerialDriver._btRecComplAdjust = Convert.ToByte(row["RcComplAdj"]);
            pobjSerialDriver._usRecComplAddress = Convert.ToUInt16(row["RcComplAddr"]);
            // Here only the tag ID is guarded. The completion address field is read like the
            // other address fields above.
            if (row.Table.Columns.Contains("RcComplTagID"))
                pobjSerialDriver._RecComplTagID = Convert.ToUInt16(row["RcComplTagID"]);
            // The checksum and checksum-error-bit columns are required. Only the error bit tag ID
            // after them is optional.
            pobjSerialDriver._btRecChecksumEnable = Convert.ToByte(row["RcChksmEnbl"]);
            pobjSerialDriver._btRecChecksumType1 = Convert.ToByte(row["RcChksmType1"]);
            pobjSerialDriver._btRecChecksumType2 = Convert.ToByte(row["RcChksmType2"]);
            pobjSerialDriver._btRecCheksumErrBitEnable = Convert.ToByte(row["RcChksmErrBitEnbl"]);
            pobjSerialDriver._btRecCheksumErrBitType = Convert.ToByte(row["RcChksmErrBitType"]);
            pobjSerialDriver._btRecCheksumErrBitAdjust = Convert.ToByte(row["RcChksmErrBitAdj"]);
            pobjSerialDriver._usRecCheksumErrBitAddress = Convert.ToUInt16(row["RcChksmErrBitAddr"]);
            // The guard and the read use the same column name, so the tag ID is read only when
            // that exact column exists. Otherwise the field is left unchanged.
            if (row.Table.Columns.Contains("RcChcksmErrBitTagID"))
                pobjSerialDriver._RecChcksumErrBitTagID = Convert.ToUInt16(row["RcChcksmErrBitTagID"]);
        }

        ///<summary> 
        ///This function fills the data to UniversalSerialDriverIEC structure for Settings
        ///</summary>  
        ///<param name="row"> Row to fill data</param>  
        private void fillSettingsDataIEC(DataRow row, ref CommonConstants.UniversalSerialDriverIEC pobjSerialDriver)
        {
            // The same four settings groups as fillSettingsData are read here as required columns.
            // Each group is followed by optional const-or-tag and tag ID columns.
            pobjSerialDriver._btSettRespToutMSecEnable = Convert.ToByte(row["SeRespToutMSecEnbl"]);
            pobjSerialDriver._btSettRespToutMSecNoOfBytesType = Convert.ToByte(row["SeRespToutMSecNoOfBytesType"]);
            pobjSerialDriver._btSettRespToutMSecAdjust = Convert.ToByte(row["SeRespToutMSecAdj"]);
            pobjSerialDriver._usSettRespToutMSecAddress = Convert.ToUInt16(row["SeRespToutMSecAddr"]);
            // The settings tag IDs in this method all convert with ToInt32. The const-or-tag flags
            // stay bytes.
            if (row.Table.Columns.Contains("SeRespToutMSecConstOrTag"))
                pobjSerialDriver._SettRespToutMSecConstOrTag = Convert.ToByte(row["SeRespToutMSecConstOrTag"]);
            if (row.Table.Columns.Contains("SeRespToutMSecTagID"))
                pobjSerialDriver._SettRespToutMSecTagID = Convert.ToInt32(row["SeRespToutMSecTagID"]);
            pobjSerialDriver._btSettRespToutBitEnable = Convert.ToByte(row["SeRespToutBitEnbl"]);
            pobjSerialDriver._btSettRespToutBitNoOfBytesType = Convert.ToByte(row["SeRespToutBitNoOfBytesType"]);
            pobjSerialDriver._btSettRespToutBitAdjust = Convert.ToByte(row["SeRespToutBitAdj"]);
            pobjSerialDriver._usSettRespToutBitAddress = Convert.ToUInt16(row["SeRespToutBitAddr"]);
            // The response timeout bit group has an optional tag ID but no const-or-tag column.
            if (row.Table.Columns.Contains("SeRespToutBitTagID"))
                pobjSerialDriver._SettRespToutBitTagID = Convert.ToInt32(row["SeRespToutBitTagID"]);
            pobjSerialDriver._btSettIRDelayEnable = Convert.ToByte(row["SeIRDelayEnbl"]);
            pobjSerialDriver._btSettIRDelayNoOfBytesType = Convert.ToByte(row["SeIRDelayNoOfBytesType"]);
            pobjSerialDriver._btSettIRDelayAdjust = Convert.ToByte(row["SeIRDelayAdj"]);
            pobjSerialDriver._usSettIRDelayAddress = Convert.ToUInt16(row["SeIRDelayAddr"]);
            // The IR delay and retry count each get the optional const-or-tag byte and Int32 tag
            // ID pair.
            if (row.Table.Columns.Contains("SeIRDelayConstOrTag"))
                pobjSerialDriver._SettIRDelayConstOrTag = Convert.ToByte(row["SeIRDelayConstOrTag"]);
            if (row.Table.Columns.Contains("SeIRDelayTagID"))
                pobjSerialDriver._SettIRDelayTagID = Convert.ToInt32(row["SeIRDelayTagID"]);
            pobjSerialDriver._btSettRetryCountEnable = Convert.ToByte(row["SeRetryCntEnbl"]);
            pobjSerialDriver._btSettRetryCountNoOfBytesType = Convert.ToByte(row["SeRetryCntNoOfBytesType"]);
            pobjSerialDriver._btSettRetryCountAdjust = Convert.ToByte(row["SeRetryCntAdj"]);
            pobjSerialDriver._usSettRetryCountAddress = Convert.ToUInt16(row["SeRetryCntAddr"]);
            if (row.Table.Columns.Contains("SeRetryCntConstOrTag"))
                pobjSerialDriver._SettRetryCountConstOrTag = Convert.ToByte(row["SeRetryCntConstOrTag"]);
            if (row.Table.Columns.Contains("SeRetryCntTagID"))
                pobjSerialDriver._SettRetryCountTagID = Convert.ToInt32(row["SeRetryCntTagID"]);
            // NibbleFormat belongs to none of the four groups. It is set only when the table has
            // that column and otherwise keeps the caller's value.
            if (row.Table.Columns.Contains("NibbleFormat"))
                pobjSerialDriver._NibbleFormat = Convert.ToByte(row["NibbleFormat"]);
        }

        #endregion

        #region Public Functions

        ///<summary> 
        ///This function returns the total number of bytes to be downloaded
        ///</summary> 
        ///<returns> integer</returns>
        public int CalcASCIICommDownloadBytes()
        {
            // The running total starts at zero, so with an empty list the method returns 0. The
            // objSerialDriver field is replaced by a fresh default structure as a side effect of
            // this call.
            int lintTotByteCount = 0;

            //Universal Serial Driver structure of 1 node
            objSerialDriver = new CommonConstants.UniversalSerialDriver();

            //Byte to store Universal Serial Driver of 1 node
            byte[] byteSerialDriverMgr = new byte[Marshal.SizeOf(objSerialDriver)];
            // The global flag decides whose Count limits the loop: the IEC list or the plain list.
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                // At most three entries are counted. With five entries, three sizes are added;
                // with two entries, two are added.
                for (int i = 0; i < 3; i++)
                {
                    // In this branch, each counted position adds the serialized length of
                    // objSerialDriver, the default plain structure created above, not of the IEC
                    // entry. The total is therefore min(Count, 3) times that one length.
                    if (i < _serialDriverMgrListIEC.Count)
                    {
                        //Get number of bytes in 1 node's universal serial driver
                        byteSerialDriverMgr = CommonConstants.RawSerialize(objSerialDriver);
                        //Total bytes in all nodes' universal serial driver
                        lintTotByteCount = lintTotByteCount + byteSerialDriverMgr.Length;
                    }
                }
            }
            else
            {
                // The loop is capped at three here as well, but this branch serializes the actual
                // list entries.
                for (int i = 0; i < 3; i++)
                {
                    // Each index below Count contributes the length of its own entry's serialized
                    // bytes.
                    if (i < _serialDriverMgrList.Count)
                    {
                        //Get number of bytes in 1 node's universal serial driver
                        byteSerialDriverMgr = CommonConstants.RawSerialize(_serialDriverMgrList[i]);
                        //Total bytes in all nodes' universal serial driver
                        lintTotByteCount = lintTotByteCount + byteSerialDriverMgr.Length;
                    }
                }
            }
            // The returned value is the sum of the serialized lengths counted above.
            return lintTotByteCount;
        }

        ///<summary> 
        ///This function reads fills data to final strcuture from serialized(bytes) data
        ///</summary> 
        ///<param name="pPortList"> ArrayList of ports</param>
        ///<param name="pFilestream"> File stream</param>
        public void SetSerialDriverBytes(ArrayList pPortList, FileStream pFilestream)
        {
            //Universal Serial Driver structure of 1 node
            objSerialDriver = new CommonConstants.UniversalSerialDriver();
            string type = objSerialDriver.GetType().FullName;
            // The buffer holds exactly one record, sized by Marshal.SizeOf of the plain structure.
            byte[] byteSerialDriverMgr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(objSerialDriver)];

            // The read starts at the stream's current position. Each call consumes one record, so
            // calls must come once per stored node, in stream order. If Read returns fewer bytes,
            // the unread tail of the new array stays zero and is deserialized as zero.
            pFilestream.Read(byteSerialDriverMgr, 0, byteSerialDriverMgr.Length);
            //Universal Serial Driver Components structure of 1 node
            objSerialDriver = (CommonConstants.UniversalSerialDriver)CommonConstants.RawDeserialize(byteSerialDriverMgr, 
                objSerialDriver.GetType());

            // Both branches append to _serialDriverMgrList, so the flag does not change where the
            // record goes. This method never fills the IEC list.
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                //Add 1 node data to list of nodes
                _serialDriverMgrList.Add(objSerialDriver);
            }
            else
            {
                _serialDriverMgrList.Add(objSerialDriver);
            }

            // This stores a reference to the caller's ArrayList, not a copy. Each call replaces
            // it, so the last call's list wins, and later DeleteNode removals also shrink the
            // caller's list.
            _serialDriverMgrPortList = pPortList;
        }

        ///<summary> 
        ///This function is called when a project file is loaded; it reads nothing.
        ///</summary> 
        ///<param name="pFileStream"> Filestream</param>
        public void Read(FileStream pFileStream)
        {
        }

        ///<summary> 
        ///This function returns the UniversalSerialDriver structure of the node selected
        ///</summary> 
        ///<param name="pobjNodeInfo"> Node to be selected</param> 
        ///<returns> Object of UniversalSerialDriver</returns>
        public CommonConstants.UniversalSerialDriver GetSerialDriverStructure(CommonConstants.NodeInfo pobjNodeInfo)
        {
            // The index is only set when both lists hold entries.
            int lintIndex = 0;
            CommonConstants.UniversalSerialDriver pSerialDriver;
            // A default structure is prepared for the case where either list is empty.
            pSerialDriver = new CommonConstants.UniversalSerialDriver();

            //To fill serial driver of offline nodes into the project file
            if (_serialDriverMgrList.Count != 0 && _serialDriverMgrPortList.Count != 0)
            {
                //To fill serial driver of offline nodes into the project file
                lintIndex = _serialDriverMgrPortList.IndexOf(pobjNodeInfo._btPort);
                // ArrayList.IndexOf compares with Equals, so the boxed port byte matches only
                // elements stored as a byte of the same value. For example, port 2 at position 1
                // returns _serialDriverMgrList[1]. With no match, IndexOf gives -1 and the indexer
                // throws. Only the plain list is searched.
                return _serialDriverMgrList[lintIndex];
            }

            // This is reached only when one of the lists is empty. The caller then gets a fresh
            // default structure rather than a stored one.
            return pSerialDriver;

        }

        ///<summary> 
        ///This function deletes the Driver based upon the node number
        ///</summary> 
        ///<param name="pbtPort"> Port of the node to be deleted</param>
        public void DeleteNode(byte pbtPort)
        {
            // This index is reset for each match from IndexOf, not taken from the loop counter.
            int lintIndex = 0;

            // The flag picks which driver list shrinks. The port list always shrinks, and both
            // must lose the same index to stay aligned.
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                // Count is re-read on every pass, so the loop sees the shortened list after a
                // removal.
                for (int lintTemp = 0; lintTemp < _serialDriverMgrPortList.Count; lintTemp++)
                {
                    // The match test converts each element to a byte by value. The removal index
                    // comes from IndexOf on the boxed byte, which finds the first element equal to
                    // it.
                    if (Convert.ToByte(_serialDriverMgrPortList[lintTemp]) == pbtPort)
                    {
                        lintIndex = _serialDriverMgrPortList.IndexOf(pbtPort);
                        // The driver entry and its port are removed at the same index so later
                        // lookups by port still line up.
                        _serialDriverMgrListIEC.RemoveAt(lintIndex);
                        // After a removal, the next element moves into position lintTemp and the
                        // counter steps past it. With duplicate adjacent ports, the second one is
                        // not tested in this pass.
                        _serialDriverMgrPortList.RemoveAt(lintIndex);
                    }
                }

            }
            else
            {
                // The plain branch repeats the same scan, removing from _serialDriverMgrList
                // instead of the IEC list.
                for (int lintTemp = 0; lintTemp < _serialDriverMgrPortList.Count; lintTemp++)
                {
                    if (Convert.ToByte(_serialDriverMgrPortList[lintTemp]) == pbtPort)
                    {
                        // IndexOf returns the first port equal to the boxed byte, so with
                        // duplicate ports the earliest one is removed first.
                        lintIndex = _serialDriverMgrPortList.IndexOf(pbtPort);
                        // This keeps the plain driver list parallel to the port list that
                        // GetSerialDriverStructure indexes into.
                        _serialDriverMgrList.RemoveAt(lintIndex);
                        _serialDriverMgrPortList.RemoveAt(lintIndex);
                    }
                }
            }

        }

        #endregion

    }
}
