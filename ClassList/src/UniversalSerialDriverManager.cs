/*
 * Keeps a project's serial driver records, one per port, and writes up to three of them to a file
 * stream as raw bytes. Records come in a native form and an IEC form, held in two lists. Both
 * lists are indexed by position in one shared port list, so a record is found by looking up its
 * port's index and reading the same index from the record list. The Set methods append a record
 * and its port only when the port is new, and the update and lookup methods act only when the
 * port's index lies inside the target list. When CommonConstants.g_Support_IEC_Ladder is set,
 * Write takes the IEC records, resolves their tag IDs into type and address fields through
 * ProjectTagInformation, copies them into native records and serializes those; otherwise it
 * serializes the native records as stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Manager class used to handle the Serial write and read portion of the IEC write and read
    /// </summary>
    public partial class UniversalSerialDriverManager
    {
        // ===========================================================
        // Declared native SerialDriver 
        private CommonConstants.UniversalSerialDriver objSerialDriver;
        /// <summary>
        /// Native records in the order their ports were added; record i belongs to the port at
        /// index i of _serialDriverMgrPortList.
        /// </summary>
        private List<CommonConstants.UniversalSerialDriver> _serialDriverMgrList;
        /// <summary>
        /// Port numbers shared by both record lists. SetSerialDriverList and SetSerialDriverListIEC
        /// both append here, so a port added through either method blocks adding it through the
        /// other. Ports are stored boxed in an ArrayList, and Contains and IndexOf compare them by
        /// value, so a byte port matches any byte with the same number.
        /// </summary>
        private ArrayList _serialDriverMgrPortList;

        // Declared IEC UniversalSerialDriver 
        private CommonConstants.UniversalSerialDriverIEC objSerialDriverIEC;
        /// <summary>
        /// IEC records, indexed through the same shared port list as the native records; these are
        /// the records Write serializes when IEC ladder support is on.
        /// </summary>
        private List<CommonConstants.UniversalSerialDriverIEC> _serialDriverMgrListIEC;
        // ===========================================================

        private byte prefixByteVal = 103;
        private byte prefixStringVal = 111;
        private byte prefixBoolVal = 97;
	
        /// <summary>
        ///  creates the serial driver list and initalizes it
        /// </summary>
        public UniversalSerialDriverManager()
        {
            // All three lists start empty, so before any Set call the update methods do nothing,
            // GetSerialDriverStructureIEC returns a default record and Write writes no bytes.
            _serialDriverMgrList = new List<CommonConstants.UniversalSerialDriver>();
            _serialDriverMgrPortList = new ArrayList();
            _serialDriverMgrListIEC = new List<CommonConstants.UniversalSerialDriverIEC>();
        }

        /// <summary>
        /// deallocates memory resources taken by the serial driver list
        /// </summary>
        ~UniversalSerialDriverManager()
        {
            // Runs when the garbage collector finalizes the manager. It empties the lists before
            // dropping its references, so a caller still holding a list obtained from
            // GetSerialDriverList or GetSerialDriverListIEC sees that same list emptied.
            _serialDriverMgrList.Clear();
            _serialDriverMgrList = null;
            _serialDriverMgrListIEC.Clear();
            _serialDriverMgrListIEC = null;
            _serialDriverMgrPortList = null;
        }

        /// <summary>
        /// Specifies the port and serial driver associated with a dedicated IEC serial driver.
        /// </summary>
        /// <param name="pobjSerialDriver"><see cref="CommonConstants.UniversalSerialDriver"/></param>
        /// <param name="pbtPort"></param>
        public void SetSerialDriverList(CommonConstants.UniversalSerialDriver pobjSerialDriver, byte pbtPort)
        {
            // The record is added only if the port is new; a repeated port leaves both lists
            // unchanged, and its record can then be replaced only through UpdateSerialDriverList.
            // Example: adding ports 1, 2 and then 1 again leaves two records, for ports 1 and 2.
            if (!_serialDriverMgrPortList.Contains(pbtPort))
            {
                // Record and port are appended together so that the record's index in
                // _serialDriverMgrList equals the port's index in the port list.
                _serialDriverMgrList.Add(pobjSerialDriver);
                _serialDriverMgrPortList.Add(pbtPort);
            }
        }

        /// <summary>
        /// Updates a single UniversalSerialDriver if _serialDriverMgrList has more than one node.
        /// </summary>
        /// <param name="pobjSerialDriver"></param>
        /// <param name="pbtPort"></param>
        /// <param name="pblUpdateFlag"></param>
        public void UpdateSerialDriverList(CommonConstants.UniversalSerialDriver pobjSerialDriver, byte pbtPort, bool pblUpdateFlag)
        {
            // Finds the port's index in the shared port list and overwrites the native record at
            // that index. An unknown port, or an index beyond the end of the native list, leaves
            // everything unchanged and reports nothing to the caller.
            int listIndex = 0;
            if (_serialDriverMgrPortList.Count != 0)
            {
                // IndexOf returns -1 for a port that was never added; the bounds check below turns
                // that into a no-op.
                listIndex = _serialDriverMgrPortList.IndexOf(pbtPort);
                // The upper bound is needed because ports added through SetSerialDriverListIEC
                // also take indices in the shared port list, and such an index may have no native
                // record at that position.
                if (listIndex >= 0 && listIndex < _serialDriverMgrList.Count)
                {
                    _serialDriverMgrList[listIndex] = pobjSerialDriver;
                }
            }
        }

        /// <summary>
        /// Returns the list of UniversalSerialDriver(s) for a given port.
        /// </summary>
        /// <returns>List of UniversalSerialDriver(s) for a given port</returns>
        public List<CommonConstants.UniversalSerialDriver> GetSerialDriverList()
        {
            // Returns the live list rather than a copy. Callers that add, remove or reorder
            // entries change what Write serializes and can put records out of step with the port
            // list.
            return this._serialDriverMgrList;
        }

        /// <summary>
        ///  Returns the length of the number of serial driver nodes the number of serial driver 
        ///  nodes in this project
        /// </summary>
        /// <returns>number of serial driver nodes in this project</returns>
        public int GetTotalNoOfSerialDriverNodes()
        {
            // Counts native records only; IEC records are counted by
            // GetTotalNoOfSerialDriverNodesIEC.
            return this._serialDriverMgrList.Count;
        }

	/// <summary>
	/// Used to serialize detailed portion of the IEC driver restructure
	/// </summary>
	/// <param name="pFileStream"></param>
	public void Write(FileStream pFileStream)
	{
		// Writes at most three records, taken from the start of the chosen list, one after another
		// at the stream's current position, with no count or padding written by this method. With
		// two records only two are written, and records after the third are never written.
		int btCount;
		byte[] bBytes;
		
		// The global flag picks the source list: IEC records, which need tag resolution and
		// conversion first, or native records written as stored.
		if( CommonConstants.g_Support_IEC_Ladder )
		{
			// Family drivers will be 0,1, and 2 if there are less than 3
			for(btCount = 0; btCount < 3; btCount++)
			{
				// Each pass starts from freshly constructed objects; only indices that exist in
				// the IEC list produce output.
				objSerialDriver = new CommonConstants.UniversalSerialDriver();
				bBytes = new byte[Marshal.SizeOf(objSerialDriver)];
				
				objSerialDriverIEC = new CommonConstants.UniversalSerialDriverIEC();
				
				// Make sure that the node at index has a node in the family list
				if(btCount < _serialDriverMgrListIEC.Count)
				{
					// Get the IEC serial driver detailed info
					objSerialDriverIEC = _serialDriverMgrListIEC[btCount];
					
					// Modify the address values
					ConvertTagIDToAddressValues( ref objSerialDriverIEC );
					
					// Convert IEC serial driver to native serial driver
					objSerialDriver = ConvertIECToNativeSerialObject(objSerialDriverIEC);
					
					// Write the node
					bBytes = CommonConstants.RawSerialize(objSerialDriver);
					// Tag resolution has to run before conversion. ConvertIECToNativeSerialObject
					// copies only type and address fields and none of the tag IDs, so without it
					// the stream would get whatever addresses the record held before. Resolution
					// reads tags of CommonConstants.SelectedProjectID and can throw on a tag value
					// that does not fit; records already written stay in the stream when that
					// happens.
					pFileStream.Write(bBytes, 0, bBytes.Length);
				}
			}
		}
		else
		{
			// Native records are serialized exactly as stored, with no tag resolution.
			objSerialDriver = new CommonConstants.UniversalSerialDriver();
			bBytes = new byte[Marshal.SizeOf(objSerialDriver)];
					
			// Family drivers will be 0,1, and 2 if there are less than 3
			for(btCount = 0; btCount < 3; btCount++)
			{
				// Make sure that the node at index has a node in the family list
				if(btCount < _serialDriverMgrList.Count)
				{					
					// Write the node
					bBytes = CommonConstants.RawSerialize(_serialDriverMgrList[btCount]);
					// Each record's bytes directly follow the previous record's bytes in the
					// stream.
					pFileStream.Write(bBytes, 0, bBytes.Length);
				}
			}
		}
	}

        /// <summary>
        ///  Returns the length of the number of serial driver nodes the number of serial driver 
        ///  nodes in this project
        /// </summary>
        /// <returns>number of serial driver nodes in this project</returns>
        public int GetTotalNoOfSerialDriverNodesIEC()
        {
            // Counts only IEC records; this can differ from the native count because both kinds
            // share one port list.
            return this._serialDriverMgrListIEC.Count;
        }

        /// <summary>
        /// Returns the list of UniversalSerialDriverIEC(s) for a given port.
        /// </summary>
        /// <returns>list of UniversalSerialDriverIEC(s) for a given port</returns>
        public List<CommonConstants.UniversalSerialDriverIEC> GetSerialDriverListIEC()
        {
            // Returns the live IEC list, so changes made through it are seen by Write and by
            // GetSerialDriverStructureIEC.
            return this._serialDriverMgrListIEC;
        }

        /// <summary>
        /// Method that checks if the UniversalSerialDriverIEC for the given PortID in the pobjNodeInfo exists
        /// If exists, it returns the instance of UniversalSerialDriverIEC otherwise returns an empty UniversalSerialDriverIEC.
        /// </summary>
        /// <param name="pobjNodeInfo"></param>
        /// <returns> UniversalSerialDriverIEC object</returns>
        public CommonConstants.UniversalSerialDriverIEC GetSerialDriverStructureIEC(CommonConstants.NodeInfo pobjNodeInfo)
        {
            // Finds the IEC record for the node's port by that port's index in the shared port
            // list. Returns a freshly constructed default record when either list is empty, when
            // the port is not registered, or when its index lies past the end of the IEC list.
            int listIndex = 0;
            CommonConstants.UniversalSerialDriverIEC objUSDIEC;
            objUSDIEC = new CommonConstants.UniversalSerialDriverIEC();
            // An empty IEC list would make every index out of range, and an empty port list has
            // nothing to find, so both counts are checked before the lookup.
            if (_serialDriverMgrListIEC.Count != 0 && _serialDriverMgrPortList.Count != 0)
            {
                // Only the node's _btPort takes part in the lookup; no other NodeInfo field
                // affects which record is returned.
                listIndex = _serialDriverMgrPortList.IndexOf(pobjNodeInfo._btPort);
                if (listIndex >= 0 && listIndex < _serialDriverMgrListIEC.Count)
                {
                    return _serialDriverMgrListIEC[listIndex];
                }
            }
            return objUSDIEC;
        }

        /// <summary>
        /// Specifies the port and IEC serial driver associated with a dedicated IEC serial driver.
        /// </summary>
        /// <param name="pobjSerialDriver"><see cref="CommonConstants.UniversalSerialDriver"/></param>
        /// <param name="pbtPort"></param>
        public void SetSerialDriverListIEC(CommonConstants.UniversalSerialDriverIEC pobjSerialDriver, byte pbtPort)
        {
            // Same rule as SetSerialDriverList, but for IEC records: a port already in the shared
            // list is ignored, whichever method added it.
            if (!_serialDriverMgrPortList.Contains(pbtPort))
            {
                // Appending both together keeps each IEC record's index equal to its port's index,
                // as long as only IEC records are added.
                _serialDriverMgrListIEC.Add(pobjSerialDriver);
                _serialDriverMgrPortList.Add(pbtPort);
            }
        }

        /// <summary>
        /// Updates a single UniversalSerialDriverIEC if _serialDriverMgrListIEC has more than one node.
        /// </summary>
        /// <param name="pobjSerialDriver"></param>
        /// <param name="pbtPort"></param>
        /// <param name="pblUpdateFlag"></param>
        public void UpdateSerialDriverListIEC(CommonConstants.UniversalSerialDriverIEC pobjSerialDriver, byte pbtPort, bool pblUpdateFlag)
        {
            // Same lookup as UpdateSerialDriverList, applied to the IEC list; unknown ports and
            // indices past the end of the IEC list are ignored without any error.
            int listIndex = 0;
            if (_serialDriverMgrPortList.Count != 0)
            {
                listIndex = _serialDriverMgrPortList.IndexOf(pbtPort);
                if (listIndex >= 0 && listIndex < _serialDriverMgrListIEC.Count)
                {
                    _serialDriverMgrListIEC[listIndex] = pobjSerialDriver;
                }
            }
        }

        /// <summary>
        /// Populates the IEC Driver structure which is used for writing and reading to and from ACD
        /// </summary>
        /// <param name="pObj"></param>
        private CommonConstants.UniversalSerialDriver ConvertIECToNativeSerialObject(CommonConstants.UniversalSerialDriverIEC pObj)
        {
            // Copies the address, framing, checksum, receive and setting fields one by one into a
            // new native record. None of the IEC record's tag-ID or const-or-tag selector fields
            // is assigned, so the native record carries only type bytes and 16-bit addresses. A
            // field added to both types must be copied here and in ConvertNativeTOIECObject, or it
            // stays at its default.
            CommonConstants.UniversalSerialDriver retObj = new CommonConstants.UniversalSerialDriver();

			// Transmit start address as a type byte, an adjust byte and a 16-bit address;
			// ConvertTagIDToAddressValues always sets the type and address from _transStartTagID
			// before Write calls this method.
			retObj._btStartAddrType=pObj._btStartAddrType;
			retObj._btStartAddrAdjust=pObj._btStartAddrAdjust;
			retObj._usStartAddress=pObj._usStartAddress;
			retObj._btNoOfBytesType=pObj._btNoOfBytesType;
			retObj._btNoOfBytesAdjust=pObj._btNoOfBytesAdjust;
			retObj._usNoOfBytesAddress=pObj._usNoOfBytesAddress;
			retObj._btTransSignature=pObj._btTransSignature;
			// STX framing: an enable byte, a count and five frame values, copied as stored; tag
			// resolution never changes them.
			retObj._btNoOfBytesSTXEnable=pObj._btNoOfBytesSTXEnable;
			retObj._btNoOfBytesSTX=pObj._btNoOfBytesSTX;
			retObj._usSTXFrame0=pObj._usSTXFrame0;
			retObj._usSTXFrame1=pObj._usSTXFrame1;
			retObj._usSTXFrame2=pObj._usSTXFrame2;
			retObj._usSTXFrame3=pObj._usSTXFrame3;
			retObj._usSTXFrame4=pObj._usSTXFrame4;
			// ETX framing follows the same enable, count and five-frame layout, also copied
			// unchanged.
			retObj._btNoOfBytesETXEnable=pObj._btNoOfBytesETXEnable;
			retObj._btNoOfBytesETX=pObj._btNoOfBytesETX;
			retObj._usETXFrame0=pObj._usETXFrame0;
			retObj._usETXFrame1=pObj._usETXFrame1;
			retObj._usETXFrame2=pObj._usETXFrame2;
			retObj._usETXFrame3=pObj._usETXFrame3;
			retObj._usETXFrame4=pObj._usETXFrame4;
			// Transmit checksum types and timeout are plain settings that tag resolution leaves
			// untouched.
			retObj._btChecksumTransEnable=pObj._btChecksumTransEnable;
			retObj._btChecksumType1=pObj._btChecksumType1;
			retObj._btChecksumType2=pObj._btChecksumType2;
			retObj._btChecksumTransTimeout=pObj._btChecksumTransTimeout;
			// Silent interval type and value may have been set from a tag, but only when its
			// enable byte is 1 and its selector is 1.
			retObj._btSilentIntervalSTXEnable=pObj._btSilentIntervalSTXEnable;
			retObj._btSilentIntervalSTXAdjust=pObj._btSilentIntervalSTXAdjust;
			retObj._btSilentIntervalSTXType=pObj._btSilentIntervalSTXType;
			retObj._usSilentIntervalSTX=pObj._usSilentIntervalSTX;
			// Start-transmission and transmission-complete bits are always resolved from their tag
			// IDs, or zeroed when no tag is set.
			retObj._btStartTransEnable=pObj._btStartTransEnable;
			retObj._btStartTransType=pObj._btStartTransType;
			retObj._btStartTransAdjust=pObj._btStartTransAdjust;
			retObj._usStartTransAddr=pObj._usStartTransAddr;
			retObj._btTransComplEnable=pObj._btTransComplEnable;
			retObj._btTransComplType=pObj._btTransComplType;
			retObj._btTransComplAdjust=pObj._btTransComplAdjust;
			retObj._usTransComplAddr=pObj._usTransComplAddr;
			// From here the fields describe reception. Its start, on-bit, after-break, byte-count,
			// completion and checksum-error type and address pairs are the ones tag resolution may
			// set.
			retObj._btRxEnableBit=pObj._btRxEnableBit;
			retObj._btRecStartAddrType=pObj._btRecStartAddrType;
			retObj._btRecStartAddrAdjust=pObj._btRecStartAddrAdjust;
			retObj._usRecStartAddress=pObj._usRecStartAddress;
			retObj._btRecAsByteRecEnable=pObj._btRecAsByteRecEnable;
			retObj._btRecNoOfBytesSTXEnable=pObj._btRecNoOfBytesSTXEnable;
			retObj._btRecNoOfBytesSTX=pObj._btRecNoOfBytesSTX;
			retObj._usRecSTXFrame0=pObj._usRecSTXFrame0;
			retObj._usRecSTXFrame1=pObj._usRecSTXFrame1;
			retObj._usRecSTXFrame2=pObj._usRecSTXFrame2;
			retObj._usRecSTXFrame3=pObj._usRecSTXFrame3;
			retObj._usRecSTXFrame4=pObj._usRecSTXFrame4;
			retObj._btRecOnBitEnable=pObj._btRecOnBitEnable;
			retObj._btRecOnBitType=pObj._btRecOnBitType;
			retObj._btRecOnBitAdjust=pObj._btRecOnBitAdjust;
			retObj._usRecOnBitAddress=pObj._usRecOnBitAddress;
			retObj._btRecAfterBreakOfEnable=pObj._btRecAfterBreakOfEnable;
			retObj._btRecAfterBreakOfType=pObj._btRecAfterBreakOfType;
			retObj._btRecAfterBreakOfAdjust=pObj._btRecAfterBreakOfAdjust;
			retObj._usRecAfterBreakOfAddress=pObj._usRecAfterBreakOfAddress;
			retObj._btRecNoOfByteEnable=pObj._btRecNoOfByteEnable;
			retObj._btRecNoOfByteType=pObj._btRecNoOfByteType;
			retObj._btRecNoOfByteAdjust=pObj._btRecNoOfByteAdjust;
			retObj._usRecNoOfByteAddress=pObj._usRecNoOfByteAddress;
			retObj._btRecNoOfBytesETXEnable=pObj._btRecNoOfBytesETXEnable;
			retObj._btRecNoOfBytesETX=pObj._btRecNoOfBytesETX;
			retObj._usRecETXFrame0=pObj._usRecETXFrame0;
			retObj._usRecETXFrame1=pObj._usRecETXFrame1;
			retObj._usRecETXFrame2=pObj._usRecETXFrame2;
			retObj._usRecETXFrame3=pObj._usRecETXFrame3;
			retObj._usRecETXFrame4=pObj._usRecETXFrame4;
			retObj._btRecComplEnable=pObj._btRecComplEnable;
			retObj._btRecComplType=pObj._btRecComplType;
			retObj._btRecComplAdjust=pObj._btRecComplAdjust;
			retObj._usRecComplAddress=pObj._usRecComplAddress;
			retObj._btRecChecksumEnable=pObj._btRecChecksumEnable;
			retObj._btRecChecksumType1=pObj._btRecChecksumType1;
			retObj._btRecChecksumType2=pObj._btRecChecksumType2;
			retObj._btRecCheksumErrBitEnable=pObj._btRecCheksumErrBitEnable;
			retObj._btRecCheksumErrBitType=pObj._btRecCheksumErrBitType;
			retObj._btRecCheksumErrBitAdjust=pObj._btRecCheksumErrBitAdjust;
			retObj._usRecCheksumErrBitAddress=pObj._usRecCheksumErrBitAddress;
			// Response timeout, IR delay and retry count each carry an enable byte, a type byte,
			// an adjust byte and a 16-bit address; the type and address may come from tag
			// resolution.
			retObj._btSettRespToutMSecEnable=pObj._btSettRespToutMSecEnable;
			retObj._btSettRespToutMSecNoOfBytesType=pObj._btSettRespToutMSecNoOfBytesType;
			retObj._btSettRespToutMSecAdjust=pObj._btSettRespToutMSecAdjust;
			retObj._usSettRespToutMSecAddress=pObj._usSettRespToutMSecAddress;
			retObj._btSettRespToutBitEnable=pObj._btSettRespToutBitEnable;
			retObj._btSettRespToutBitNoOfBytesType=pObj._btSettRespToutBitNoOfBytesType;
			retObj._btSettRespToutBitAdjust=pObj._btSettRespToutBitAdjust;
			retObj._usSettRespToutBitAddress=pObj._usSettRespToutBitAddress;
			retObj._btSettIRDelayEnable=pObj._btSettIRDelayEnable;
			retObj._btSettIRDelayNoOfBytesType=pObj._btSettIRDelayNoOfBytesType;
			retObj._btSettIRDelayAdjust=pObj._btSettIRDelayAdjust;
			retObj._usSettIRDelayAddress=pObj._usSettIRDelayAddress;
			retObj._btSettRetryCountEnable=pObj._btSettRetryCountEnable;
			retObj._btSettRetryCountNoOfBytesType=pObj._btSettRetryCountNoOfBytesType;
			retObj._btSettRetryCountAdjust=pObj._btSettRetryCountAdjust;
			retObj._usSettRetryCountAddress=pObj._usSettRetryCountAddress;
            
            // The result is a new object built from pObj, and this method does not modify pObj.
            return retObj;
        }

        /// <summary>
        /// Populates the IEC Driver structure which is used for the form object from the ACD
        /// </summary>
        /// <param name="pObj"></param>
        private CommonConstants.UniversalSerialDriverIEC ConvertNativeTOIECObject(CommonConstants.UniversalSerialDriver pObj)
        {
            // Copies the same set of fields as ConvertIECToNativeSerialObject, in the opposite
            // direction, into a new IEC record; its tag-ID and selector fields are not assigned by
            // these copies.
            CommonConstants.UniversalSerialDriverIEC retObj = new CommonConstants.UniversalSerialDriverIEC();

			retObj._btStartAddrType=pObj._btStartAddrType;
			retObj._btStartAddrAdjust=pObj._btStartAddrAdjust;
			retObj._usStartAddress=pObj._usStartAddress;
			retObj._btNoOfBytesType=pObj._btNoOfBytesType;
			retObj._btNoOfBytesAdjust=pObj._btNoOfBytesAdjust;
			retObj._usNoOfBytesAddress=pObj._usNoOfBytesAddress;
			retObj._btTransSignature=pObj._btTransSignature;
			retObj._btNoOfBytesSTXEnable=pObj._btNoOfBytesSTXEnable;
			retObj._btNoOfBytesSTX=pObj._btNoOfBytesSTX;
			retObj._usSTXFrame0=pObj._usSTXFrame0;
			retObj._usSTXFrame1=pObj._usSTXFrame1;
			retObj._usSTXFrame2=pObj._usSTXFrame2;
			retObj._usSTXFrame3=pObj._usSTXFrame3;
			retObj._usSTXFrame4=pObj._usSTXFrame4;
			retObj._btNoOfBytesETXEnable=pObj._btNoOfBytesETXEnable;
			retObj._btNoOfBytesETX=pObj._btNoOfBytesETX;
			retObj._usETXFrame0=pObj._usETXFrame0;
			retObj._usETXFrame1=pObj._usETXFrame1;
			retObj._usETXFrame2=pObj._usETXFrame2;
			retObj._usETXFrame3=pObj._usETXFrame3;
			retObj._usETXFrame4=pObj._usETXFrame4;
			retObj._btChecksumTransEnable=pObj._btChecksumTransEnable;
			retObj._btChecksumType1=pObj._btChecksumType1;
			retObj._btChecksumType2=pObj._btChecksumType2;
			retObj._btChecksumTransTimeout=pObj._btChecksumTransTimeout;
			retObj._btSilentIntervalSTXEnable=pObj._btSilentIntervalSTXEnable;
			retObj._btSilentIntervalSTXAdjust=pObj._btSilentIntervalSTXAdjust;
			retObj._btSilentIntervalSTXType=pObj._btSilentIntervalSTXType;
			retObj._usSilentIntervalSTX=pObj._usSilentIntervalSTX;
			retObj._btStartTransEnable=pObj._btStartTransEnable;
			retObj._btStartTransType=pObj._btStartTransType;
			retObj._btStartTransAdjust=pObj._btStartTransAdjust;
			retObj._usStartTransAddr=pObj._usStartTransAddr;
			retObj._btTransComplEnable=pObj._btTransComplEnable;
			retObj._btTransComplType=pObj._btTransComplType;
			retObj._btTransComplAdjust=pObj._btTransComplAdjust;
			retObj._usTransComplAddr=pObj._usTransComplAddr;
			retObj._btRxEnableBit=pObj._btRxEnableBit;
			retObj._btRecStartAddrType=pObj._btRecStartAddrType;
			retObj._btRecStartAddrAdjust=pObj._btRecStartAddrAdjust;
			retObj._usRecStartAddress=pObj._usRecStartAddress;
			retObj._btRecAsByteRecEnable=pObj._btRecAsByteRecEnable;
			retObj._btRecNoOfBytesSTXEnable=pObj._btRecNoOfBytesSTXEnable;
			retObj._btRecNoOfBytesSTX=pObj._btRecNoOfBytesSTX;
			retObj._usRecSTXFrame0=pObj._usRecSTXFrame0;
			retObj._usRecSTXFrame1=pObj._usRecSTXFrame1;
			retObj._usRecSTXFrame2=pObj._usRecSTXFrame2;
			retObj._usRecSTXFrame3=pObj._usRecSTXFrame3;
			retObj._usRecSTXFrame4=pObj._usRecSTXFrame4;
			retObj._btRecOnBitEnable=pObj._btRecOnBitEnable;
			retObj._btRecOnBitType=pObj._btRecOnBitType;
			retObj._btRecOnBitAdjust=pObj._btRecOnBitAdjust;
			retObj._usRecOnBitAddress=pObj._usRecOnBitAddress;
			retObj._btRecAfterBreakOfEnable=pObj._btRecAfterBreakOfEnable;
			retObj._btRecAfterBreakOfType=pObj._btRecAfterBreakOfType;
			retObj._btRecAfterBreakOfAdjust=pObj._btRecAfterBreakOfAdjust;
			retObj._usRecAfterBreakOfAddress=pObj._usRecAfterBreakOfAddress;
			retObj._btRecNoOfByteEnable=pObj._btRecNoOfByteEnable;
			retObj._btRecNoOfByteType=pObj._btRecNoOfByteType;
			retObj._btRecNoOfByteAdjust=pObj._btRecNoOfByteAdjust;
			retObj._usRecNoOfByteAddress=pObj._usRecNoOfByteAddress;
			retObj._btRecNoOfBytesETXEnable=pObj._btRecNoOfBytesETXEnable;
			retObj._btRecNoOfBytesETX=pObj._btRecNoOfBytesETX;
			retObj._usRecETXFrame0=pObj._usRecETXFrame0;
			retObj._usRecETXFrame1=pObj._usRecETXFrame1;
			retObj._usRecETXFrame2=pObj._usRecETXFrame2;
			retObj._usRecETXFrame3=pObj._usRecETXFrame3;
			retObj._usRecETXFrame4=pObj._usRecETXFrame4;
			retObj._btRecComplEnable=pObj._btRecComplEnable;
			retObj._btRecComplType=pObj._btRecComplType;
			retObj._btRecComplAdjust=pObj._btRecComplAdjust;
			retObj._usRecComplAddress=pObj._usRecComplAddress;
			retObj._btRecChecksumEnable=pObj._btRecChecksumEnable;
			retObj._btRecChecksumType1=pObj._btRecChecksumType1;
			retObj._btRecChecksumType2=pObj._btRecChecksumType2;
			retObj._btRecCheksumErrBitEnable=pObj._btRecCheksumErrBitEnable;
			retObj._btRecCheksumErrBitType=pObj._btRecCheksumErrBitType;
			retObj._btRecCheksumErrBitAdjust=pObj._btRecCheksumErrBitAdjust;
			retObj._usRecCheksumErrBitAddress=pObj._usRecCheksumErrBitAddress;
			retObj._btSettRespToutMSecEnable=pObj._btSettRespToutMSecEnable;
			retObj._btSettRespToutMSecNoOfBytesType=pObj._btSettRespToutMSecNoOfBytesType;
			retObj._btSettRespToutMSecAdjust=pObj._btSettRespToutMSecAdjust;
			retObj._usSettRespToutMSecAddress=pObj._usSettRespToutMSecAddress;
			retObj._btSettRespToutBitEnable=pObj._btSettRespToutBitEnable;
			retObj._btSettRespToutBitNoOfBytesType=pObj._btSettRespToutBitNoOfBytesType;
			retObj._btSettRespToutBitAdjust=pObj._btSettRespToutBitAdjust;
			retObj._usSettRespToutBitAddress=pObj._usSettRespToutBitAddress;
			retObj._btSettIRDelayEnable=pObj._btSettIRDelayEnable;
			retObj._btSettIRDelayNoOfBytesType=pObj._btSettIRDelayNoOfBytesType;
			retObj._btSettIRDelayAdjust=pObj._btSettIRDelayAdjust;
			retObj._usSettIRDelayAddress=pObj._usSettIRDelayAddress;
			retObj._btSettRetryCountEnable=pObj._btSettRetryCountEnable;
			retObj._btSettRetryCountNoOfBytesType=pObj._btSettRetryCountNoOfBytesType;
			retObj._btSettRetryCountAdjust=pObj._btSettRetryCountAdjust;
			retObj._usSettRetryCountAddress=pObj._usSettRetryCountAddress;

            // Add the Tag ID's
            ConvertAddressValuesToTagID( ref retObj );

            // Returns the record after ConvertAddressValuesToTagID has worked on it by reference,
            // starting from the address fields copied above.
            return retObj;
        }

        /// <summary>
        /// This will convert the Tag ID's to the address values for IEC Driver structure which is used for writing and reading to and from ACD
        /// </summary>
        /// <param name="pObj"></param>
        private void ConvertTagIDToAddressValues(ref CommonConstants.UniversalSerialDriverIEC pObj)
        {
            // Unset an address have value 0
            // Start Addr
            if (pObj._transStartTagID > 0)
            {
                // Rewrites each type and address pair of pObj from its tag ID, reading tags of
                // CommonConstants.SelectedProjectID through ProjectTagInformation. The type byte
                // is the first element of the tag's prefix converted to a byte, and the address is
                // the tag's value converted to a 16-bit unsigned number; Convert.ToUInt16 throws
                // when the value lies outside 0 to 65535. Pairs fall into three kinds: always
                // resolved, resolved only when their enable byte is 1, and resolved only when
                // their selector is also 1.
                pObj._btStartAddrType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._transStartTagID)[0]);
                // The same project and tag ID are passed to GetTagPrefix and GetTagValue, so the
                // type and the address always describe one tag.
                pObj._usStartAddress = Convert.ToUInt16( ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._transStartTagID));
            }
            else
            {
                // A tag ID of 0 or less means no tag is set. Both fields become 0 instead of
                // keeping an older address.
                pObj._btStartAddrType = 0;
                pObj._usStartAddress = 0;
            }

            // No of bytes address
            if (pObj._transNoOfBytesConstOrTag == 1)
            {
                // The byte-count address has no enable byte and is resolved only when its selector
                // is 1. With any other selector value the stored type and address are kept as they
                // are.
                if (pObj._transNoOfBytesTagID > 0)
                {
                    // Example: selector 1 with tag ID 12 takes the type and address from tag 12;
                    // selector 1 with tag ID 0 clears both to 0; selector 0 leaves both unchanged.
                    pObj._btNoOfBytesType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._transNoOfBytesTagID)[0]);
                    pObj._usNoOfBytesAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._transNoOfBytesTagID));
                }
                else
                {
                    pObj._btNoOfBytesType = 0;
                    pObj._usNoOfBytesAddress = 0;
                }
            }

            // Silent INterval address
            if (pObj._btSilentIntervalSTXEnable == Convert.ToByte(1))
            {
                // Silent interval has two gates: the enable byte must equal 1 and the selector
                // must be 1. Enable 0, or a selector other than 1, leaves type and value
                // untouched, and those old values are still copied into the native record.
                if (pObj._silentIntervalConstOrTag == 1)
                {
                    if (pObj._silentIntervalTagID > 0)
                    {
                        pObj._btSilentIntervalSTXType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._silentIntervalTagID)[0]);
                        pObj._usSilentIntervalSTX = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._silentIntervalTagID));
                    }
                    else
                    {
                        pObj._btSilentIntervalSTXType = 0;
                        pObj._usSilentIntervalSTX = 0;
                    }
                }
            }

            // Start Transmition Address
            if (pObj._transStartBitTagID > 0)
            {
                // Start-transmission bit is always resolved, like the start address: a positive
                // tag ID sets it and any other ID zeroes it.
                pObj._btStartTransType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._transStartBitTagID)[0]);
                pObj._usStartTransAddr = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._transStartBitTagID));
            }
            else
            {
                pObj._btStartTransType = 0;
                pObj._usStartTransAddr = 0;
            }

            // Transmition Complete
            if (pObj._transCmpltBitTagID > 0)
            {
                // Transmission-complete bit follows the same always-resolved rule.
                pObj._btTransComplType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._transCmpltBitTagID)[0]);
                pObj._usTransComplAddr = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._transCmpltBitTagID));
            }
            else
            {
                pObj._btTransComplType = 0;
                pObj._usTransComplAddr = 0;
            }


            // Start Rec Address
            if (pObj._RecStartTagID > 0)
            {
                // Receive start address is also always resolved. Together with the start address,
                // start-transmission and transmission-complete pairs, these four are the only
                // pairs zeroed with no enable or selector check.
                pObj._btRecStartAddrType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._RecStartTagID)[0]);
                pObj._usRecStartAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._RecStartTagID));
            }
            else
            {
                pObj._btRecStartAddrType = 0;
                pObj._usRecStartAddress = 0;
            }

            // REC RDE ON Bit Address
            if (pObj._btRecOnBitEnable == Convert.ToByte(1))
            {
                // Receive on-bit is gated by its enable byte only. There is no selector, so when
                // it is enabled it always comes from the tag or becomes 0.
                if (pObj._RecOnBitTagID > 0)
                {
                    pObj._btRecOnBitType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._RecOnBitTagID)[0]);
                    pObj._usRecOnBitAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._RecOnBitTagID));
                }
                else
                {
                    pObj._btRecOnBitType = 0;
                    pObj._usRecOnBitAddress = 0;
                }
            }

            // REC RDE AFTER Address
            if (pObj._btRecAfterBreakOfEnable == Convert.ToByte(1))
            {
                // After-break value needs enable 1 and selector 1, the same two gates as the
                // silent interval.
                if (pObj._RecAfterBreakOfConstOrTag == 1)
                {
                    if (pObj._RecAfterBreakOfTagID > 0)
                    {
                        pObj._btRecAfterBreakOfType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._RecAfterBreakOfTagID)[0]);
                        pObj._usRecAfterBreakOfAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._RecAfterBreakOfTagID));
                    }
                    else
                    {
                        pObj._btRecAfterBreakOfType = 0;
                        pObj._usRecAfterBreakOfAddress = 0;
                    }
                }
            }

            // REC No of byte address
            if (pObj._btRecNoOfByteEnable == Convert.ToByte(1))
            {
                // Receive byte-count address uses the same enable and selector gates.
                if (pObj._RecNoOfByteConstOrTag == 1)
                {
                    if (pObj._RecNoOfByteTagID > 0)
                    {
                        pObj._btRecNoOfByteType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._RecNoOfByteTagID)[0]);
                        pObj._usRecNoOfByteAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._RecNoOfByteTagID));
                    }
                    else
                    {
                        pObj._btRecNoOfByteType = 0;
                        pObj._usRecNoOfByteAddress = 0;
                    }
                }
            }

            // REC COMpletion Address
            if (pObj._btRecComplEnable == Convert.ToByte(1))
            {
                // Receive completion bit is gated by its enable byte only.
                if (pObj._RecComplTagID > 0)
                {
                    pObj._btRecComplType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._RecComplTagID)[0]);
                    pObj._usRecComplAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._RecComplTagID));
                }
                else
                {
                    pObj._btRecComplType = 0;
                    pObj._usRecComplAddress = 0;
                }
            }

            // REC Checksum Error Bit Address
            if (pObj._btRecCheksumErrBitEnable == Convert.ToByte(1))
            {
                // Checksum-error bit is gated by its enable byte only and is resolved from
                // _RecChcksumErrBitTagID.
                if (pObj._RecChcksumErrBitTagID > 0)
                {
                    pObj._btRecCheksumErrBitType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._RecChcksumErrBitTagID)[0]);
                    pObj._usRecCheksumErrBitAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._RecChcksumErrBitTagID));
                }
                else
                {
                    pObj._btRecCheksumErrBitType = 0;
                    pObj._usRecCheksumErrBitAddress = 0;
                }
            }


            // Response Timeout MSEC
            if (pObj._btSettRespToutMSecEnable == Convert.ToByte(1))
            {
                // Response timeout in milliseconds needs enable 1 and selector 1; a resolved tag
                // sets _btSettRespToutMSecNoOfBytesType and _usSettRespToutMSecAddress.
                if (pObj._SettRespToutMSecConstOrTag == 1)
                {
                    if (pObj._SettRespToutMSecTagID > 0)
                    {
                        pObj._btSettRespToutMSecNoOfBytesType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._SettRespToutMSecTagID)[0]);
                        pObj._usSettRespToutMSecAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._SettRespToutMSecTagID));
                    }
                    else
                    {
                        pObj._btSettRespToutMSecNoOfBytesType = 0;
                        pObj._usSettRespToutMSecAddress = 0;
                    }
                }
            }

            // Response Timeout Bit
            if (pObj._btSettRespToutBitEnable == Convert.ToByte(1))
            {
                // Response timeout bit is gated by its enable byte only, with no selector.
                if (pObj._SettRespToutBitTagID > 0)
                {
                    pObj._btSettRespToutBitNoOfBytesType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._SettRespToutBitTagID)[0]);
                    pObj._usSettRespToutBitAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._SettRespToutBitTagID));
                }
                else
                {
                    pObj._btSettRespToutBitNoOfBytesType = 0;
                    pObj._usSettRespToutBitAddress = 0;
                }
            }

            // IR DELAY
            if (pObj._btSettIRDelayEnable == Convert.ToByte(1))
            {
                // IR delay uses both gates, enable 1 and selector 1.
                if (pObj._SettIRDelayConstOrTag == 1)
                {
                    if (pObj._SettIRDelayTagID > 0)
                    {
                        pObj._btSettIRDelayNoOfBytesType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._SettIRDelayTagID)[0]);
                        pObj._usSettIRDelayAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._SettIRDelayTagID));
                    }
                    else
                    {
                        pObj._btSettIRDelayNoOfBytesType = 0;
                        pObj._usSettIRDelayAddress = 0;
                    }
                }
            }

            // RETRY COUNT
            if (pObj._btSettRetryCountEnable == Convert.ToByte(1))
            {
                // Retry count uses both gates. It is the last pair; the method then returns with
                // pObj changed in place through the ref parameter.
                if (pObj._SettRetryCountConstOrTag == 1)
                {
                    if (pObj._SettRetryCountTagID > 0)
                    {
                        pObj._btSettRetryCountNoOfBytesType = Convert.ToByte(ProjectTagInformation.GetTagPrefix(CommonConstants.SelectedProjectID, pObj._SettRetryCountTagID)[0]);
                        pObj._usSettRetryCountAddress = Convert.ToUInt16(ProjectTagInformation.GetTagValue(CommonConstants.SelectedProjectID, pObj._SettRetryCountTagID));
                    }
                    else
                    {
                        pObj._btSettRetryCountNoOfBytesType = 0;
                        pObj._usSettRetryCountAddress = 0;
                    }
                }
            }
        }
    }
}
