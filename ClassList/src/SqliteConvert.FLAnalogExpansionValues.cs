/*
 * Looks up the configured value behind one word address of an expansion module and returns it as a
 * double. The module kind comes from btExpCode on the shared _objExpSettingInfo object. The method
 * only reads that object, so it must already describe the module being queried before the call.
 * Each code, or group of codes, has its own map from address to value. An address is MW followed
 * by a two-digit prefix from 01 to 16 and a two-digit offset, and only the offset picks the value,
 * so MW0305 and MW1205 give the same result. A value comes either from the ConfigValue column of a
 * row in the passed input or output DataRow arrays, picked by a channel index in
 * _objExpSettingInfo, or straight from a field of _objExpSettingInfo, and anything unmatched
 * yields 0.
 */
using ExpansionConfiguration;

using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

using System.Management;
using System.Net.NetworkInformation;
using System.Resources;
using System.Reflection;
using System.Net.Sockets;


namespace ClassList
{
    public partial class SqliteConvert
    {

        #region Indicator: RS06

            /// <summary>
            /// Gets its result in two steps: first btExpCode picks a group, then the address picks
            /// a single value inside that group. That value is converted with Convert.ToUInt16 or
            /// Convert.ToUInt32 and widened to double, which holds every 16- and 32-bit unsigned
            /// integer exactly. Matching uses exact, case-sensitive string equality. So lowercase
            /// or padded addresses, a null address, and prefixes outside 01 to 16 such as MW1700
            /// match nothing and return 0 without throwing. Each array is indexed only in the
            /// branches that read it, so a null array fails only when such a branch is taken.
            /// </summary>
            private double GetQTExpansionConfigVaueFL_AnalogOnly(int SlotNo, DataRow[] drAnalogInput, DataRow[] drAnalogOutput, string _TagAddr)
            {
                // Starts at 0, so an address that no branch of the chosen group handles, or a
                // btExpCode not listed below, returns 0 rather than throwing. A caller cannot tell
                // this 0 from a stored value of zero.
                double _Value = 0;
                // The address map here is the same as in the 0x18 and 0x1A group further down.
                // Offsets 00 to 03 read four input rows, offsets 04 and 05 read two output rows,
                // and offsets 06 to 09 return the four usNormalistnFactrInput fields. The branches
                // are tested in source order, but no offset appears twice within the group, so
                // reordering them would not change any result.
                if (_objExpSettingInfo.btExpCode == 0x17 || _objExpSettingInfo.btExpCode == 0x1B || _objExpSettingInfo.btExpCode == 0xE3 || _objExpSettingInfo.btExpCode == 0xE0) // 4 RTD Input (PT100 / PT1000) + 2 Analog Output
                {
                    // Each list holds sixteen spellings of one offset, one per prefix from 01 to
                    // 16. Supporting another prefix means adding it to every list in every group,
                    // because nothing parses the address into its digits.
                    if (_TagAddr == "MW0100" || _TagAddr == "MW0200" || _TagAddr == "MW0300" || _TagAddr == "MW0400" ||
                        _TagAddr == "MW0500" || _TagAddr == "MW0600" || _TagAddr == "MW0700" || _TagAddr == "MW0800" ||
                        _TagAddr == "MW0900" || _TagAddr == "MW1000" || _TagAddr == "MW1100" || _TagAddr == "MW1200" ||
                        _TagAddr == "MW1300" || _TagAddr == "MW1400" || _TagAddr == "MW1500" || _TagAddr == "MW1600")
                    {
                        // usAnalogInputCH1 is used directly as an array position, not as a channel
                        // number to search for. With usAnalogInputCH1 = 2, this reads
                        // drAnalogInput[2]["ConfigValue"]. A position at or past the array length
                        // throws IndexOutOfRangeException. A DBNull cell makes Convert.ToUInt16
                        // throw InvalidCastException, a non-numeric string throws FormatException,
                        // and a number outside 0 to 65535 throws OverflowException.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0101" || _TagAddr == "MW0201" || _TagAddr == "MW0301" || _TagAddr == "MW0401" ||
                        _TagAddr == "MW0501" || _TagAddr == "MW0601" || _TagAddr == "MW0701" || _TagAddr == "MW0801" ||
                        _TagAddr == "MW0901" || _TagAddr == "MW1001" || _TagAddr == "MW1101" || _TagAddr == "MW1201" ||
                        _TagAddr == "MW1301" || _TagAddr == "MW1401" || _TagAddr == "MW1501" || _TagAddr == "MW1601")
                    {
                        // Offset 01 reads the row at position usAnalogInputCH2. The prefix plays
                        // no part, so MW0101 and MW1601 both land here and return the same value.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH2]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0102" || _TagAddr == "MW0202" || _TagAddr == "MW0302" || _TagAddr == "MW0402" ||
                        _TagAddr == "MW0502" || _TagAddr == "MW0602" || _TagAddr == "MW0702" || _TagAddr == "MW0802" ||
                        _TagAddr == "MW0902" || _TagAddr == "MW1002" || _TagAddr == "MW1102" || _TagAddr == "MW1202" ||
                        _TagAddr == "MW1302" || _TagAddr == "MW1402" || _TagAddr == "MW1502" || _TagAddr == "MW1602")
                    {
                        // Offset 02 reads the row at position usAnalogInputCH3, with the same
                        // exceptions as offset 00 when the position or the cell is bad.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH3]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0103" || _TagAddr == "MW0203" || _TagAddr == "MW0303" || _TagAddr == "MW0403" ||
                        _TagAddr == "MW0503" || _TagAddr == "MW0603" || _TagAddr == "MW0703" || _TagAddr == "MW0803" ||
                        _TagAddr == "MW0903" || _TagAddr == "MW1003" || _TagAddr == "MW1103" || _TagAddr == "MW1203" ||
                        _TagAddr == "MW1303" || _TagAddr == "MW1403" || _TagAddr == "MW1503" || _TagAddr == "MW1603")
                    {
                        // Offset 03 reads the row at position usAnalogInputCH4 and is the last
                        // input channel this group maps.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH4]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0106" || _TagAddr == "MW0206" || _TagAddr == "MW0306" || _TagAddr == "MW0406" ||
                        _TagAddr == "MW0506" || _TagAddr == "MW0606" || _TagAddr == "MW0706" || _TagAddr == "MW0806" ||
                        _TagAddr == "MW0906" || _TagAddr == "MW1006" || _TagAddr == "MW1106" || _TagAddr == "MW1206" ||
                        _TagAddr == "MW1306" || _TagAddr == "MW1406" || _TagAddr == "MW1506" || _TagAddr == "MW1606")
                    {
                        // The first factor sits at offset 06, not 04, because offsets 04 and 05
                        // belong to the output rows matched further down. The field is returned
                        // after Convert.ToUInt16 alone, with no DataRow lookup, so neither array
                        // is touched for offsets 06 to 09.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH1);
                    }   
                    else if (_TagAddr == "MW0107" || _TagAddr == "MW0207" || _TagAddr == "MW0307" || _TagAddr == "MW0407" ||
                        _TagAddr == "MW0507" || _TagAddr == "MW0607" || _TagAddr == "MW0707" || _TagAddr == "MW0807" ||
                        _TagAddr == "MW0907" || _TagAddr == "MW1007" || _TagAddr == "MW1107" || _TagAddr == "MW1207" ||
                        _TagAddr == "MW1307" || _TagAddr == "MW1407" || _TagAddr == "MW1507" || _TagAddr == "MW1607")
                    {
                        // Offset 07 returns usNormalistnFactrInputCH2. The factors follow the
                        // channel order, so offset 06 plus n gives the factor of input channel n +
                        // 1.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH2);
                    }
                    else if (_TagAddr == "MW0108" || _TagAddr == "MW0208" || _TagAddr == "MW0308" || _TagAddr == "MW0408" ||
                        _TagAddr == "MW0508" || _TagAddr == "MW0608" || _TagAddr == "MW0708" || _TagAddr == "MW0808" ||
                        _TagAddr == "MW0908" || _TagAddr == "MW1008" || _TagAddr == "MW1108" || _TagAddr == "MW1208" ||
                        _TagAddr == "MW1308" || _TagAddr == "MW1408" || _TagAddr == "MW1508" || _TagAddr == "MW1608")
                    {
                        // Offset 08 returns usNormalistnFactrInputCH3. A value above 65535 makes
                        // Convert.ToUInt16 throw OverflowException.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH3);
                    }
                    else if (_TagAddr == "MW0109" || _TagAddr == "MW0209" || _TagAddr == "MW0309" || _TagAddr == "MW0409" ||
                        _TagAddr == "MW0509" || _TagAddr == "MW0609" || _TagAddr == "MW0709" || _TagAddr == "MW0809" ||
                        _TagAddr == "MW0909" || _TagAddr == "MW1009" || _TagAddr == "MW1109" || _TagAddr == "MW1209" ||
                        _TagAddr == "MW1309" || _TagAddr == "MW1409" || _TagAddr == "MW1509" || _TagAddr == "MW1609")
                    {
                        // Offset 09 is the highest offset this group maps, so MW0110 and above
                        // fall through every branch and return 0.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH4);
                    }
                    else if (_TagAddr == "MW0104" || _TagAddr == "MW0204" || _TagAddr == "MW0304" || _TagAddr == "MW0404" ||
                        _TagAddr == "MW0504" || _TagAddr == "MW0604" || _TagAddr == "MW0704" || _TagAddr == "MW0804" ||
                        _TagAddr == "MW0904" || _TagAddr == "MW1004" || _TagAddr == "MW1104" || _TagAddr == "MW1204" ||
                        _TagAddr == "MW1304" || _TagAddr == "MW1404" || _TagAddr == "MW1504" || _TagAddr == "MW1604")
                    {
                        // Offsets 04 and 05 are tested after 06 to 09 but still map to the first
                        // two output rows. usAnalogOutputCH1 is a position in drAnalogOutput, used
                        // the same way the input channel fields are used as positions in
                        // drAnalogInput.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0105" || _TagAddr == "MW0205" || _TagAddr == "MW0305" || _TagAddr == "MW0405" ||
                        _TagAddr == "MW0505" || _TagAddr == "MW0605" || _TagAddr == "MW0705" || _TagAddr == "MW0805" ||
                        _TagAddr == "MW0905" || _TagAddr == "MW1005" || _TagAddr == "MW1105" || _TagAddr == "MW1205" ||
                        _TagAddr == "MW1305" || _TagAddr == "MW1405" || _TagAddr == "MW1505" || _TagAddr == "MW1605")
                    {
                        // Offset 05 reads the row at position usAnalogOutputCH2. A null
                        // drAnalogOutput throws only when offset 04 or 05 is asked for.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH2]["ConfigValue"]);
                    }

                    // Returns from inside the group, so no later code check can override the
                    // result. Example: with btExpCode 0x17 and MW0410, offset 10 matches no branch
                    // and the initial 0 comes back.
                    return _Value;
                }
                else if (_objExpSettingInfo.btExpCode == 0x09 || _objExpSettingInfo.btExpCode == 0xD1)
                {
                    // This map is output only. Offsets 00 to 03 read the ConfigValue of four
                    // output rows, and drAnalogInput is never read for these two codes. Offsets 04
                    // and above return 0, and no usNormalistnFactr field is read here.
                    if (_TagAddr == "MW0100" || _TagAddr == "MW0200" || _TagAddr == "MW0300" || _TagAddr == "MW0400" ||
                        _TagAddr == "MW0500" || _TagAddr == "MW0600" || _TagAddr == "MW0700" || _TagAddr == "MW0800" ||
                        _TagAddr == "MW0900" || _TagAddr == "MW1000" || _TagAddr == "MW1100" || _TagAddr == "MW1200" ||
                        _TagAddr == "MW1300" || _TagAddr == "MW1400" || _TagAddr == "MW1500" || _TagAddr == "MW1600")
                    {
                        // Offset 00 reads the row at position usAnalogOutputCH1. Here that is the
                        // first output channel, whereas in the groups with inputs offset 00 is the
                        // first input.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0101" || _TagAddr == "MW0201" || _TagAddr == "MW0301" || _TagAddr == "MW0401" ||
                        _TagAddr == "MW0501" || _TagAddr == "MW0601" || _TagAddr == "MW0701" || _TagAddr == "MW0801" ||
                        _TagAddr == "MW0901" || _TagAddr == "MW1001" || _TagAddr == "MW1101" || _TagAddr == "MW1201" ||
                        _TagAddr == "MW1301" || _TagAddr == "MW1401" || _TagAddr == "MW1501" || _TagAddr == "MW1601")
                    {
                        // Offset 01 reads the row at position usAnalogOutputCH2.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH2]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0102" || _TagAddr == "MW0202" || _TagAddr == "MW0302" || _TagAddr == "MW0402" ||
                        _TagAddr == "MW0502" || _TagAddr == "MW0602" || _TagAddr == "MW0702" || _TagAddr == "MW0802" ||
                        _TagAddr == "MW0902" || _TagAddr == "MW1002" || _TagAddr == "MW1102" || _TagAddr == "MW1202" ||
                        _TagAddr == "MW1302" || _TagAddr == "MW1402" || _TagAddr == "MW1502" || _TagAddr == "MW1602")
                    {
                        // usAnalogOutputCH3 is read only for codes 0x09 and 0xD1. No other group
                        // maps a third output channel.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH3]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0103" || _TagAddr == "MW0203" || _TagAddr == "MW0303" || _TagAddr == "MW0403" ||
                        _TagAddr == "MW0503" || _TagAddr == "MW0603" || _TagAddr == "MW0703" || _TagAddr == "MW0803" ||
                        _TagAddr == "MW0903" || _TagAddr == "MW1003" || _TagAddr == "MW1103" || _TagAddr == "MW1203" ||
                        _TagAddr == "MW1303" || _TagAddr == "MW1403" || _TagAddr == "MW1503" || _TagAddr == "MW1603")
                    {
                        // usAnalogOutputCH4 is read only for codes 0x09 and 0xD1. No other group
                        // maps a fourth output channel.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH4]["ConfigValue"]);
                    }
                    
                    // Any address other than offsets 00 to 03 reaches here with _Value still 0.
                    return _Value;
                }
                else if (_objExpSettingInfo.btExpCode == 0x11 || _objExpSettingInfo.btExpCode == 0x12 || _objExpSettingInfo.btExpCode == 0xD9) // 4 Analog Input + 0 Analog Output
                {
                    // The offsets are packed differently from the first group. With no output
                    // rows, the factors start right after the four inputs, at offset 04, and end
                    // at 07. Example: MW0705 returns usNormalistnFactrInputCH2 here, while under
                    // code 0x17 the same address reads
                    // drAnalogOutput[usAnalogOutputCH2]["ConfigValue"].
                    if (_TagAddr == "MW0100" || _TagAddr == "MW0200" || _TagAddr == "MW0300" || _TagAddr == "MW0400" ||
                        _TagAddr == "MW0500" || _TagAddr == "MW0600" || _TagAddr == "MW0700" || _TagAddr == "MW0800" ||
                        _TagAddr == "MW0900" || _TagAddr == "MW1000" || _TagAddr == "MW1100" || _TagAddr == "MW1200" ||
                        _TagAddr == "MW1300" || _TagAddr == "MW1400" || _TagAddr == "MW1500" || _TagAddr == "MW1600")
                    {
                        // Offset 00 reads the row at position usAnalogInputCH1. drAnalogOutput is
                        // never read in this group.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0101" || _TagAddr == "MW0201" || _TagAddr == "MW0301" || _TagAddr == "MW0401" ||
                        _TagAddr == "MW0501" || _TagAddr == "MW0601" || _TagAddr == "MW0701" || _TagAddr == "MW0801" ||
                        _TagAddr == "MW0901" || _TagAddr == "MW1001" || _TagAddr == "MW1101" || _TagAddr == "MW1201" ||
                        _TagAddr == "MW1301" || _TagAddr == "MW1401" || _TagAddr == "MW1501" || _TagAddr == "MW1601")
                    {
                        // Offset 01 reads the row at position usAnalogInputCH2.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH2]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0102" || _TagAddr == "MW0202" || _TagAddr == "MW0302" || _TagAddr == "MW0402" ||
                        _TagAddr == "MW0502" || _TagAddr == "MW0602" || _TagAddr == "MW0702" || _TagAddr == "MW0802" ||
                        _TagAddr == "MW0902" || _TagAddr == "MW1002" || _TagAddr == "MW1102" || _TagAddr == "MW1202" ||
                        _TagAddr == "MW1302" || _TagAddr == "MW1402" || _TagAddr == "MW1502" || _TagAddr == "MW1602")
                    {
                        // Offset 02 reads the row at position usAnalogInputCH3.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH3]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0103" || _TagAddr == "MW0203" || _TagAddr == "MW0303" || _TagAddr == "MW0403" ||
                        _TagAddr == "MW0503" || _TagAddr == "MW0603" || _TagAddr == "MW0703" || _TagAddr == "MW0803" ||
                        _TagAddr == "MW0903" || _TagAddr == "MW1003" || _TagAddr == "MW1103" || _TagAddr == "MW1203" ||
                        _TagAddr == "MW1303" || _TagAddr == "MW1403" || _TagAddr == "MW1503" || _TagAddr == "MW1603")
                    {
                        // Offset 03 reads the row at position usAnalogInputCH4, the last of the
                        // four DataRow lookups in this group.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH4]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0104" || _TagAddr == "MW0204" || _TagAddr == "MW0304" || _TagAddr == "MW0404" ||
                        _TagAddr == "MW0504" || _TagAddr == "MW0604" || _TagAddr == "MW0704" || _TagAddr == "MW0804" ||
                        _TagAddr == "MW0904" || _TagAddr == "MW1004" || _TagAddr == "MW1104" || _TagAddr == "MW1204" ||
                        _TagAddr == "MW1304" || _TagAddr == "MW1404" || _TagAddr == "MW1504" || _TagAddr == "MW1604")
                    {
                        // Offset 04 returns the factor of input channel 1. The same field sits at
                        // offset 06 in the 0x17 and 0x18 groups and at 08 in the 0x20 group.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH1);
                    }
                    else if (_TagAddr == "MW0105" || _TagAddr == "MW0205" || _TagAddr == "MW0305" || _TagAddr == "MW0405" ||
                        _TagAddr == "MW0505" || _TagAddr == "MW0605" || _TagAddr == "MW0705" || _TagAddr == "MW0805" ||
                        _TagAddr == "MW0905" || _TagAddr == "MW1005" || _TagAddr == "MW1105" || _TagAddr == "MW1205" ||
                        _TagAddr == "MW1305" || _TagAddr == "MW1405" || _TagAddr == "MW1505" || _TagAddr == "MW1605")
                    {
                        // Offset 05 returns usNormalistnFactrInputCH2, which follows the rule that
                        // offset 04 plus n gives the factor of channel n + 1.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH2);
                    }
                    else if (_TagAddr == "MW0106" || _TagAddr == "MW0206" || _TagAddr == "MW0306" || _TagAddr == "MW0406" ||
                        _TagAddr == "MW0506" || _TagAddr == "MW0606" || _TagAddr == "MW0706" || _TagAddr == "MW0806" ||
                        _TagAddr == "MW0906" || _TagAddr == "MW1006" || _TagAddr == "MW1106" || _TagAddr == "MW1206" ||
                        _TagAddr == "MW1306" || _TagAddr == "MW1406" || _TagAddr == "MW1506" || _TagAddr == "MW1606")
                    {
                        // Offset 06 returns usNormalistnFactrInputCH3.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH3);
                    }
                    else if (_TagAddr == "MW0107" || _TagAddr == "MW0207" || _TagAddr == "MW0307" || _TagAddr == "MW0407" ||
                        _TagAddr == "MW0507" || _TagAddr == "MW0607" || _TagAddr == "MW0707" || _TagAddr == "MW0807" ||
                        _TagAddr == "MW0907" || _TagAddr == "MW1007" || _TagAddr == "MW1107" || _TagAddr == "MW1207" ||
                        _TagAddr == "MW1307" || _TagAddr == "MW1407" || _TagAddr == "MW1507" || _TagAddr == "MW1607")
                    {
                        // Offset 07 returns usNormalistnFactrInputCH4. Offsets 08 and above match
                        // nothing in this group.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH4);
                    }

                    // An unmatched offset returns 0 here, for example MW0308 with btExpCode 0x11.
                    return _Value;
                }
                else if (_objExpSettingInfo.btExpCode == 0x15) // 2 Analog Output
                {
                    // Only offsets 00 and 01 are mapped, and both go to output rows. Every other
                    // offset returns 0, and drAnalogInput is never read.
                    if (_TagAddr == "MW0100" || _TagAddr == "MW0200" || _TagAddr == "MW0300" || _TagAddr == "MW0400" ||
                        _TagAddr == "MW0500" || _TagAddr == "MW0600" || _TagAddr == "MW0700" || _TagAddr == "MW0800" ||
                        _TagAddr == "MW0900" || _TagAddr == "MW1000" || _TagAddr == "MW1100" || _TagAddr == "MW1200" ||
                        _TagAddr == "MW1300" || _TagAddr == "MW1400" || _TagAddr == "MW1500" || _TagAddr == "MW1600")
                    {
                        // Offset 00 reads the row at position usAnalogOutputCH1, with the same
                        // exceptions as the other DataRow lookups for a bad position or cell.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0101" || _TagAddr == "MW0201" || _TagAddr == "MW0301" || _TagAddr == "MW0401" ||
                        _TagAddr == "MW0501" || _TagAddr == "MW0601" || _TagAddr == "MW0701" || _TagAddr == "MW0801" ||
                        _TagAddr == "MW0901" || _TagAddr == "MW1001" || _TagAddr == "MW1101" || _TagAddr == "MW1201" ||
                        _TagAddr == "MW1301" || _TagAddr == "MW1401" || _TagAddr == "MW1501" || _TagAddr == "MW1601")
                    {
                        // Offset 01 reads the row at position usAnalogOutputCH2.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH2]["ConfigValue"]);
                    }
                    

                    // Reached with 0 for any offset from 02 upward.
                    return _Value;
                }
                else if (_objExpSettingInfo.btExpCode == 0x18 || _objExpSettingInfo.btExpCode == 0x1A) // 4 TC Input + 2 Analog Output
                {
                    // This group repeats the address map of the first group line for line. The two
                    // copies are separate code, so a change to one does not reach the other.
                    if (_TagAddr == "MW0100" || _TagAddr == "MW0200" || _TagAddr == "MW0300" || _TagAddr == "MW0400" ||
                        _TagAddr == "MW0500" || _TagAddr == "MW0600" || _TagAddr == "MW0700" || _TagAddr == "MW0800" ||
                        _TagAddr == "MW0900" || _TagAddr == "MW1000" || _TagAddr == "MW1100" || _TagAddr == "MW1200" ||
                        _TagAddr == "MW1300" || _TagAddr == "MW1400" || _TagAddr == "MW1500" || _TagAddr == "MW1600")
                    {
                        // Offset 00 reads the row at position usAnalogInputCH1.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0101" || _TagAddr == "MW0201" || _TagAddr == "MW0301" || _TagAddr == "MW0401" ||
                        _TagAddr == "MW0501" || _TagAddr == "MW0601" || _TagAddr == "MW0701" || _TagAddr == "MW0801" ||
                        _TagAddr == "MW0901" || _TagAddr == "MW1001" || _TagAddr == "MW1101" || _TagAddr == "MW1201" ||
                        _TagAddr == "MW1301" || _TagAddr == "MW1401" || _TagAddr == "MW1501" || _TagAddr == "MW1601")
                    {
                        // Offset 01 reads the row at position usAnalogInputCH2.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH2]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0102" || _TagAddr == "MW0202" || _TagAddr == "MW0302" || _TagAddr == "MW0402" ||
                        _TagAddr == "MW0502" || _TagAddr == "MW0602" || _TagAddr == "MW0702" || _TagAddr == "MW0802" ||
                        _TagAddr == "MW0902" || _TagAddr == "MW1002" || _TagAddr == "MW1102" || _TagAddr == "MW1202" ||
                        _TagAddr == "MW1302" || _TagAddr == "MW1402" || _TagAddr == "MW1502" || _TagAddr == "MW1602")
                    {
                        // Offset 02 reads the row at position usAnalogInputCH3.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH3]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0103" || _TagAddr == "MW0203" || _TagAddr == "MW0303" || _TagAddr == "MW0403" ||
                        _TagAddr == "MW0503" || _TagAddr == "MW0603" || _TagAddr == "MW0703" || _TagAddr == "MW0803" ||
                        _TagAddr == "MW0903" || _TagAddr == "MW1003" || _TagAddr == "MW1103" || _TagAddr == "MW1203" ||
                        _TagAddr == "MW1303" || _TagAddr == "MW1403" || _TagAddr == "MW1503" || _TagAddr == "MW1603")
                    {
                        // Offset 03 reads the row at position usAnalogInputCH4.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH4]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0106" || _TagAddr == "MW0206" || _TagAddr == "MW0306" || _TagAddr == "MW0406" ||
                        _TagAddr == "MW0506" || _TagAddr == "MW0606" || _TagAddr == "MW0706" || _TagAddr == "MW0806" ||
                        _TagAddr == "MW0906" || _TagAddr == "MW1006" || _TagAddr == "MW1106" || _TagAddr == "MW1206" ||
                        _TagAddr == "MW1306" || _TagAddr == "MW1406" || _TagAddr == "MW1506" || _TagAddr == "MW1606")
                    {
                        // As in the first group, the factors start at offset 06 because offsets 04
                        // and 05 hold the output rows.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH1);
                    }
                    else if (_TagAddr == "MW0107" || _TagAddr == "MW0207" || _TagAddr == "MW0307" || _TagAddr == "MW0407" ||
                        _TagAddr == "MW0507" || _TagAddr == "MW0607" || _TagAddr == "MW0707" || _TagAddr == "MW0807" ||
                        _TagAddr == "MW0907" || _TagAddr == "MW1007" || _TagAddr == "MW1107" || _TagAddr == "MW1207" ||
                        _TagAddr == "MW1307" || _TagAddr == "MW1407" || _TagAddr == "MW1507" || _TagAddr == "MW1607")
                    {
                        // Offset 07 returns usNormalistnFactrInputCH2.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH2);
                    }
                    else if (_TagAddr == "MW0108" || _TagAddr == "MW0208" || _TagAddr == "MW0308" || _TagAddr == "MW0408" ||
                        _TagAddr == "MW0508" || _TagAddr == "MW0608" || _TagAddr == "MW0708" || _TagAddr == "MW0808" ||
                        _TagAddr == "MW0908" || _TagAddr == "MW1008" || _TagAddr == "MW1108" || _TagAddr == "MW1208" ||
                        _TagAddr == "MW1308" || _TagAddr == "MW1408" || _TagAddr == "MW1508" || _TagAddr == "MW1608")
                    {
                        // Offset 08 returns usNormalistnFactrInputCH3.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH3);
                    }
                    else if (_TagAddr == "MW0109" || _TagAddr == "MW0209" || _TagAddr == "MW0309" || _TagAddr == "MW0409" ||
                        _TagAddr == "MW0509" || _TagAddr == "MW0609" || _TagAddr == "MW0709" || _TagAddr == "MW0809" ||
                        _TagAddr == "MW0909" || _TagAddr == "MW1009" || _TagAddr == "MW1109" || _TagAddr == "MW1209" ||
                        _TagAddr == "MW1309" || _TagAddr == "MW1409" || _TagAddr == "MW1509" || _TagAddr == "MW1609")
                    {
                        // Offset 09 returns usNormalistnFactrInputCH4 and is the highest offset
                        // mapped in this group.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH4);
                    }
                    else if (_TagAddr == "MW0104" || _TagAddr == "MW0204" || _TagAddr == "MW0304" || _TagAddr == "MW0404" ||
                        _TagAddr == "MW0504" || _TagAddr == "MW0604" || _TagAddr == "MW0704" || _TagAddr == "MW0804" ||
                        _TagAddr == "MW0904" || _TagAddr == "MW1004" || _TagAddr == "MW1104" || _TagAddr == "MW1204" ||
                        _TagAddr == "MW1304" || _TagAddr == "MW1404" || _TagAddr == "MW1504" || _TagAddr == "MW1604")
                    {
                        // Offset 04 reads the row at position usAnalogOutputCH1.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0105" || _TagAddr == "MW0205" || _TagAddr == "MW0305" || _TagAddr == "MW0405" ||
                        _TagAddr == "MW0505" || _TagAddr == "MW0605" || _TagAddr == "MW0705" || _TagAddr == "MW0805" ||
                        _TagAddr == "MW0905" || _TagAddr == "MW1005" || _TagAddr == "MW1105" || _TagAddr == "MW1205" ||
                        _TagAddr == "MW1305" || _TagAddr == "MW1405" || _TagAddr == "MW1505" || _TagAddr == "MW1605")
                    {
                        // Offset 05 reads the row at position usAnalogOutputCH2.
                        _Value = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH2]["ConfigValue"]);
                    }

