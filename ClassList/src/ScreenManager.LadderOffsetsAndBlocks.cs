/*
 * Turns ladder operand address strings into byte offsets and bit numbers within a RAM map, and
 * lays out per-module RAM offsets for expansion I/O and configuration registers. It also passes
 * queries, edits, printing, optimization and file reading and writing to the ladder screens in the
 * shared _scrManagerScreens list. Ladder screens are picked out everywhere by converting
 * ScreenType to a byte, shifting it right by six and comparing the result to 2. GetOffset adds the
 * per-module offsets that GetRAMOffset_Expansion writes, so those offsets need computing first.
 * GetOffset also leaves its chosen area base in the m_Starting_Addr field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace ClassList
{
    public partial class ScreenManager
    {
        #region Functions...
            /// <summary>
            /// Calculations only for Prizm Basic
            /// </summary>
            public int GetOffset(String strAddr, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation, ref int bitnumber)
            {
                int ramAddr = 0, IOSlot=0, wordAddr=0;
                String str1 = "";
                String str2 = "";

                // get register address
                String strAdr = strAddr;

                // extract the alphabetic type prefix
                String strType = String.Empty;
                // A bare I, J or K is taken whole as the index prefix. Any other string has its
                // leading run of capital letters and dots collected as the prefix, and collection
                // stops at the first other character.
                if (strAddr == "I" || strAddr == "J" || strAddr == "K")
                    strType = strAddr;
                else
                for (int i = 0; i <= strAddr.Length; i++)
                {
                    if (strAddr[i] >= 'A' && strAddr[i] <= 'Z' || strAddr[i] == '.')
                        strType = strType.Insert(i, strAddr[i] + String.Empty);
                    else
                        break;
                }

                // str1 holds the prefix and str2 the rest. For example, "D10" gives "D" and "10".
                str1 = strType;
                str2 = strAddr.Remove(0, strType.Length);

                // Stores the base address of the prefix's memory area in the m_Starting_Addr
                // field. A prefix that matches no case leaves the field at whatever an earlier
                // call set.
                switch (strType)
                {
                    //Prizm Basic Process Field RAM Mapping
                    case "B":
                    // B and RW_Prefix share one base address. The branches below treat B as a bit
                    // device and RW_Prefix as a word register.
                    case RW_Prefix:
                        m_Starting_Addr = B_InternalCoil_Start_Addr;
                        break;
                    case "X":
                    case XW_Prefix:
                        m_Starting_Addr = X_PhysicalInput_Start_Addr;
                        break;
                    case "Y":
                    case YW_Prefix:
                        m_Starting_Addr = Y_PhysicalOutput_Start_Addr;
                        break;
                    // S and SW_Prefix map to different areas: S is addressed by bit below and
                    // SW_Prefix by word.
                    case "S":
                        m_Starting_Addr = S_SystemDevice_Start_Addr;
                        break;
                    case SW_Prefix:
                        m_Starting_Addr = S_SystemRegister_Start_Addr;
                        break;
                    case "M":
                    case MW_Prefix:
                        m_Starting_Addr = M_ConfigRegister_Start_Addr;
                        break;
                    // C and T take register bases while CDevice_Prefix and TDevice_Prefix take
                    // separate device bases. Below, the device forms are addressed as bits and the
                    // plain letters as words.
                    case "C":
                        m_Starting_Addr = C_CounterRegister_Start_Addr;
                        break;
                    case CDevice_Prefix:
                        m_Starting_Addr = C_CounterDevice_Start_Addr;
                        break;
                    case "T":
                        m_Starting_Addr = T_TimerRegister_Start_Addr;
                        break;
                    case TDevice_Prefix:
                        m_Starting_Addr = T_TimerDevice_Start_Addr;
                        break;
                    case "D":
                        m_Starting_Addr = D_DataRegister_Start_Addr;
                        break;
                    //PrizmBasic new Addition i,j,k are indexes
                    case "I":
                        m_Starting_Addr = I_Index_Start_Addr;
                        break;
                    case "J":
                        m_Starting_Addr = J_Index_Start_Addr;
                        break;
                    case "K":
                        m_Starting_Addr = K_Index_Start_Addr;
                        break;
                    case "R":
                        m_Starting_Addr = R_Retentive_Start_Addr;
                        break;
                }

                // strAdd keeps the unexpanded remainder, because the I/O branches below read the
                // slot or bit digits from it.
                String strAdd = str2;
                // For X, Y, M and their word forms, the remainder is reduced to its two-digit
                // module number, so wordaddr below is the module. For example, remainder "01037"
                // becomes "1".
                if (str1 == "X" || str1 == "Y" || str1 == "M")
                    str2 = GetBitAddress_Expansion(str2);
                else if (str1 == XW_Prefix || str1 == YW_Prefix || str1 == MW_Prefix)
                    str2 = GetRegisterAddress_Expansion(str2);

                
                // An empty remainder, as for a bare "I", parses as 0. Text that is not a number
                // makes Int32.Parse throw.
                int wordaddr = str2 == String.Empty ? 0 : Int32.Parse(str2);
                IOSlot = 0;
                int bitaddr, byteaddr, offset;
                bitaddr = 0; byteaddr = 0; offset = 0;
                byte[] int2byte = new byte[2];
                // bitnumber is cleared here for every call, so only the bit-device, X, Y and M
                // paths can return it non-zero.
                bitnumber = 0;
                wordAddr = 0;
                int adr = 0;
                CommonConstants.PlcModuleInfo objModuleInfo = new CommonConstants.PlcModuleInfo();
                // This path covers plain memory areas: every non-empty prefix except the six
                // expansion I/O ones.
                if (str1 != String.Empty && str1 != XW_Prefix && str1 != "X" && str1 != YW_Prefix && str1 != "Y" && str1 != MW_Prefix && str1 != "M")
                {
                    if (str1 != TDevice_Prefix && str1 != CDevice_Prefix && str1 != "B" && str1 != "S")
                    {
                        // Word registers take two bytes each, so D10 gives m_Starting_Addr + 20.
                        offset = m_Starting_Addr + wordaddr * 2;
                    }
                    else
                    {
                        // Bit devices pack 16 bits into each two-byte word. B37 gives word 2 and
                        // bit 5, so the offset is m_Starting_Addr + 4 and bitnumber is 5.
                        byteaddr = (wordaddr / 16);
                        bitaddr = (wordaddr % 16);
                        offset = m_Starting_Addr + (byteaddr * 2);
                        bitnumber = bitaddr;
                    }
                    wordAddr = offset;
                }
                else if (str1 == XW_Prefix)
                {
                    // Characters 3 and 4 of the remainder are the register slot within the module,
                    // so the remainder needs at least four characters.
                    strAdd = strAdd[2].ToString() + strAdd[3].ToString();
                    IOSlot = System.Convert.ToInt32(strAdd);
                    // Module 0 uses the header's XW offset. For example, remainder "0003" gives
                    // m_Starting_Addr + header XW offset + 6.
                    if (wordaddr == 0)
                    {
                        ramAddr = m_Starting_Addr + objHeaderInfo.intRAM_OffsetXW + 2 * IOSlot;
                    }
                    else
                    {
                        // Modules are numbered from 1 and stored at list index number - 1. Only a
                        // configured module (type above zero) whose number equals the requested
                        // one is used, and if none matches, ramAddr stays 0.
                        for (int i = 1; i <= objHeaderInfo.intNoModules; i++)
                        {
                            objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                            if (objModuleInfo.intModuleType > 0)
                            {
                                if (i == wordaddr)
                                {
                                    objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                                    ramAddr = m_Starting_Addr + objModuleInfo.intRAM_OffsetXW + 2 * IOSlot;
                                    break;
                                }
                            }
                        }
                    }
                    // The result is a byte address with no bit part, so bitnumber stays 0.
                    wordAddr = ramAddr;
                }
                else if (str1 == YW_Prefix)
                {
                    // Uses the same slot and module layout as the XW branch, applied to the YW
                    // offsets.
                    strAdd = strAdd[2].ToString() + strAdd[3].ToString();
                    IOSlot = System.Convert.ToInt32(strAdd);
                    if (wordaddr == 0)
                    {
                        ramAddr = m_Starting_Addr + objHeaderInfo.intRAM_OffsetYW + 2 * IOSlot;
                    }
                    else
                    {
                        for (int i = 1; i <= objHeaderInfo.intNoModules; i++)
                        {
                            objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                            if (objModuleInfo.intModuleType > 0)
                            {
                                if (i == wordaddr)
                                {
                                    objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                                    ramAddr = m_Starting_Addr + objModuleInfo.intRAM_OffsetYW + 2 * IOSlot;
                                    break;
                                }
                            }
                        }
                    }
                    wordAddr = ramAddr;
                }
                else if (str1 == MW_Prefix)
                {
                    // Uses the same slot and module layout as the XW branch, applied to the MW
                    // offsets.
                    strAdd = strAdd[2].ToString() + strAdd[3].ToString();
                    IOSlot = System.Convert.ToInt32(strAdd);
                    if (wordaddr == 0)
                    {
                        ramAddr = m_Starting_Addr + objHeaderInfo.intRAM_OffsetMW + 2 * IOSlot;
                    }
                    else
                    {
                        for (int i = 1; i <= objHeaderInfo.intNoModules; i++)
                        {
                            objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                            if (objModuleInfo.intModuleType > 0)
                            {
                                if (i == wordaddr)
                                {
                                    objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                                    ramAddr = m_Starting_Addr + objModuleInfo.intRAM_OffsetMW + 2 * IOSlot;
                                    break;
                                }
                            }
                        }
                    }
                    wordAddr = ramAddr;
                }
                else if (str1 == "X")
                {
                    // The three digits after the module number give the bit index within the
                    // module, so the remainder needs five characters.
                    strAdd = strAdd[2].ToString() + strAdd[3].ToString() + strAdd[4].ToString();
                    if (wordaddr == 0)
                    {
                        // Module 0 starts from the header's XW offset. X bits are read from the
                        // same area as XW registers.
                        ramAddr = m_Starting_Addr + objHeaderInfo.intRAM_OffsetXW;
                    }
                    else
                    {
                        for (int i = 1; i <= objHeaderInfo.intNoModules; i++)
                        {
                            objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                            if (objModuleInfo.intModuleType > 0)
                            {
                                if (i == wordaddr)
                                {
                                    objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                                    ramAddr = m_Starting_Addr + objModuleInfo.intRAM_OffsetXW;
                                    break;
                                }
                            }
                        }
                    }
                    // The bit index splits into a word step and a bit. Remainder "01037" gives bit
                    // index 37, so word 2 (4 bytes) and bitnumber 5, and the result is
                    // m_Starting_Addr + module 1's XW offset + 4.
                    bitnumber = System.Convert.ToInt32(strAdd) % 16;
                    adr = System.Convert.ToInt32(strAdd) / 16;
                    ramAddr = ramAddr + (2 * adr);
                    wordAddr = ramAddr;
                }
                else if (str1 == "Y")
                {
                    // Y bits use the YW offsets, with the same module and bit-index split as the X
                    // branch.
                    strAdd = strAdd[2].ToString() + strAdd[3].ToString() + strAdd[4].ToString();
                    if (wordaddr == 0)
                    {
                        ramAddr = m_Starting_Addr + objHeaderInfo.intRAM_OffsetYW;
                    }
                    else
                    {
                        for (int i = 1; i <= objHeaderInfo.intNoModules; i++)
                        {
                            objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                            if (objModuleInfo.intModuleType > 0)
                            {
                                if (i == wordaddr)
                                {
                                    objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                                    ramAddr = m_Starting_Addr + objModuleInfo.intRAM_OffsetYW;
                                    break;
                                }
                            }
                        }
                        
                    }
                    // For example, bit index 20 gives bitnumber 4 and adds 2 bytes, one word, to
                    // the base.
                    bitnumber = System.Convert.ToInt32(strAdd) % 16;
                    adr = System.Convert.ToInt32(strAdd) / 16;
                    ramAddr = ramAddr + (2 * adr);
                    wordAddr = ramAddr;
                }
                else if (str1 == "M")
                {
                    // M bits use the MW offsets, with the same module and bit-index split as the X
                    // branch.
                    strAdd = strAdd[2].ToString() + strAdd[3].ToString() + strAdd[4].ToString();
                    if (wordaddr == 0)
                    {
                        ramAddr = m_Starting_Addr + objHeaderInfo.intRAM_OffsetMW;
                    }
                    else
                    {
                        for (int i = 1; i <= objHeaderInfo.intNoModules; i++)
                        {
                            objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                            if (objModuleInfo.intModuleType > 0)
                            {
                                if (i == wordaddr)
                                {
                                    objModuleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i - 1];
                                    ramAddr = m_Starting_Addr + objModuleInfo.intRAM_OffsetMW;
                                    break;
                                }
                            }
                        }
                    }
                    // Same split as X and Y: bit index 15 stays in word 0 as bitnumber 15, and 16
                    // moves to the next word as bit 0.
                    bitnumber = System.Convert.ToInt32(strAdd) % 16;
                    adr = System.Convert.ToInt32(strAdd) / 16;
                    ramAddr = ramAddr + (2 * adr);
                    wordAddr = ramAddr;
                }
                else
                    wordAddr = wordaddr;

                // With an empty prefix the result is the parsed number itself. Every other path
                // returns an offset measured from the area base, with bitnumber carrying the bit
                // where one applies.
                return wordAddr; /* return amount of bytes to add */
            }

            /// <summary>
            /// Returns the BlockName of each ladder screen whose BlockType equals type, in list
            /// order. The list is empty when none match.
            /// </summary>
            public ArrayList GetBlockList( int type)
            {
                ArrayList objBlockList = new ArrayList();
                int i = 0;
                for (i = 0; i < _scrManagerScreens.Count; i++)
                {
                    // ScreenType is numeric text with the screen kind above bit 6, which is how
                    // ReadLadder_Data stores Ladder << 6. Convert.ToByte throws if the text is not
                    // a number from 0 to 255.
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        if (type == ((LadderScreen)_scrManagerScreens[i]).BlockType)
                        {
                            objBlockList.Add(((LadderScreen)_scrManagerScreens[i]).BlockName);
                        }
                    }
                }

                return objBlockList;
            }

            /// <summary>
            /// Counts the ladder screens whose BlockType equals type, using the same ladder test as
            /// GetBlockList.
            /// </summary>
            public int GetBlockCount(int type)
            {
                int blockCnt = 0;
                int i = 0;
                for (i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        if (((LadderScreen)_scrManagerScreens[i]).BlockType == type)
                        {
                            blockCnt++;
                        }
                    }
                }
                return blockCnt;
            }

            /// <summary>
            /// Collects every ladder screen's BlockName in list order, whatever its BlockType.
            /// </summary>
            public ArrayList GetAll_BlockNames_List()
            {
                ArrayList objBlockList = new ArrayList();
                int i = 0;
                for (i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        objBlockList.Add(((LadderScreen)_scrManagerScreens[i]).BlockName);
                    }
                }
                return objBlockList;
            }

            /// <summary>
            /// Returns the ScreenNumber of the first ladder screen whose BlockName matches exactly
            /// (case-sensitive), or -1 when no ladder block has that name.
            /// </summary>
            public int GetScreenNumber(string strName)
            {
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        if (((LadderScreen)_scrManagerScreens[i]).BlockName == strName)
                        {
                            return _scrManagerScreens[i].ScreenNumber;
                        }
                    }
                }

                return -1;
            }

            /// <summary>
            /// Expects at least five characters: a two-digit module number, then a three-digit
            /// sub-address. Both parts are parsed, so a non-digit in either throws FormatException.
            /// Only the module number is returned, without leading zeros, so "01037" gives "1".
            /// </summary>
            public string GetBitAddress_Expansion(string pStr)
            {
                int iSubAddress = 0;
                int iModuleNumber = 0;
                String strAddr = pStr[0].ToString() + pStr[1].ToString();
                String strAdd = pStr[2].ToString() + pStr[3].ToString() + pStr[4].ToString();

                iSubAddress = System.Convert.ToInt32(strAdd);
                iModuleNumber = System.Convert.ToInt32(strAddr);
                return (iModuleNumber.ToString());

            }
            /// <summary>
            /// Expects at least four characters: a two-digit module number, then a two-digit
            /// register slot. Both must be digits, and the module number is returned without
            /// leading zeros, so "0103" gives "1".
            /// </summary>
            public string GetRegisterAddress_Expansion(string pStr)
            {
                int iSubAddress = 0;
                int iModuleNumber = 0;
                String strAddr = pStr[0].ToString() + pStr[1].ToString();
                String strAdd = pStr[2].ToString() + pStr[3].ToString();

                iSubAddress = System.Convert.ToInt32(strAdd);
                iModuleNumber = System.Convert.ToInt32(strAddr);
                return (iModuleNumber.ToString());

            }

            /// <summary>
            /// Runs three passes (XW, YW, then MW) that give each configured module a byte offset
            /// for its registers. Each module is placed after the nearest earlier module that has
            /// an area of that kind, or after the header's registers. The header and list are
            /// passed by ref so the caller sees the new offsets, and the list must hold at least
            /// intNoModules entries.
            /// </summary>
            public void GetRAMOffset_Expansion(ref CommonConstants.PlcModuleHeaderInfo _objHeaderInfo, ref ArrayList _objListModuleInfo)
            {
                CommonConstants.PlcModuleInfo objModule;
                Int32 addr = 0, m_slot = 0;

                #region XWRAM...
                // 0xFF marks a header or module with no area of this kind. A header that has
                // registers starts at 0.
                if (_objHeaderInfo.intNumRegisterXW == 0)
                    _objHeaderInfo.intRAM_OffsetXW = 0xFF;
                else
                    _objHeaderInfo.intRAM_OffsetXW = 0x00;

                // Modules are placed in list order, and each one reads offsets already written for
                // earlier modules in this same pass, so the loop order matters. Entries with
                // module type 0 or below keep their old offsets.
                for (int i = 0; i < _objHeaderInfo.intNoModules; i++)
                {
                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    if (objModule.intModuleType > 0)
                    {
                        // For the first module: with no XW registers it gets 0xFF. Otherwise it
                        // starts at 0 if the header has no area, or right after the header's
                        // registers. For example, header offset 0 with 4 registers gives 8.
                        if (i == 0)
                        {
                            if (objModule.intNumRegisterXW == 0)
                                addr = 0xFF;
                            else if (_objHeaderInfo.intRAM_OffsetXW == 0xFF && objModule.intNumRegisterXW != 0)
                                addr = 0x00;
                            else
                                addr = _objHeaderInfo.intRAM_OffsetXW + (2 * _objHeaderInfo.intNumRegisterXW);

                            // The entry is written back so that the list holds the new offset.
                            objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            objModule.intRAM_OffsetXW = addr;
                            _objListModuleInfo[i] = objModule;
                        }
                        else
                        {
                            // m_slot is the 1-based position of the nearest earlier configured
                            // module, or 0 when there is none.
                            m_slot = GetConfigureSlotIndex(_objListModuleInfo, i);
                            // With no configured module before this one, placement follows the
                            // header as for the first module. This test does not look at the
                            // module's own count, so a module without XW registers here gets the
                            // header's end (0xFF when the header has no area).
                            if (m_slot == 0)
                            {
                                if (_objHeaderInfo.intRAM_OffsetXW == 0xFF && objModule.intNumRegisterXW != 0)
                                    addr = 0x00;
                                else
                                    addr = _objHeaderInfo.intRAM_OffsetXW + (2 * _objHeaderInfo.intNumRegisterXW);
                            }
                            else
                            {
                                // Once an earlier configured module exists, a module without XW
                                // registers is marked 0xFF.
                                if (objModule.intNumRegisterXW == 0)
                                    addr = 0xFF;
                                else
                                {
                                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                                    int numregXW = objModule.intNumRegisterXW;
                                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[m_slot - 1];

                                    // Looks back for the nearest configured module that owns an XW
                                    // area and continues after its registers. For example, module
                                    // 0 at 8 with 2 registers and module 1 at 0xFF give module 2
                                    // the offset 8 + 4 = 12.
                                    m_slot = GetValidPreviousAddr(_objListModuleInfo, i, 0);
                                    // If no earlier module has an XW area, the module starts at 0
                                    // when the header has no area, or else after the header's
                                    // registers.
                                    if (m_slot == 0)
                                    {
                                        if (_objHeaderInfo.intRAM_OffsetXW == 0xFF && numregXW != 0)
                                            addr = 0x00;
                                        else
                                            addr = _objHeaderInfo.intRAM_OffsetXW + (2 * _objHeaderInfo.intNumRegisterXW);
                                    }
                                    else
                                    {
                                        objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[m_slot - 1];
                                        addr = objModule.intRAM_OffsetXW + (2 * objModule.intNumRegisterXW);
                                    }
                                }
                            }
                            // The entry is re-read and the new offset written back, so the list
                            // holds the XW offset computed above.
                            objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            objModule.intRAM_OffsetXW = addr;
                            _objListModuleInfo[i] = objModule;
                        }
                    }
                }
                #endregion XWRAM...

                #region YWRAM
                // The YW pass repeats the XW layout with the YW counts and offsets. addr and
                // m_slot are reset so nothing carries over from the XW pass.
                addr = 0;
                m_slot = 0;
                if (_objHeaderInfo.intNumRegisterYW == 0)
                    _objHeaderInfo.intRAM_OffsetYW = 0xFF;
                else
                    _objHeaderInfo.intRAM_OffsetYW = 0x00;

                // As with XW, later modules depend on the YW offsets just written for earlier
                // ones.
                for (int i = 0; i < _objHeaderInfo.intNoModules; i++)
                {
                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    if (objModule.intModuleType > 0)
                    {
                        if (i == 0)
                        {
                            if (objModule.intNumRegisterYW == 0)
                                addr = 0xFF;
                            else if (_objHeaderInfo.intRAM_OffsetYW == 0xFF && objModule.intNumRegisterYW != 0)
                                addr = 0x00;
                            else
                                addr = _objHeaderInfo.intRAM_OffsetYW + (2 * _objHeaderInfo.intNumRegisterYW);

                            objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            objModule.intRAM_OffsetYW = addr;
                            _objListModuleInfo[i] = objModule;
                        }
                        else
                        {
                            m_slot = GetConfigureSlotIndex(_objListModuleInfo, i);
                            if (m_slot == 0)
                            {
                                if (_objHeaderInfo.intRAM_OffsetYW == 0xFF && objModule.intNumRegisterYW != 0)
                                    addr = 0x00;
                                else
                                    addr = _objHeaderInfo.intRAM_OffsetYW + (2 * _objHeaderInfo.intNumRegisterYW);
                            }
                            else
                            {
                                if (objModule.intNumRegisterYW == 0)
                                    addr = 0xFF;
                                else
                                {
                                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                                    int numregYW = objModule.intNumRegisterYW;
                                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[m_slot - 1];

                                    // Kind 1 makes GetValidPreviousAddr compare YW offsets against
                                    // 0xFF.
                                    m_slot = GetValidPreviousAddr(_objListModuleInfo, i, 1);
                                    if (m_slot == 0)
                                    {
                                        if (_objHeaderInfo.intRAM_OffsetYW == 0xFF && numregYW != 0)
                                            addr = 0x00;
                                        else
                                            addr = _objHeaderInfo.intRAM_OffsetYW + (2 * _objHeaderInfo.intNumRegisterYW);
                                    }
                                    else
                                    {
                                        objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[m_slot - 1];
                                        addr = objModule.intRAM_OffsetYW + (2 * objModule.intNumRegisterYW);
                                    }
                                }
                            }
                            // The entry is written back with its YW offset.
                            objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            objModule.intRAM_OffsetYW = addr;
                            _objListModuleInfo[i] = objModule;
                        }
                    }
                }
                #endregion YWRAM...

                #region MWRAM
                // The MW pass repeats the same layout with the MW counts and offsets, starting
                // from cleared addr and m_slot.
                addr = 0;
                m_slot = 0;
                if (_objHeaderInfo.intNumRegisterMW == 0)
                    _objHeaderInfo.intRAM_OffsetMW = 0xFF;
                else
                    _objHeaderInfo.intRAM_OffsetMW = 0x00;

                for (int i = 0; i < _objHeaderInfo.intNoModules; i++)
                {
                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    if (objModule.intModuleType > 0)
                    {
                        if (i == 0)
                        {
                            if (objModule.intNumRegisterMW == 0)
                                addr = 0xFF;
                            else if (_objHeaderInfo.intRAM_OffsetMW == 0xFF && objModule.intNumRegisterMW != 0)
                                addr = 0x00;
                            else
                                addr = _objHeaderInfo.intRAM_OffsetMW + (2 * _objHeaderInfo.intNumRegisterMW);

                            objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            objModule.intRAM_OffsetMW = addr;
                            _objListModuleInfo[i] = objModule;
                        }
                        else
                        {
                            m_slot = GetConfigureSlotIndex(_objListModuleInfo, i);
                            if (m_slot == 0)
                            {
                                if (_objHeaderInfo.intRAM_OffsetMW == 0xFF && objModule.intNumRegisterMW != 0)
                                    addr = 0x00;
                                else
                                    addr = _objHeaderInfo.intRAM_OffsetMW + (2 * _objHeaderInfo.intNumRegisterMW);
                            }
                            else
                            {
                                if (objModule.intNumRegisterMW == 0)
                                    addr = 0xFF;
                                else
                                {
                                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                                    int numregMW = objModule.intNumRegisterMW;
                                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[m_slot - 1];

                                    // Kind 2 makes GetValidPreviousAddr compare MW offsets against
                                    // 0xFF.
                                    m_slot = GetValidPreviousAddr(_objListModuleInfo, i, 2);
                                    if (m_slot == 0)
                                    {
                                        if (_objHeaderInfo.intRAM_OffsetMW == 0xFF && numregMW != 0)
                                            addr = 0x00;
                                        else
                                            addr = _objHeaderInfo.intRAM_OffsetMW + (2 * _objHeaderInfo.intNumRegisterMW);
                                    }
                                    else
                                    {
                                        objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[m_slot - 1];
                                        addr = objModule.intRAM_OffsetMW + (2 * objModule.intNumRegisterMW);
                                    }
                                }
                            }

                            // The entry is written back with its MW offset.
                            objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            objModule.intRAM_OffsetMW = addr;
                            _objListModuleInfo[i] = objModule;
                        }
                    }
                }
                #endregion MWRAM...
            }

            /// <summary>
            /// Walks back from list index pIndex - 1 to 0 and returns the 1-based position of the
            /// first configured module (type above zero), or 0 when there is none. For example,
            /// pIndex 3 with list[2] unconfigured and list[1] configured returns 2. Callers read
            /// list[m_slot - 1] because of this one-based result.
            /// </summary>
            public int GetConfigureSlotIndex(ArrayList _objListModuleInfo, int pIndex)
            {
                int intSlot = 0;
                CommonConstants.PlcModuleInfo objModule;

                for (int i = pIndex; i > 0; i--)
                {
                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i - 1];
                    if (objModule.intModuleType > 0)
                    {
                        intSlot = i;
                        break;
                    }
                }
                return intSlot;
            }

            /// <summary>
            /// Works like GetConfigureSlotIndex but also needs the found module's offset of the
            /// chosen kind (0 = XW, 1 = YW, 2 = MW) to differ from 0xFF, so modules without that
            /// area are skipped. Any other pStatus leaves ramOffset at 0, which accepts the nearest
            /// configured module.
            /// </summary>
            public int GetValidPreviousAddr(ArrayList _objListModuleInfo, int pIndex, int pStatus)
            {
                int index = 0;
                CommonConstants.PlcModuleInfo objModule;
                int ramOffset = 0;

                for (int i = pIndex; i > 0; i--)
                {
                    objModule = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i - 1];
                    if (objModule.intModuleType > 0)
                    {
                        if (pStatus == 0)
                            ramOffset = objModule.intRAM_OffsetXW;
                        else if (pStatus == 1)
                            ramOffset = objModule.intRAM_OffsetYW;
                        else if (pStatus == 2)
                            ramOffset = objModule.intRAM_OffsetMW;

                        if (ramOffset != 0xFF)
                        {
                            index = i;
                            break;
                        }
                    }
                }

                return index;
            }

            /// <summary>
            /// Optimizes each ladder screen in list order. After each success it also sets
            /// subroutine numbers from the block names, when there are any. Returns true only if
            /// every ladder screen optimized.
            /// </summary>
            public bool Optimize_Ladder()
            {
                ArrayList blockList = new ArrayList();
                GetSubroutineBlockNamesList(ref blockList);
                bool bFlg = false;

                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        // optimize ladder
                        if (((LadderScreen)_scrManagerScreens[i]).OptimizeLadder() == false)
                        {
                            // Stops at the first failure, so later ladder screens are neither
                            // optimized nor renumbered.
                            bFlg = true;
                            break;
                        }
                        if (blockList.Count > 0)
                            ((LadderScreen)_scrManagerScreens[i]).SetSubroutineNumber_FromBlockName(blockList);
                    }
                }

                // roll back
                if (bFlg == true)
                {
                    // The rollback calls RemoveEndInstruction on every ladder screen, including
                    // those after the failure that were never optimized.
                    for (int i = 0; i < _scrManagerScreens.Count; i++)
                    {
                        byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                        b >>= 6;
                        if (b == 2)
                        {
                            ((LadderScreen)_scrManagerScreens[i]).RemoveEndInstruction();
                        }
                    }
                    return (false);
                }

                return true;
            }

            /// <summary>
            /// GetScreenIndex turns the screen number into a list index. A missing screen (-1) or a
            /// non-ladder screen leaves objArraylist untouched.
            /// </summary>
            public void GetTagAddressListForCommunication(int pScreenNumber, Rectangle rectClient, ref ArrayList objArraylist)
            {
                int index = GetScreenIndex(pScreenNumber);
                if (index != -1)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[index].ScreenType);
                    b >>= 6;
                    if (b == 2)
                        ((LadderScreen)_scrManagerScreens[index]).GetTagAddressListForCommunication(rectClient, ref objArraylist);
                }
            }

            /// <summary>
            /// Does nothing when the screen is missing or is not a ladder screen.
            /// </summary>
            public void SetFocusRungNumber(int pScreenNumber, int RungNO)
            {
                int index = GetScreenIndex(pScreenNumber);
                if (index != -1)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[index].ScreenType);
                    b >>= 6;
                    if (b == 2)
                        ((LadderScreen)_scrManagerScreens[index]).SetFocusRungNumber(RungNO);
                }
            }

            /// <summary>
            /// Pushes the tag value to each ladder screen in turn. Which screens are updated does
            /// not depend on pScreenNumber.
            /// </summary>
            public void Refresh_LadderInstruction_TagValue(int pScreenNumber, int Type, string TagAddress, double TagValue)
            {
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        ((LadderScreen)_scrManagerScreens[i]).Refresh_LadderInstruction_TagValue(Type,TagAddress, TagValue);
                    }
                }
            }

            /// <summary>
            /// Updates only the first ladder screen whose ScreenNumber equals pScreenNumber, then
            /// returns. With no match, nothing changes.
            /// </summary>
            public void Refresh_LadderInstruction_TagValueNew(int pScreenNumber, int Type, string TagAddress, double TagValue, Rectangle objClientRect)
            {
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        if (_scrManagerScreens[i].ScreenNumber == pScreenNumber)
                        {
                            ((LadderScreen)_scrManagerScreens[i]).Refresh_LadderInstruction_TagValueNew(Type, TagAddress, TagValue, objClientRect);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Appends print information from each ladder screen in list order. After
            /// ReadLadder_Data or DuplicateLadderBlock, that is screen-number order.
            /// </summary>
            public void GetLadderBlocksPrintInfo(ref ArrayList objArrayList)
            {
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        ((LadderScreen)_scrManagerScreens[i]).GetPrintInfo(ref objArrayList);
                    }
                }
            }

            /// <summary>
            /// Passes the rung operation and the screen number to the ladder screen. A missing or
            /// non-ladder screen is ignored.
            /// </summary>
            public void InsertDeleteRungLine(int OpType, int pScreenNumber)
            {
                int index = GetScreenIndex(pScreenNumber);
                if (index != -1)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[index].ScreenType);
                    b >>= 6;
                    if (b == 2)
                        ((LadderScreen)_scrManagerScreens[index]).InsertDeleteRungLine(OpType, pScreenNumber);

                }
            }

            /// <summary>
            /// Returns false when the screen is missing or is not a ladder screen, and this method
            /// then leaves ShapeID and the list unchanged.
            /// </summary>
            public bool IsPointInObject(int pScreenNumber, Point Pt, ref int ShapeID, ref ArrayList objArrayList)
            {
                int index = GetScreenIndex(pScreenNumber);
                if (index != -1)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[index].ScreenType);
                    b >>= 6;
                    if (b == 2)
                        return ((LadderScreen)_scrManagerScreens[index]).IsPointInObject(Pt, ref ShapeID, ref objArrayList);
                }
                return false;
            }

            /// <summary>
            /// PageHeight keeps its incoming value when the screen is missing or is not a ladder
            /// screen.
            /// </summary>
            public void GetLAdderNewPageHeight(int ScreenNumber, Point ptEnd, ref int PageHeight)
            {
                int index = GetScreenIndex(ScreenNumber);
                if (index != -1)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[index].ScreenType);
                    b >>= 6;
                    if (b == 2)
                        ((LadderScreen)_scrManagerScreens[index]).GetLAdderNewPageHeight(ptEnd, ref PageHeight);
                }
            }

            /// <summary>
            /// Writes every ladder screen's data into LdrData.bin, a relative path, so the file
            /// lands in the process's current directory and is created or truncated first.
            /// </summary>
            public bool PreapareLadderDataToWrite(short ProductID, NodeManager objNodeManager, TagManager objTagManager)
            {
                FileStream objFileStream;
                try
                {
                    objFileStream = new FileStream("LdrData.bin", FileMode.Create);
                }
                catch (Exception)
                {
                    // If the file cannot be opened, the localized "strTempBin" message is shown
                    // and the method fails before any screen is touched.
                    MesgBox objMesgBox = new MesgBox();
                    MessageBox.Show(objMesgBox.MesgBoxResourceManager.GetString("strTempBin"), "Error");
                    return false;
                }

                ArrayList blockList = new ArrayList();
                GetSubroutineBlockNamesList(ref blockList);

                // Subroutine numbers are refreshed from the block names just before each screen
                // writes its data.
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte scrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    scrType >>= 6;
                    if (scrType == 2)
                    {
                        if (blockList.Count > 0)
                            ((LadderScreen)_scrManagerScreens[i]).SetSubroutineNumber_FromBlockName(blockList);
                        // The first screen that reports failure ends the run. The stream is
                        // closed, and the file keeps whatever earlier screens wrote.
                        if (((LadderScreen)_scrManagerScreens[i]).PreapareLadderDataToWrite(ProductID, objNodeManager, objTagManager,objFileStream) == false)
                        {
                            objFileStream.Close();		
                            return false;
                        }
                    }
                }
                objFileStream.Close();
                return true;
            }

            /// <summary>
            /// Writes each ladder screen into the caller's stream in list order. Opening,
            /// positioning and closing the stream are left to the caller.
            /// </summary>
            public void WriteLadder_Data(FileStream pFileStream, short pProductID, NodeManager objNodeManager, TagManager objTagManager)
            {
            
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte scrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    scrType >>= 6;
                    if (scrType == 2)
                    {
                        ((LadderScreen)_scrManagerScreens[i]).WriteLadderScreenInfo(pFileStream, pProductID, objNodeManager, objTagManager);
                    }
                }
            }

            /// <summary>
            /// Reads pTotalBlocks ladder blocks one after another from the stream, passing each its
            /// zero-based block index. Each block is added to the shared screen list.
            /// </summary>
            public bool ReadLadder_Data(int Version, FileStream pFileStream, int pTotalBlocks, short pProductID, NodeManager objNodeManager, TagManager objTagManager)
            {
                for (int i = 0; i < pTotalBlocks; i++)
                {
                    LadderScreen objLadderScreen = new LadderScreen();	
                    // Each new screen takes its product from the manager's _screenManagerProductID
                    // field; pProductID is passed separately to the read.
                    objLadderScreen.ProductID = (ProductID)_screenManagerProductID;
                    if (objLadderScreen.ReadLadderScreenInfo(Version, pFileStream, i, pProductID, objNodeManager, objTagManager))
                    {
                        // A loaded block is named after its BlockName and marked as ladder by
                        // storing Ladder << 6 as text, which is the encoding the >> 6 checks
                        // expect.
                        objLadderScreen.ScreenName = objLadderScreen.BlockName;
                        objLadderScreen.ScreenType = ((int)ScreenType.Ladder << 6).ToString();
                        _scrManagerScreens.Add(objLadderScreen);
                        ExportObjProgressEvent(objLadderScreen);
                    }
                    else
                    {
                        // A failed block stops reading. Blocks already loaded stay in the list
                        // unsorted, and call-instruction block names are not set.
                        return false;
                    }
                }

                // Blocks are sorted by screen number only once all are loaded. Then
                // SetBlockNames_ForCallInstructions runs over the complete list.
                _scrManagerScreens.Sort(CompareScreenNumber);

                SetBlockNames_ForCallInstructions();

                return true;
            }

            /// <summary>
            /// Counts the screens that pass the ladder test, whatever their BlockType.
            /// </summary>
            public int GetTotalLadderScreenCount()
            {
                int ladderScrCnt = 0;
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        ladderScrCnt++;
                    }
                }
                return ladderScrCnt;
            }

            /// <summary>
            /// Copies the ladder screen at list index pIndex (an index, not a screen number) into a
            /// new screen numbered pScreenNumber and named BlockName.
            /// </summary>
            public void DuplicateLadderBlock(string BlockName, int pScreenNumber, int pIndex)
            {
                int i = 0;
                ArrayList objShapeList = new ArrayList();
                Screen.Prizm3ScreenHeader objPrizmScreenHeader = new Screen.Prizm3ScreenHeader();

                objPrizmScreenHeader = _scrManagerScreens[pIndex].Prizm3ScreenStructure;
                // Convert.ToUInt16 throws OverflowException for a screen number below 0 or above
                // 65535.
                objPrizmScreenHeader.usScreenNumber = Convert.ToUInt16(pScreenNumber);

                LadderScreen objLadderScreen = (LadderScreen)_scrManagerScreens[pIndex];
                // Each shape of the source is passed through the source screen's createObject with
                // false, and the results form the new screen's shape list.
                for (i = 0; i < objLadderScreen.ScreenShapes.Count; i++)
                {
                    Shape CurShape = null;
                    CurShape = objLadderScreen.createObject((Shape)objLadderScreen.ScreenShapes[i], false);
                    objShapeList.Add(CurShape);
                }
                LadderScreen objNoShapeScreen = new LadderScreen(objPrizmScreenHeader, new Shape.EV3Shape(), (LadderScreen)_scrManagerScreens[pIndex], objShapeList);
                objNoShapeScreen.Prizm3ScreenStructure = objPrizmScreenHeader;
                // The copy is marked as a ladder screen with the same Ladder << 6 encoding the
                // ladder checks read.
                objNoShapeScreen.ScreenType = ((int)ScreenType.Ladder << 6).ToString();
                objNoShapeScreen.ProductID = (ProductID)this.ProductID;
                objNoShapeScreen.ScreenName = BlockName;
                objNoShapeScreen.BlockName = BlockName;
                objNoShapeScreen.ScreenDescription = objLadderScreen.ScreenDescription;
                objNoShapeScreen.NewlyCreatedScreen = objLadderScreen.NewlyCreatedScreen;
                objNoShapeScreen.setTempData(30);
                _scrManagerScreens.Add(objNoShapeScreen);

                // Sorting puts the copy in screen-number order. Any index taken before this,
                // including pIndex, may now point to a different screen. DirtyFlag is then set.
                _scrManagerScreens.Sort(CompareScreenNumber);
                DirtyFlag = true;
            }

            /// <summary>
            /// No screen-type check comes before the cast, here or in the three methods below. The
            /// number must therefore belong to a ladder screen, or the cast throws
            /// InvalidCastException. A missing screen returns false.
            /// </summary>
            public bool IsPtInOperandAddressArea(int screenNumber, Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
            {
                int i = -1;
                i = GetScreenIndex(screenNumber);
                if (i != -1)
                {
                    return ((LadderScreen)_scrManagerScreens[i]).IsPtInOperandAddressArea(pt, ref objLadderOperandInfo);
                }
                return false;
            }

            /// <summary>
            /// Passes the point and the which selector to the ladder screen's GetOperandInfo. A
            /// missing screen returns false, leaving the operand info as the caller passed it.
            /// </summary>
            public bool GetOperandInfo(int pScreenNumber, Point pt, int which, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
            {
                int i = -1;
                i = GetScreenIndex(pScreenNumber);
                if (i != -1)
                {
                    return ((LadderScreen)_scrManagerScreens[i]).GetOperandInfo(pt, which, ref objLadderOperandInfo);
                }
                return false;
            }

            /// <summary>
            /// Passes the operand info to the ladder screen for updating. A missing screen is
            /// ignored.
            /// </summary>
            public void UpdateOperandAddress(int pScreenNumber, CommonConstants.LadderOperandInfo objLadderOperandInfo)
            {
                int i = -1;
                i = GetScreenIndex(pScreenNumber);
                if (i != -1)
                {
                    ((LadderScreen)_scrManagerScreens[i]).UpdateOperandAddress(objLadderOperandInfo);
                }
            }

            /// <summary>
            /// Fills objList from the ladder screen's operand rectangles. A missing screen leaves
            /// the list as it was.
            /// </summary>
            public void GetOperandRectList(int pScreenNumber, ref ArrayList objList )
            {
                int i = -1;
                i = GetScreenIndex(pScreenNumber);
                if (i != -1)
                {
                    ((LadderScreen)_scrManagerScreens[i]).GetOperandRectList(ref objList);
                }
            }

            /// <summary>
            /// Resolves instruction tag names from tag IDs on each ladder screen, in list order,
            /// using objTagManager.
            /// </summary>
            public void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
            {
                int AnalogScrCount = 0;
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    byte b = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b >>= 6;
                    if (b == 2)
                    {
                        ((LadderScreen)_scrManagerScreens[i]).SetLAdderInstructionsTagNamesFromTagID(objTagManager);
                    }
                }
            }
        #endregion Functions...
	}
}
