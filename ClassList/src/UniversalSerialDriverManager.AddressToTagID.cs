/*
 * Turns a serial driver record's configured device addresses into project tag IDs, and reports
 * whether a tag ID is referenced by any IEC-mode record. ConvertAddressValuesToTagID handles the
 * settings tab by tab: it zeroes that tab's tag IDs, then for each configured field builds a tag
 * name with ConstructTagAddressFromPrefixValue and looks it up with ProjectTagInformation.GetTagID
 * in CommonConstants.SelectedProjectID. SetSerialDriverTagIDs moves records from
 * _serialDriverMgrList into _serialDriverMgrListIEC when IEC ladder support is on. isTagUsed
 * searches only _serialDriverMgrListIEC.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ClassList
{
    public partial class UniversalSerialDriverManager
    {
        /// <summary>
        /// Writes the resolved tag IDs and const-or-tag flags back into pObj, which is passed by
        /// ref so the caller's variable sees them. A field whose address type byte is 0, or whose
        /// enable byte is not exactly 1, is left with tag ID 0.
        /// </summary>
        private void ConvertAddressValuesToTagID(ref CommonConstants.UniversalSerialDriverIEC pObj)
        {
            string TagName = "";

            //-- FIRST TAB OF SERIAL DRIVER --//
            pObj._transStartTagID = 0;
            // The IDs are zeroed before any lookup, so a field that is skipped below ends with 0
            // rather than an ID from an earlier conversion. The ConstOrTag flags are not reset, so
            // a skipped field keeps whatever flag it already had.
            pObj._transNoOfBytesTagID = 0;
            pObj._silentIntervalTagID = 0;
            pObj._transStartBitTagID = 0;
            pObj._transCmpltBitTagID = 0;

            // A type byte of 0 means no address is set; any other value is the prefix character of
            // the device address.
            if (pObj._btStartAddrType > 0)
            {
                TagName = ConstructTagAddressFromPrefixValue(pObj._btStartAddrType, pObj._usStartAddress);
                pObj._transStartTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
            }

            if (pObj._btNoOfBytesType > 0)
            {
                // The prefix 'K' marks a constant value: the flag becomes 0, nothing is looked up
                // and the tag ID stays 0. Any other prefix sets the flag to 1 and resolves the
                // address as a tag.
                if (pObj._btNoOfBytesType == Convert.ToByte('K'))
                {
                    pObj._transNoOfBytesConstOrTag = 0;
                }
                else
                {
                    pObj._transNoOfBytesConstOrTag = 1;
                    TagName = ConstructTagAddressFromPrefixValue(pObj._btNoOfBytesType, pObj._usNoOfBytesAddress);
                    pObj._transNoOfBytesTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                }
            }

            // Unlike the start address and count, the silent interval is considered only when its
            // enable byte equals 1.
            if (pObj._btSilentIntervalSTXEnable == Convert.ToByte(1))
            {
                if (pObj._btSilentIntervalSTXType > 0)
                {
                    if (pObj._btSilentIntervalSTXType == Convert.ToByte('K'))
                    {
                        pObj._silentIntervalConstOrTag = 0;
                    }
                    else
                    {
                        pObj._silentIntervalConstOrTag = 1;
                        TagName = ConstructTagAddressFromPrefixValue(pObj._btSilentIntervalSTXType, pObj._usSilentIntervalSTX);
                        pObj._silentIntervalTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                    }
                }
            }

            // The start and complete bits have no 'K' case, so any nonzero type is always resolved
            // as a tag.
            if (pObj._btStartTransType > 0)
            {
                TagName = ConstructTagAddressFromPrefixValue(pObj._btStartTransType, pObj._usStartTransAddr);
                pObj._transStartBitTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
            }

            if (pObj._btTransComplType > 0)
            {
                TagName = ConstructTagAddressFromPrefixValue(pObj._btTransComplType, pObj._usTransComplAddr);
                pObj._transCmpltBitTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
            }

            //-- SECOND TAB OF SERIAL DRIVER --//
            pObj._RecStartTagID = 0;
            // The receive tab follows the same pattern: zero every ID first, then resolve only
            // configured fields.
            pObj._RecOnBitTagID = 0;
            pObj._RecAfterBreakOfTagID = 0;
            pObj._RecNoOfByteTagID = 0;
            pObj._RecComplTagID = 0;
            pObj._RecChcksumErrBitTagID = 0;

            // The receive start address is the only receive field that does not depend on an
            // enable byte.
            if (pObj._btRecStartAddrType > 0)
            {
                TagName = ConstructTagAddressFromPrefixValue(pObj._btRecStartAddrType, pObj._usRecStartAddress);
                pObj._RecStartTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
            }
            if (pObj._btRecOnBitEnable == Convert.ToByte(1))
            {
                if (pObj._btRecOnBitType > 0)
                {
                    TagName = ConstructTagAddressFromPrefixValue(pObj._btRecOnBitType, pObj._usRecOnBitAddress);
                    pObj._RecOnBitTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                }
            }
            // Break-of and byte-count fields may be constants ('K'), while the on, complete and
            // checksum-error bits are always tags.
            if (pObj._btRecAfterBreakOfEnable == Convert.ToByte(1))
            {
                if (pObj._btRecAfterBreakOfType > 0)
                {
                    if (pObj._btRecAfterBreakOfType == Convert.ToByte('K'))
                    {
                        pObj._RecAfterBreakOfConstOrTag = 0;
                    }
                    else
                    {
                        pObj._RecAfterBreakOfConstOrTag = 1;
                        TagName = ConstructTagAddressFromPrefixValue(pObj._btRecAfterBreakOfType, pObj._usRecAfterBreakOfAddress);
                        pObj._RecAfterBreakOfTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                    }
                }
            }
            if (pObj._btRecNoOfByteEnable == Convert.ToByte(1))
            {
                if (pObj._btRecNoOfByteType > 0)
                {
                    if (pObj._btRecNoOfByteType == Convert.ToByte('K'))
                    {
                        pObj._RecNoOfByteConstOrTag = 0;
                    }
                    else
                    {
                        pObj._RecNoOfByteConstOrTag = 1;
                        TagName = ConstructTagAddressFromPrefixValue(pObj._btRecNoOfByteType, pObj._usRecNoOfByteAddress);
                        pObj._RecNoOfByteTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                    }
                }
            }
            if (pObj._btRecComplEnable == Convert.ToByte(1))
            {
                if (pObj._btRecComplType > 0)
                {
                    TagName = ConstructTagAddressFromPrefixValue(pObj._btRecComplType, pObj._usRecComplAddress);
                    pObj._RecComplTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                }
            }

            if (pObj._btRecCheksumErrBitEnable == Convert.ToByte(1))
            {
                if (pObj._btRecCheksumErrBitType > 0)
                {
                    TagName = ConstructTagAddressFromPrefixValue(pObj._btRecCheksumErrBitType, pObj._usRecCheksumErrBitAddress);
                    pObj._RecChcksumErrBitTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                }
            }

            //-- THIRD TAB OF SERIAL DRIVER --//
            pObj._SettRespToutMSecTagID = 0;
            // The settings tab is reset the same way before its four enable-gated lookups.
            pObj._SettRespToutBitTagID = 0;
            pObj._SettIRDelayTagID = 0;
            pObj._SettRetryCountTagID = 0;

            // These two enable checks read pObj, so whether these fields are resolved depends on
            // the record being converted.
            if (pObj._btSettRespToutMSecEnable == Convert.ToByte(1))
            {
                if (pObj._btSettRespToutMSecNoOfBytesType > 0)
                {
                    if (pObj._btSettRespToutMSecNoOfBytesType == Convert.ToByte('K'))
                    {
                        pObj._SettRespToutMSecConstOrTag = 0;
                    }
                    else
                    {
                        pObj._SettRespToutMSecConstOrTag = 1;
                        TagName = ConstructTagAddressFromPrefixValue(pObj._btSettRespToutMSecNoOfBytesType, pObj._usSettRespToutMSecAddress);
                        pObj._SettRespToutMSecTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                    }
                }
            }

            // The response timeout bit has no 'K' branch, so any nonzero type is looked up as a
            // tag.
            if (pObj._btSettRespToutBitEnable == Convert.ToByte(1))
            {
                if (pObj._btSettRespToutBitNoOfBytesType > 0)
                {
                    TagName = ConstructTagAddressFromPrefixValue(pObj._btSettRespToutBitNoOfBytesType, pObj._usSettRespToutBitAddress);
                    pObj._SettRespToutBitTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                }
            }

            // IR delay and retry count repeat the constant-or-tag split used for the response
            // timeout in milliseconds.
            if (pObj._btSettIRDelayEnable == Convert.ToByte(1))
            {
                if (pObj._btSettIRDelayNoOfBytesType > 0)
                {
                    if (pObj._btSettIRDelayNoOfBytesType == Convert.ToByte('K'))
                    {
                        pObj._SettIRDelayConstOrTag = 0;
                    }
                    else
                    {
                        pObj._SettIRDelayConstOrTag = 1;
                        TagName = ConstructTagAddressFromPrefixValue(pObj._btSettIRDelayNoOfBytesType, pObj._usSettIRDelayAddress);
                        pObj._SettIRDelayTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                    }
                }
            }
            if (pObj._btSettRetryCountEnable == Convert.ToByte(1))
            {
                if (pObj._btSettRetryCountNoOfBytesType > 0)
                {
                    if (pObj._btSettRetryCountNoOfBytesType == Convert.ToByte('K'))
                    {
                        pObj._SettRetryCountConstOrTag = 0;
                    }
                    else
                    {
                        pObj._SettRetryCountConstOrTag = 1;
                        TagName = ConstructTagAddressFromPrefixValue(pObj._btSettRetryCountNoOfBytesType, pObj._usSettRetryCountAddress);
                        pObj._SettRetryCountTagID = ProjectTagInformation.GetTagID(CommonConstants.SelectedProjectID, TagName);
                    }
                }
            }

        }

        /// <summary>
        /// Builds a tag name from the prefix byte read as a character, followed by the decimal
        /// value, with zeros in between until the name is 6 characters long. For example, prefix
        /// 'D' and value 25 give "D00025", and value 12345 gives "D12345" with no padding.
        /// </summary>
        private string ConstructTagAddressFromPrefixValue(byte pPrfx, ushort pVal)
        {
            int iToken = 6;
            String TagName = System.Convert.ToString((char)pPrfx);

            // The loop starts at the prefix length plus the digit count. For 'D' and 25 that is 1
            // + 2 = 3, so three zeros are added. A ushort has at most 5 digits, so with a
            // one-character prefix the name always comes out exactly 6 characters long.
            for (int i = TagName.Length + (pVal.ToString().Length); i < iToken; i++)
            {
                TagName = TagName + "0";
            }
            TagName = TagName + pVal.ToString();
            return TagName;
        }

        /// <summary>
        /// Returns true as soon as pTagID equals any of the 15 tag ID fields of any record in
        /// _serialDriverMgrListIEC. It returns false when IEC ladder support is off or the list is
        /// empty. Unresolved fields hold 0, so passing 0 returns true for any record that has an
        /// unresolved field.
        /// </summary>
        public Boolean isTagUsed(int pTagID)
        {
            if (CommonConstants.g_Support_IEC_Ladder == true)
            {
                for (int k = 0; k < _serialDriverMgrListIEC.Count; k++)
                {
                    CommonConstants.UniversalSerialDriverIEC obj = _serialDriverMgrListIEC[k];
                    // Transmit-tab IDs.
                    if (pTagID == obj._transStartTagID ||
                        pTagID == obj._transStartBitTagID ||
                        pTagID == obj._transNoOfBytesTagID ||
                        pTagID == obj._transCmpltBitTagID ||
                        pTagID == obj._silentIntervalTagID)
                    {
                        return true;
                    }
                    // Receive-tab IDs.
                    if (pTagID == obj._RecStartTagID ||
                        pTagID == obj._RecOnBitTagID ||
                        pTagID == obj._RecAfterBreakOfTagID ||
                        pTagID == obj._RecNoOfByteTagID ||
                        pTagID == obj._RecComplTagID ||
                        pTagID == obj._RecChcksumErrBitTagID)
                    {
                        return true;
                    }
                    // Settings-tab IDs.
                    if (pTagID == obj._SettRespToutMSecTagID ||
                        pTagID == obj._SettIRDelayTagID ||
                        pTagID == obj._SettRetryCountTagID ||
                        pTagID == obj._SettRespToutBitTagID
                        )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// When IEC ladder support is on, converts each native record with ConvertNativeTOIECObject
        /// and appends the result to _serialDriverMgrListIEC. Entries already in the IEC list are
        /// kept.
        /// </summary>
        public void SetSerialDriverTagIDs()
        {
            if (CommonConstants.g_Support_IEC_Ladder == true)
            {
                // Records are appended in the same order as the native list.
                for (int i = 0; i < _serialDriverMgrList.Count; i++)
                {
                    objSerialDriverIEC = new CommonConstants.UniversalSerialDriverIEC();
                    objSerialDriverIEC = ConvertNativeTOIECObject(_serialDriverMgrList[i]);
                    _serialDriverMgrListIEC.Add(objSerialDriverIEC);
                }
                // Clearing the native list after the copy means a later call finds nothing to
                // append, so the IEC list does not get the same records twice. With IEC support
                // off, neither list is changed.
                _serialDriverMgrList.Clear();
            }
        }
    }
}