                    // An unmatched offset such as 10 returns 0.
                    return _Value;
                }
                else if (_objExpSettingInfo.btExpCode == 0x20) // 8 Analog Input + 0 Analog Output
                {
                    // Eight inputs fill offsets 00 to 07, and their eight factors follow at
                    // offsets 08 to 15. Only the last two digits count as the offset, so MW0115 is
                    // offset 15 under prefix 01 and returns usNormalistnFactrInputCH8.
                    // drAnalogOutput is never read in this group.
                    if (_TagAddr == "MW0100" || _TagAddr == "MW0200" || _TagAddr == "MW0300" || _TagAddr == "MW0400" ||
                        _TagAddr == "MW0500" || _TagAddr == "MW0600" || _TagAddr == "MW0700" || _TagAddr == "MW0800" ||
                        _TagAddr == "MW0900" || _TagAddr == "MW1000" || _TagAddr == "MW1100" || _TagAddr == "MW1200" ||
                        _TagAddr == "MW1300" || _TagAddr == "MW1400" || _TagAddr == "MW1500" || _TagAddr == "MW1600")
                    {
                        // Offset 00 reads the row at position usAnalogInputCH1.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH1]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0101" || _TagAddr == "MW0201" || _TagAddr == "MW0301" || _TagAddr == "MW0401" ||
                        _TagAddr == "MW0501" || _TagAddr == "MW0601" || _TagAddr == "MW0701" || _TagAddr == "MW0801" ||
                        _TagAddr == "MW0901" || _TagAddr == "MW1001" || _TagAddr == "MW1101" || _TagAddr == "MW1201" ||
                        _TagAddr == "MW1301" || _TagAddr == "MW1401" || _TagAddr == "MW1501" || _TagAddr == "MW1601")
                    {
                        // Offset 01 reads the row at position usAnalogInputCH2.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH2]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0102" || _TagAddr == "MW0202" || _TagAddr == "MW0302" || _TagAddr == "MW0402" ||
                        _TagAddr == "MW0502" || _TagAddr == "MW0602" || _TagAddr == "MW0702" || _TagAddr == "MW0802" ||
                        _TagAddr == "MW0902" || _TagAddr == "MW1002" || _TagAddr == "MW1102" || _TagAddr == "MW1202" ||
                        _TagAddr == "MW1302" || _TagAddr == "MW1402" || _TagAddr == "MW1502" || _TagAddr == "MW1602")
                    {
                        // Offset 02 reads the row at position usAnalogInputCH3.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH3]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0103" || _TagAddr == "MW0203" || _TagAddr == "MW0303" || _TagAddr == "MW0403" ||
                        _TagAddr == "MW0503" || _TagAddr == "MW0603" || _TagAddr == "MW0703" || _TagAddr == "MW0803" ||
                        _TagAddr == "MW0903" || _TagAddr == "MW1003" || _TagAddr == "MW1103" || _TagAddr == "MW1203" ||
                        _TagAddr == "MW1303" || _TagAddr == "MW1403" || _TagAddr == "MW1503" || _TagAddr == "MW1603")
                    {
                        // Offset 03 reads the row at position usAnalogInputCH4.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH4]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0104" || _TagAddr == "MW0204" || _TagAddr == "MW0304" || _TagAddr == "MW0404" ||
                        _TagAddr == "MW0504" || _TagAddr == "MW0604" || _TagAddr == "MW0704" || _TagAddr == "MW0804" ||
                        _TagAddr == "MW0904" || _TagAddr == "MW1004" || _TagAddr == "MW1104" || _TagAddr == "MW1204" ||
                        _TagAddr == "MW1304" || _TagAddr == "MW1404" || _TagAddr == "MW1504" || _TagAddr == "MW1604")
                    {
                        // usAnalogInputCH5 to usAnalogInputCH8 are read only under code 0x20.
                        // drAnalogInput therefore needs rows at those four positions only for this
                        // code.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH5]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0105" || _TagAddr == "MW0205" || _TagAddr == "MW0305" || _TagAddr == "MW0405" ||
                        _TagAddr == "MW0505" || _TagAddr == "MW0605" || _TagAddr == "MW0705" || _TagAddr == "MW0805" ||
                        _TagAddr == "MW0905" || _TagAddr == "MW1005" || _TagAddr == "MW1105" || _TagAddr == "MW1205" ||
                        _TagAddr == "MW1305" || _TagAddr == "MW1405" || _TagAddr == "MW1505" || _TagAddr == "MW1605")
                    {
                        // Offset 05 reads the row at position usAnalogInputCH6.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH6]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0106" || _TagAddr == "MW0206" || _TagAddr == "MW0306" || _TagAddr == "MW0406" ||
                        _TagAddr == "MW0506" || _TagAddr == "MW0606" || _TagAddr == "MW0706" || _TagAddr == "MW0806" ||
                        _TagAddr == "MW0906" || _TagAddr == "MW1006" || _TagAddr == "MW1106" || _TagAddr == "MW1206" ||
                        _TagAddr == "MW1306" || _TagAddr == "MW1406" || _TagAddr == "MW1506" || _TagAddr == "MW1606")
                    {
                        // Offset 06 reads the row at position usAnalogInputCH7.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH7]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0107" || _TagAddr == "MW0207" || _TagAddr == "MW0307" || _TagAddr == "MW0407" ||
                        _TagAddr == "MW0507" || _TagAddr == "MW0607" || _TagAddr == "MW0707" || _TagAddr == "MW0807" ||
                        _TagAddr == "MW0907" || _TagAddr == "MW1007" || _TagAddr == "MW1107" || _TagAddr == "MW1207" ||
                        _TagAddr == "MW1307" || _TagAddr == "MW1407" || _TagAddr == "MW1507" || _TagAddr == "MW1607")
                    {
                        // Offset 07 reads the row at position usAnalogInputCH8, the last of the
                        // eight DataRow lookups.
                        _Value = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH8]["ConfigValue"]);
                    }
                    else if (_TagAddr == "MW0108" || _TagAddr == "MW0208" || _TagAddr == "MW0308" || _TagAddr == "MW0408" ||
                        _TagAddr == "MW0508" || _TagAddr == "MW0608" || _TagAddr == "MW0708" || _TagAddr == "MW0808" ||
                        _TagAddr == "MW0908" || _TagAddr == "MW1008" || _TagAddr == "MW1108" || _TagAddr == "MW1208" ||
                        _TagAddr == "MW1308" || _TagAddr == "MW1408" || _TagAddr == "MW1508" || _TagAddr == "MW1608")
                    {
                        // The factors start at offset 08, straight after the eight inputs. Offset
                        // 08 plus n gives the factor of channel n + 1.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH1);
                    }
                    else if (_TagAddr == "MW0109" || _TagAddr == "MW0209" || _TagAddr == "MW0309" || _TagAddr == "MW0409" ||
                        _TagAddr == "MW0509" || _TagAddr == "MW0609" || _TagAddr == "MW0709" || _TagAddr == "MW0809" ||
                        _TagAddr == "MW0909" || _TagAddr == "MW1009" || _TagAddr == "MW1109" || _TagAddr == "MW1209" ||
                        _TagAddr == "MW1309" || _TagAddr == "MW1409" || _TagAddr == "MW1509" || _TagAddr == "MW1609")
                    {
                        // Offset 09 returns usNormalistnFactrInputCH2.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH2);
                    }
                    else if (_TagAddr == "MW0110" || _TagAddr == "MW0210" || _TagAddr == "MW0310" || _TagAddr == "MW0410" ||
                        _TagAddr == "MW0510" || _TagAddr == "MW0610" || _TagAddr == "MW0710" || _TagAddr == "MW0810" ||
                        _TagAddr == "MW0910" || _TagAddr == "MW1010" || _TagAddr == "MW1110" || _TagAddr == "MW1210" ||
                        _TagAddr == "MW1310" || _TagAddr == "MW1410" || _TagAddr == "MW1510" || _TagAddr == "MW1610")
                    {
                        // Offset 10 returns usNormalistnFactrInputCH3.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH3);
                    }
                    else if (_TagAddr == "MW0111" || _TagAddr == "MW0211" || _TagAddr == "MW0311" || _TagAddr == "MW0411" ||
                        _TagAddr == "MW0511" || _TagAddr == "MW0611" || _TagAddr == "MW0711" || _TagAddr == "MW0811" ||
                        _TagAddr == "MW0911" || _TagAddr == "MW1011" || _TagAddr == "MW1111" || _TagAddr == "MW1211" ||
                        _TagAddr == "MW1311" || _TagAddr == "MW1411" || _TagAddr == "MW1511" || _TagAddr == "MW1611")
                    {
                        // Offset 11 returns usNormalistnFactrInputCH4.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH4);
                    }
                    else if (_TagAddr == "MW0112" || _TagAddr == "MW0212" || _TagAddr == "MW0312" || _TagAddr == "MW0412" ||
                        _TagAddr == "MW0512" || _TagAddr == "MW0612" || _TagAddr == "MW0712" || _TagAddr == "MW0812" ||
                        _TagAddr == "MW0912" || _TagAddr == "MW1012" || _TagAddr == "MW1112" || _TagAddr == "MW1212" ||
                        _TagAddr == "MW1312" || _TagAddr == "MW1412" || _TagAddr == "MW1512" || _TagAddr == "MW1612")
                    {
                        // usNormalistnFactrInputCH5 to usNormalistnFactrInputCH8 are read only
                        // under code 0x20.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH5);
                    }
                    else if (_TagAddr == "MW0113" || _TagAddr == "MW0213" || _TagAddr == "MW0313" || _TagAddr == "MW0413" ||
                        _TagAddr == "MW0513" || _TagAddr == "MW0613" || _TagAddr == "MW0713" || _TagAddr == "MW0813" ||
                        _TagAddr == "MW0913" || _TagAddr == "MW1013" || _TagAddr == "MW1113" || _TagAddr == "MW1213" ||
                        _TagAddr == "MW1313" || _TagAddr == "MW1413" || _TagAddr == "MW1513" || _TagAddr == "MW1613")
                    {
                        // Offset 13 returns usNormalistnFactrInputCH6.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH6);
                    }
                    else if (_TagAddr == "MW0114" || _TagAddr == "MW0214" || _TagAddr == "MW0314" || _TagAddr == "MW0414" ||
                        _TagAddr == "MW0514" || _TagAddr == "MW0614" || _TagAddr == "MW0714" || _TagAddr == "MW0814" ||
                        _TagAddr == "MW0914" || _TagAddr == "MW1014" || _TagAddr == "MW1114" || _TagAddr == "MW1214" ||
                        _TagAddr == "MW1314" || _TagAddr == "MW1414" || _TagAddr == "MW1514" || _TagAddr == "MW1614")
                    {
                        // Offset 14 returns usNormalistnFactrInputCH7.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH7);
                    }
                    else if (_TagAddr == "MW0115" || _TagAddr == "MW0215" || _TagAddr == "MW0315" || _TagAddr == "MW0415" ||
                        _TagAddr == "MW0515" || _TagAddr == "MW0615" || _TagAddr == "MW0715" || _TagAddr == "MW0815" ||
                        _TagAddr == "MW0915" || _TagAddr == "MW1015" || _TagAddr == "MW1115" || _TagAddr == "MW1215" ||
                        _TagAddr == "MW1315" || _TagAddr == "MW1415" || _TagAddr == "MW1515" || _TagAddr == "MW1615")
                    {
                        // Offset 15 is the highest offset in this group. MW0116 and above return
                        // 0.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH8);
                    }
                    // Returns the matched value, or 0 for an offset this group does not map.
                    return _Value;
                }
                else if (_objExpSettingInfo.btExpCode == 0x19) // Scale Module with explansion code: 0x19
                {
                    // Two scale channels share one address block. Channel 1 uses offsets 00, 01,
                    // 02, 04, 06, 07, 16, 18 and 20, and channel 2 uses 08, 09, 10, 12, 14, 15,
                    // 17, 19 and 22. No DataRow is read here, so every value comes from
                    // _objExpSettingInfo and both arrays go untouched. Offsets 03, 05, 11, 13, 21
                    // and 23 have no branch and return 0.
                    if (_TagAddr == "MW0100" || _TagAddr == "MW0200" || _TagAddr == "MW0300" || _TagAddr == "MW0400" ||
                        _TagAddr == "MW0500" || _TagAddr == "MW0600" || _TagAddr == "MW0700" || _TagAddr == "MW0800" ||
                        _TagAddr == "MW0900" || _TagAddr == "MW1000" || _TagAddr == "MW1100" || _TagAddr == "MW1200" ||
                        _TagAddr == "MW1300" || _TagAddr == "MW1400" || _TagAddr == "MW1500" || _TagAddr == "MW1600")
                    {
                        // The input range of channel 1 comes from the settings field, not from a
                        // row in drAnalogInput as the input values of the other groups do.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usAnalogInputRangeCH1);
                    }
                    else if (_TagAddr == "MW0101" || _TagAddr == "MW0201" || _TagAddr == "MW0301" || _TagAddr == "MW0401" ||
                        _TagAddr == "MW0501" || _TagAddr == "MW0601" || _TagAddr == "MW0701" || _TagAddr == "MW0801" ||
                        _TagAddr == "MW0901" || _TagAddr == "MW1001" || _TagAddr == "MW1101" || _TagAddr == "MW1201" ||
                        _TagAddr == "MW1301" || _TagAddr == "MW1401" || _TagAddr == "MW1501" || _TagAddr == "MW1601")
                    {
                        // Offset 01 returns usGrossNetCH1 after Convert.ToUInt16.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usGrossNetCH1);
                    }
                    else if (_TagAddr == "MW0102" || _TagAddr == "MW0202" || _TagAddr == "MW0302" || _TagAddr == "MW0402" ||
                        _TagAddr == "MW0502" || _TagAddr == "MW0602" || _TagAddr == "MW0702" || _TagAddr == "MW0802" ||
                        _TagAddr == "MW0902" || _TagAddr == "MW1002" || _TagAddr == "MW1102" || _TagAddr == "MW1202" ||
                        _TagAddr == "MW1302" || _TagAddr == "MW1402" || _TagAddr == "MW1502" || _TagAddr == "MW1602")
                    {
                        // Convert.ToUInt32 lets set points up to 4294967295 through. Offset 03 has
                        // no branch and returns 0, so the next mapped value starts at offset 04.
                        _Value = Convert.ToUInt32(_objExpSettingInfo.uiSetPointCH1);
                    }
                    else if (_TagAddr == "MW0104" || _TagAddr == "MW0204" || _TagAddr == "MW0304" || _TagAddr == "MW0404" ||
                        _TagAddr == "MW0504" || _TagAddr == "MW0604" || _TagAddr == "MW0704" || _TagAddr == "MW0804" ||
                        _TagAddr == "MW0904" || _TagAddr == "MW1004" || _TagAddr == "MW1104" || _TagAddr == "MW1204" ||
                        _TagAddr == "MW1304" || _TagAddr == "MW1404" || _TagAddr == "MW1504" || _TagAddr == "MW1604")
                    {
                        // uiTareWeightCH1 also goes through Convert.ToUInt32. Offset 05 has no
                        // branch of its own, so MW0105 returns 0 under this code.
                        _Value = Convert.ToUInt32(_objExpSettingInfo.uiTareWeightCH1);
                    }
                    else if (_TagAddr == "MW0106" || _TagAddr == "MW0206" || _TagAddr == "MW0306" || _TagAddr == "MW0406" ||
                        _TagAddr == "MW0506" || _TagAddr == "MW0606" || _TagAddr == "MW0706" || _TagAddr == "MW0806" ||
                        _TagAddr == "MW0906" || _TagAddr == "MW1006" || _TagAddr == "MW1106" || _TagAddr == "MW1206" ||
                        _TagAddr == "MW1306" || _TagAddr == "MW1406" || _TagAddr == "MW1506" || _TagAddr == "MW1606")
                    {
                        // Offset 06 returns usWeightConversionMethodCH1.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usWeightConversionMethodCH1);
                    }
                    else if (_TagAddr == "MW0107" || _TagAddr == "MW0207" || _TagAddr == "MW0307" || _TagAddr == "MW0407" ||
                        _TagAddr == "MW0507" || _TagAddr == "MW0607" || _TagAddr == "MW0707" || _TagAddr == "MW0807" ||
                        _TagAddr == "MW0907" || _TagAddr == "MW1007" || _TagAddr == "MW1107" || _TagAddr == "MW1207" ||
                        _TagAddr == "MW1307" || _TagAddr == "MW1407" || _TagAddr == "MW1507" || _TagAddr == "MW1607")
                    {
                        // Offset 07 is channel 1's last offset before channel 2's block begins at
                        // offset 08.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usOutputOperatingModeCH1);
                    }
                    else if (_TagAddr == "MW0116" || _TagAddr == "MW0216" || _TagAddr == "MW0316" || _TagAddr == "MW0416" ||
                        _TagAddr == "MW0516" || _TagAddr == "MW0616" || _TagAddr == "MW0716" || _TagAddr == "MW0816" ||
                        _TagAddr == "MW0916" || _TagAddr == "MW1016" || _TagAddr == "MW1116" || _TagAddr == "MW1216" ||
                        _TagAddr == "MW1316" || _TagAddr == "MW1416" || _TagAddr == "MW1516" || _TagAddr == "MW1616")
                    {
                        // uiCountAverageCH1 goes through Convert.ToUInt16, so a value above 65535
                        // throws OverflowException instead of being widened.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.uiCountAverageCH1);
                    }
                    else if (_TagAddr == "MW0118" || _TagAddr == "MW0218" || _TagAddr == "MW0318" || _TagAddr == "MW0418" ||
                        _TagAddr == "MW0518" || _TagAddr == "MW0618" || _TagAddr == "MW0718" || _TagAddr == "MW0818" ||
                        _TagAddr == "MW0918" || _TagAddr == "MW1018" || _TagAddr == "MW1118" || _TagAddr == "MW1218" ||
                        _TagAddr == "MW1318" || _TagAddr == "MW1418" || _TagAddr == "MW1518" || _TagAddr == "MW1618")
                    {
                        // Offset 18 returns uiMovingAverageCH1. It is also converted with
                        // Convert.ToUInt16, so it is limited to 0 to 65535.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.uiMovingAverageCH1);
                    }
                    else if (_TagAddr == "MW0120" || _TagAddr == "MW0220" || _TagAddr == "MW0320" || _TagAddr == "MW0420" ||
                         _TagAddr == "MW0520" || _TagAddr == "MW0620" || _TagAddr == "MW0720" || _TagAddr == "MW0820" ||
                         _TagAddr == "MW0920" || _TagAddr == "MW1020" || _TagAddr == "MW1120" || _TagAddr == "MW1220" ||
                         _TagAddr == "MW1320" || _TagAddr == "MW1420" || _TagAddr == "MW1520" || _TagAddr == "MW1620")
                    {
                        // Channel 1's maximum weight sits at offset 20 and channel 2's at offset
                        // 22. Offsets 21 and 23 therefore return 0.
                        _Value = Convert.ToUInt32(_objExpSettingInfo.uiMaxweightLoadCellCH1);
                    }
                    else if (_TagAddr == "MW0108" || _TagAddr == "MW0208" || _TagAddr == "MW0308" || _TagAddr == "MW0408" ||
                        _TagAddr == "MW0508" || _TagAddr == "MW0608" || _TagAddr == "MW0708" || _TagAddr == "MW0808" ||
                        _TagAddr == "MW0908" || _TagAddr == "MW1008" || _TagAddr == "MW1108" || _TagAddr == "MW1208" ||
                        _TagAddr == "MW1308" || _TagAddr == "MW1408" || _TagAddr == "MW1508" || _TagAddr == "MW1608")
                    {
                        // Channel 2 starts at offset 08 with the same field order as channel 1's
                        // block at offset 00: range, gross/net, set point, tare, conversion method
                        // and output mode.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usAnalogInputRangeCH2);
                    }
                    else if (_TagAddr == "MW0109" || _TagAddr == "MW0209" || _TagAddr == "MW0309" || _TagAddr == "MW0409" ||
                        _TagAddr == "MW0509" || _TagAddr == "MW0609" || _TagAddr == "MW0709" || _TagAddr == "MW0809" ||
                        _TagAddr == "MW0909" || _TagAddr == "MW1009" || _TagAddr == "MW1109" || _TagAddr == "MW1209" ||
                        _TagAddr == "MW1309" || _TagAddr == "MW1409" || _TagAddr == "MW1509" || _TagAddr == "MW1609")
                    {
                        // Offset 09 returns usGrossNetCH2.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usGrossNetCH2);
                    }
                    else if (_TagAddr == "MW0110" || _TagAddr == "MW0210" || _TagAddr == "MW0310" || _TagAddr == "MW0410" ||
                        _TagAddr == "MW0510" || _TagAddr == "MW0610" || _TagAddr == "MW0710" || _TagAddr == "MW0810" ||
                        _TagAddr == "MW0910" || _TagAddr == "MW1010" || _TagAddr == "MW1110" || _TagAddr == "MW1210" ||
                        _TagAddr == "MW1310" || _TagAddr == "MW1410" || _TagAddr == "MW1510" || _TagAddr == "MW1610")
                    {
                        // The channel 2 set point goes through Convert.ToUInt32. Offset 11 has no
                        // branch and returns 0.
                        _Value = Convert.ToUInt32(_objExpSettingInfo.uiSetPointCH2);
                    }
                    else if (_TagAddr == "MW0112" || _TagAddr == "MW0212" || _TagAddr == "MW0312" || _TagAddr == "MW0412" ||
                        _TagAddr == "MW0512" || _TagAddr == "MW0612" || _TagAddr == "MW0712" || _TagAddr == "MW0812" ||
                        _TagAddr == "MW0912" || _TagAddr == "MW1012" || _TagAddr == "MW1112" || _TagAddr == "MW1212" ||
                        _TagAddr == "MW1312" || _TagAddr == "MW1412" || _TagAddr == "MW1512" || _TagAddr == "MW1612")
                    {
                        // The channel 2 tare weight is at offset 12. Offset 13 has no branch and
                        // returns 0.
                        _Value = Convert.ToUInt32(_objExpSettingInfo.uiTareWeightCH2);
                    }
                    else if (_TagAddr == "MW0114" || _TagAddr == "MW0214" || _TagAddr == "MW0314" || _TagAddr == "MW0414" ||
                        _TagAddr == "MW0514" || _TagAddr == "MW0614" || _TagAddr == "MW0714" || _TagAddr == "MW0814" ||
                        _TagAddr == "MW0914" || _TagAddr == "MW1014" || _TagAddr == "MW1114" || _TagAddr == "MW1214" ||
                        _TagAddr == "MW1314" || _TagAddr == "MW1414" || _TagAddr == "MW1514" || _TagAddr == "MW1614")
                    {
                        // Offset 14 returns usWeightConversionMethodCH2.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usWeightConversionMethodCH2);
                    }
                    else if (_TagAddr == "MW0115" || _TagAddr == "MW0215" || _TagAddr == "MW0315" || _TagAddr == "MW0415" ||
                        _TagAddr == "MW0515" || _TagAddr == "MW0615" || _TagAddr == "MW0715" || _TagAddr == "MW0815" ||
                        _TagAddr == "MW0915" || _TagAddr == "MW1015" || _TagAddr == "MW1115" || _TagAddr == "MW1215" ||
                        _TagAddr == "MW1315" || _TagAddr == "MW1415" || _TagAddr == "MW1515" || _TagAddr == "MW1615")
                    {
                        // Offset 15 returns usOutputOperatingModeCH2.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.usOutputOperatingModeCH2);
                    }
                    else if (_TagAddr == "MW0117" || _TagAddr == "MW0217" || _TagAddr == "MW0317" || _TagAddr == "MW0417" ||
                        _TagAddr == "MW0517" || _TagAddr == "MW0617" || _TagAddr == "MW0717" || _TagAddr == "MW0817" ||
                        _TagAddr == "MW0917" || _TagAddr == "MW1017" || _TagAddr == "MW1117" || _TagAddr == "MW1217" ||
                        _TagAddr == "MW1317" || _TagAddr == "MW1417" || _TagAddr == "MW1517" || _TagAddr == "MW1617")
                    {
                        // The two channels' averages interleave: count averages sit at 16 and 17,
                        // and moving averages at 18 and 19. This value also goes through
                        // Convert.ToUInt16, so anything above 65535 throws OverflowException.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.uiCountAverageCH2);
                    }
                    else if (_TagAddr == "MW0119" || _TagAddr == "MW0219" || _TagAddr == "MW0319" || _TagAddr == "MW0419" ||
                        _TagAddr == "MW0519" || _TagAddr == "MW0619" || _TagAddr == "MW0719" || _TagAddr == "MW0819" ||
                        _TagAddr == "MW0919" || _TagAddr == "MW1019" || _TagAddr == "MW1119" || _TagAddr == "MW1219" ||
                        _TagAddr == "MW1319" || _TagAddr == "MW1419" || _TagAddr == "MW1519" || _TagAddr == "MW1619")
                    {
                        // Offset 19 returns uiMovingAverageCH2 after Convert.ToUInt16.
                        _Value = Convert.ToUInt16(_objExpSettingInfo.uiMovingAverageCH2);
                    }
                    else if (_TagAddr == "MW0122" || _TagAddr == "MW0222" || _TagAddr == "MW0322" || _TagAddr == "MW0422" ||
                        _TagAddr == "MW0522" || _TagAddr == "MW0622" || _TagAddr == "MW0722" || _TagAddr == "MW0822" ||
                        _TagAddr == "MW0922" || _TagAddr == "MW1022" || _TagAddr == "MW1122" || _TagAddr == "MW1222" ||
                        _TagAddr == "MW1322" || _TagAddr == "MW1422" || _TagAddr == "MW1522" || _TagAddr == "MW1622")
                    {
                        // uiMaxweightLoadCellCH2 goes through Convert.ToUInt32, like the other
                        // weight values of the scale module.
                        _Value = Convert.ToUInt32(_objExpSettingInfo.uiMaxweightLoadCellCH2);
                    }

                    // Any scale offset without a branch, such as MW0103 or MW0121, returns 0 here.
                    return _Value;
                }

                // Reached only when btExpCode matches none of the codes above. _Value is still 0
                // at this point, whatever address was passed.
                return _Value;
            }                                          
        #endregion
    }
}
