/*
 * Encodes ladder instruction operands as RAM addresses and writes them to the ladder download
 * stream m_file_ladderdownload. GetStartingAddr picks the base address m_Starting_Addr for an
 * operand prefix. The CalculateRAMAddr variants then add to that base according to the current
 * m_str_opcode and write a 2-byte or 4-byte address; the 2-byte bit forms also write a 2-byte bit
 * number after it. A float operand is written as its serialized bytes instead. XW, YW, MW, X, Y
 * and M operands are resolved through per-slot RAM offsets in _listOfSlotsIoAllocation or the
 * header offsets in _ObjModuleHeaderInfo, and further helpers find a configured slot, extract an
 * operand's letter prefix and keep two row/column stacks.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;


namespace ClassList
{
    public partial class LadderScreen : Screen
    {

        #region Other Methods
        /// <summary>
        /// Method starts with an argument, "opr". Create Address of RAMs.
        /// </summary>
        /// <param name="opr"></param>
        public void CalculateRAMAddr(string opr)
        {
            // opr1 keeps the operand text as given, so its characters can be sliced later for the
            // register or bit index even after opr is replaced by an expanded or remapped value.
            string opr1 = opr;

            // canCompute marks an M or MW operand of 1700 or more on FL004-supported products. It
            // skips the expansion helpers and steers the IO branches below to the header MW offset
            // instead of a slot lookup.
            bool canCompute = false;


            if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID))
            {
                // An empty operand skips the remap entirely, so canCompute stays false and the
                // normal expansion path is taken.
                if (opr.Length > 0)
                {
                    // Only MW and M operands are compared with 1700: MW rewrites the operand text,
                    // while M only sets the flag.
                    if (m_str_opcode == MW_Prefix)
                    {
                        string str = "";
                        int temp = 0;

                        str = opr;
                        temp = Convert.ToInt32(str);
                        if (temp >= 1700)
                        {
                            str = "";

                            // Operands from 1700 up are shifted down by 100, for example 1705
                            // becomes 1605. Both opr and opr1 take the new text, so later parsing
                            // and indexing use the shifted value.
                            temp = temp - 1700 + 1600;
                            str += temp.ToString();
                            opr = str;
                            opr1 = opr;
                            canCompute = true;
                        }

                    }
                    else if (m_str_opcode == "M")
                    {
                        string str = "";
                        int temp = 0;

                        str = opr;
                        temp = Convert.ToInt32(str);
                        // Unlike MW, an M operand of 1700 or more keeps its text; only canCompute
                        // is set, and 1600 is added to the word index later in the M branch.
                        if (temp >= 1700)
                        {

                            opr1 = opr;
                            canCompute = true;
                        }
                    }
                }
            }

            // Bit devices X, Y and M go through GetBitAddress_Expansion unless canCompute was set,
            // so OprCal below is parsed from the expanded string.
            if (m_str_opcode == "X" || m_str_opcode == "Y" || m_str_opcode == "M")
            {
                if (!canCompute)
                    opr = GetBitAddress_Expansion(opr); /* BIT OPERATION*/
            }
            else if (m_str_opcode == XW_Prefix || m_str_opcode == YW_Prefix || m_str_opcode == MW_Prefix)
            {
                // On FL004 or FL055 products an MW operand already remapped above is not expanded
                // again. XW and YW are always expanded, and so are all three word prefixes on
                // other products.
                if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (m_str_opcode == MW_Prefix)
                    {
                        if (!canCompute)
                            opr = GetRegisterAddress_Expansion(opr); /* BIT OPERATION*/
                    }
                    else
                    {
                        opr = GetRegisterAddress_Expansion(opr); /* BIT OPERATION*/
                    }

                }
                else
                    opr = GetRegisterAddress_Expansion(opr); /* BIT OPERATION*/
            }

            // OprCal is parsed from the possibly expanded operand, and int.Parse throws on text
            // that is not an integer. In the IO branches below it is read as a slot number, with 0
            // selecting the header offsets.
            int OprCal = int.Parse(opr);
            int BitCalculation = 0;
            int DevCounter = 0;
            byte[] Half_Word = new byte[2];
            int iTemp = 0;
            int WORD_BIT_Addreess = 0, iModRAMAddress = 0;
            // Any opcode other than empty and the six IO prefixes takes this branch, where the
            // address is the base plus a scaled operand.
            if ((m_str_opcode != string.Empty) && (m_str_opcode != XW_Prefix) && (m_str_opcode != "X") && (m_str_opcode != YW_Prefix) && (m_str_opcode != "Y")
                && (m_str_opcode != MW_Prefix) && (m_str_opcode != "M"))
            {
                // Word registers take two bytes per operand, so D with OprCal 10 gives
                // m_Starting_Addr + 20.
                if ((m_str_opcode != TDevice_Prefix) && (m_str_opcode != CDevice_Prefix) && (m_str_opcode != "B") && (m_str_opcode != "S") && (m_str_opcode != "TR"))
                    WORD_BIT_Addreess = m_Starting_Addr + OprCal * 2;
                else
                {
                    // TDevice, CDevice, B, S and TR are bit devices packed 16 to a word: OprCal 37
                    // gives word 2 and bit 5, so the address is m_Starting_Addr + 4.
                    DevCounter = OprCal / 16;
                    BitCalculation = OprCal % 16;
                    WORD_BIT_Addreess = m_Starting_Addr + DevCounter * 2;
                }
                // The address is written low byte first, so 4660 (0x1234) goes out as 0x34 then
                // 0x12. Only the low 16 bits are kept, and masking with 0xff keeps Convert.ToByte
                // within range.
                iTemp = WORD_BIT_Addreess & 0xff;
                Half_Word[0] = Convert.ToByte(iTemp);
                iTemp = WORD_BIT_Addreess;
                iTemp >>= 8;
                Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                m_file_ladderdownload.WriteByte(Half_Word[0]);
                m_file_ladderdownload.WriteByte(Half_Word[1]);

                // T, C, D, RW, SW, R, I, J and K are written as an address alone. Every other
                // opcode in this branch gets a 2-byte bit number after the address, and that
                // number is 0 unless the opcode was one of the bit devices above.
                if (m_str_opcode != "T" && m_str_opcode != "C" && m_str_opcode != "D" && m_str_opcode != RW_Prefix && m_str_opcode != SW_Prefix && m_str_opcode != "R" && m_str_opcode != "I" && m_str_opcode != "J" && m_str_opcode != "K")
                {
                    Half_Word = CommonConstants.GetHalfWord(BitCalculation);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
            }
            else
            {
                // This branch covers the empty opcode and the six IO prefixes. Each IO case
                // resolves a base offset from the header or from a slot before writing.
                CommonConstants.PlcModuleInfo _PlcModuleInfo;
                if (m_str_opcode == XW_Prefix) /* To avoid decoding for physical input*/
                {
                    // Characters 2 and 3 of the original operand form the register index, so the
                    // operand text must be at least four characters long or the indexing throws.
                    opr1 = opr1[2].ToString() + opr1[3].ToString();

                    iModRAMAddress = Convert.ToInt32(opr1);

                    // OprCal 0 uses the header's XW offset; for example index 5 gives
                    // m_Starting_Addr + intRAM_OffsetXW + 10.
                    if (OprCal == 0)
                    {

                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetXW + 2 * iModRAMAddress;
                    }
                    else
                    {
                        // Slots are numbered from 1 but stored from list index 0. Only a slot
                        // whose module type is above 0 and whose number equals OprCal is used; if
                        // none matches, WORD_BIT_Addreess stays 0 and 0 is what gets written.
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetXW + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    // This is the same low-byte-first 2-byte write as the non-IO branch; XW writes
                    // no bit number after the address.
                    iTemp = WORD_BIT_Addreess & 0xff;
                    Half_Word[0] = Convert.ToByte(iTemp);
                    iTemp = WORD_BIT_Addreess;
                    iTemp >>= 8;
                    Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
                else if (m_str_opcode == YW_Prefix)
                {
                    // YW mirrors XW but takes intRAM_OffsetYW from the header or from the matching
                    // slot.
                    opr1 = opr1[2].ToString() + opr1[3].ToString();

                    iModRAMAddress = Convert.ToInt32(opr1);

                    if (OprCal == 0)
                    {
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetYW + 2 * iModRAMAddress;
                    }
                    else
                    {
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetYW + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    iTemp = WORD_BIT_Addreess & 0xff;
                    Half_Word[0] = Convert.ToByte(iTemp);
                    iTemp = WORD_BIT_Addreess;
                    iTemp >>= 8;
                    Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
                else if (m_str_opcode == MW_Prefix)
                {
                    // A remapped MW operand uses the whole shifted number as the index, for
                    // example 1605. Other MW operands take characters 2 and 3 of the original
                    // text.
                    if (canCompute)
                    {
                        iModRAMAddress = Convert.ToInt32(opr);
                    }
                    else
                    {
                        opr1 = opr1[2].ToString() + opr1[3].ToString();

                        iModRAMAddress = Convert.ToInt32(opr1);
                    }
                    // A remapped operand always uses the header MW offset and never a slot, so
                    // 1605 gives m_Starting_Addr + intRAM_OffsetMW + 3210.
                    if (OprCal == 0 || canCompute)
                    {
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetMW + 2 * iModRAMAddress;
                    }
                    else
                    {

                        // A non-remapped MW operand with nonzero OprCal looks up its slot exactly
                        // as XW does.
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetMW + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    iTemp = WORD_BIT_Addreess & 0xff;
                    Half_Word[0] = Convert.ToByte(iTemp);
                    iTemp = WORD_BIT_Addreess;
                    iTemp >>= 8;
                    Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
                else if (m_str_opcode == "X")
                {
                    // For X, the three characters at positions 2 to 4 form one number that is
                    // split by COUNTER into a word index and a bit number. The operand therefore
                    // needs at least five characters.
                    opr1 = opr1[2].ToString() + opr1[3].ToString() + opr1[4].ToString();

                    if (OprCal == 0)
                    {
                        // Here the header or slot offset gives only the module base; the word
                        // index from the split number is added after the lookup.
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetXW;
                    }
                    else
                    {
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetXW;
                                    break;
                                }
                            }
                        }
                    }

                    // With n parsed from opr1, the bit is n % COUNTER and the word is n / COUNTER.
                    // Each word adds two bytes to the address, so word 2 adds 4.
                    BitCalculation = Convert.ToInt32(opr1) % COUNTER;
                    iModRAMAddress = Convert.ToInt32(opr1) / COUNTER;
                    WORD_BIT_Addreess += 2 * (iModRAMAddress);

                    iTemp = WORD_BIT_Addreess & 0xff;
                    Half_Word[0] = Convert.ToByte(iTemp);
                    iTemp = WORD_BIT_Addreess;
                    iTemp >>= 8;
                    Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);

                    // The bit number follows the address as a separate 2-byte value from
                    // GetHalfWord, written in array order.
                    Half_Word = CommonConstants.GetHalfWord(BitCalculation);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
                else if (m_str_opcode == "Y")
                {
                    // Y follows the same steps as X, using the YW offsets.
                    opr1 = opr1[2].ToString() + opr1[3].ToString() + opr1[4].ToString();

                    if (OprCal == 0)
                    {
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetYW;
                    }
                    else
                    {
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetYW;
                                    break;
                                }
                            }
                        }
                    }

                    BitCalculation = Convert.ToInt32(opr1) % COUNTER;

                    iModRAMAddress = Convert.ToInt32(opr1) / COUNTER;
                    WORD_BIT_Addreess += 2 * (iModRAMAddress);
                    iTemp = WORD_BIT_Addreess & 0xff;
                    Half_Word[0] = Convert.ToByte(iTemp);
                    iTemp = WORD_BIT_Addreess;
                    iTemp >>= 8;
                    Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);

                    Half_Word = CommonConstants.GetHalfWord(BitCalculation);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
                else if (m_str_opcode == "M")
                {
                    // M follows X using the MW offsets, except that a canCompute operand skips the
                    // slot lookup and has 1600 added to its word index.
                    opr1 = opr1[2].ToString() + opr1[3].ToString() + opr1[4].ToString();

                    if (OprCal == 0 || canCompute)
                    {
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetMW;
                    }
                    else
                    {
                        // Without canCompute and with nonzero OprCal, the slot is matched the same
                        // way as for X and Y.
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct-1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetMW;
                                    break;
                                }
                            }
                        }
                    }

                    BitCalculation = Convert.ToInt32(opr1) % COUNTER;

                    iModRAMAddress = Convert.ToInt32(opr1) / COUNTER;
                    if (canCompute)
                    {
                        // For a remapped M operand the word index moves up by 1600 words, so word
                        // 3 gives base + intRAM_OffsetMW + 3206.
                        iModRAMAddress = iModRAMAddress + 1600;
                    }
                    WORD_BIT_Addreess += 2 * (iModRAMAddress);

                    iTemp = WORD_BIT_Addreess & 0xff;
                    Half_Word[0] = Convert.ToByte(iTemp);
                    iTemp = WORD_BIT_Addreess;
                    iTemp >>= 8;
                    Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);

                    Half_Word = CommonConstants.GetHalfWord(BitCalculation);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
                else
                {
                    // Only an empty m_str_opcode reaches this case. The parsed operand value
                    // itself is written as two bytes, low byte first, so 300 becomes 0x2C then
                    // 0x01.
                    iTemp = (OprCal) & 0xff;
                    Half_Word[0] = Convert.ToByte(iTemp);
                    iTemp = OprCal;
                    iTemp >>= 8;
                    Half_Word[1] = Convert.ToByte(iTemp & 0xff);
                    m_file_ladderdownload.WriteByte(Half_Word[0]);
                    m_file_ladderdownload.WriteByte(Half_Word[1]);
                }
            }
        }


        /// <summary>
        /// Method starts with an argument, "opr'. Creates Address of RAMs.
        /// </summary>
        /// <param name="opr"></param>
        public void CalculateRAMAddr_DoubleWordInstruction(string opr)
        {
            // The steps match CalculateRAMAddr, but every address is written as four bytes from
            // GetWord, with no bit number after it.
            string opr1 = opr;

            bool canCompute = false;

            if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID))
            {
                // The six listed product IDs are excluded from the 1700 remap. On other FL004
                // products an MW operand of 1700 or more is shifted down by 100 as in
                // CalculateRAMAddr, and M operands are not remapped here.
                if (!(CommonConstants.ProductDataInfo.iProductID == 1311 ||
                    CommonConstants.ProductDataInfo.iProductID == 1872 ||
                    CommonConstants.ProductDataInfo.iProductID == 969 ||
                    CommonConstants.ProductDataInfo.iProductID == 990 ||
                    CommonConstants.ProductDataInfo.iProductID == 989 ||
                    CommonConstants.ProductDataInfo.iProductID == 992))
                {
                    if (opr.Length > 0)
                    {
                        if (m_str_opcode == MW_Prefix)
                        {
                            string str = "";
                            int temp = 0;

                            str = opr;
                            temp = Convert.ToInt32(str);
                            if (temp >= 1700)
                            {
                                str = "";

                                temp = temp - 1700 + 1600;
                                str += temp.ToString();
                                opr = str;
                                opr1 = opr;
                                canCompute = true;
                            }

                        }
                    }
                }
            }

            // Only XW, YW and MW are expanded in this method; X, Y and M are not passed through
            // GetBitAddress_Expansion.
            if (m_str_opcode == XW_Prefix || m_str_opcode == YW_Prefix || m_str_opcode == MW_Prefix)
            {
                if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))
                {
                    // For the listed product IDs MW is always expanded, since canCompute can't be
                    // set for them above.
                    if (CommonConstants.ProductDataInfo.iProductID == 1311 ||
                        CommonConstants.ProductDataInfo.iProductID == 1872 ||
                        CommonConstants.ProductDataInfo.iProductID == 969 ||
                        CommonConstants.ProductDataInfo.iProductID == 990 ||
                        CommonConstants.ProductDataInfo.iProductID == 989 ||
                        CommonConstants.ProductDataInfo.iProductID == 992)
                    {
                        opr = GetRegisterAddress_Expansion(opr);
                    }
                    else
                    {
                        if (m_str_opcode == MW_Prefix)
                        {
                            if (!canCompute)
                                opr = GetRegisterAddress_Expansion(opr); /* BIT OPERATION*/
                        }
                        else
                        {
                            opr = GetRegisterAddress_Expansion(opr); /* BIT OPERATION*/
                        }
                    }

                }
                else
                    opr = GetRegisterAddress_Expansion(opr); /* BIT OPERATION*/
            }

            // int.Parse throws on text that is not an integer, including an expanded operand that
            // isn't numeric.
            int OprCal = int.Parse(opr);
            int BitCalculation = 0;
            int DevCounter = 0;
            byte[] Word = new byte[4];
            int WORD_BIT_Addreess = 0, iModRAMAddress = 0;
            // X, Y and M fall into this branch here, unlike in CalculateRAMAddr, and are addressed
            // from the raw operand as bit devices.
            if ((m_str_opcode != string.Empty) && (m_str_opcode != XW_Prefix) && (m_str_opcode != YW_Prefix)
                && (m_str_opcode != MW_Prefix))
            {
                // Word registers add two bytes per operand. TDevice, CDevice, X, Y, B, S, M and TR
                // use OprCal / 16 as the word index, so X with OprCal 37 gives m_Starting_Addr +
                // 4.
                if ((m_str_opcode != TDevice_Prefix) && (m_str_opcode != CDevice_Prefix) && (m_str_opcode != "X") && (m_str_opcode != "Y") && (m_str_opcode != "B") && (m_str_opcode != "S") && (m_str_opcode != "M") && (m_str_opcode != "TR"))
                    WORD_BIT_Addreess = m_Starting_Addr + OprCal * 2;
                else
                {
                    DevCounter = OprCal / 16;
                    BitCalculation = OprCal % 16;
                    WORD_BIT_Addreess = m_Starting_Addr + DevCounter * 2;
                }
                // The address goes out as the four bytes GetWord returns, written in array order.
                Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                m_file_ladderdownload.WriteByte(Word[0]);
                m_file_ladderdownload.WriteByte(Word[1]);
                m_file_ladderdownload.WriteByte(Word[2]);
                m_file_ladderdownload.WriteByte(Word[3]);
            }
            else
            {
                CommonConstants.PlcModuleInfo _PlcModuleInfo;
                if (m_str_opcode == XW_Prefix) /* To avoid decoding for physical input*/
                {

                    // The XW index comes from characters 2 and 3 of the original text, as in
                    // CalculateRAMAddr.
                    opr1 = opr1[2].ToString() + opr1[3].ToString();

                    iModRAMAddress = Convert.ToInt32(opr1);

                    if (OprCal == 0)
                    {
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetXW + 2 * iModRAMAddress;
                    }
                    else
                    {
                        // As in CalculateRAMAddr, a slot number that matches no populated slot
                        // leaves the address at 0.
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetXW + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
                else if (m_str_opcode == YW_Prefix)
                {
                    opr1 = opr1[2].ToString() + opr1[3].ToString();

                    iModRAMAddress = Convert.ToInt32(opr1);

                    if (OprCal == 0)
                    {
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetYW + 2 * iModRAMAddress;
                    }
                    else
                    {
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetYW + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
                else if (m_str_opcode == MW_Prefix)
                {
                    // A remapped MW operand uses the shifted number as its index together with the
                    // header offset; any other MW operand slices characters 2 and 3.
                    if (canCompute)
                    {
                        iModRAMAddress = Convert.ToInt32(opr);
                    }
                    else
                    {
                        opr1 = opr1[2].ToString() + opr1[3].ToString();

                        iModRAMAddress = Convert.ToInt32(opr1);
                    }
                    if (OprCal == 0 || canCompute)
                    {
                        WORD_BIT_Addreess = m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetMW + 2 * iModRAMAddress;
                    }
                    else
                    {

                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetMW + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
                else
                {
                    // An empty opcode writes the operand value itself as four bytes.
                    Word = CommonConstants.GetWord(OprCal);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
            }
        }


        /// <summary>
        /// Method starts with an argument, "opr'. Creates Address of RAMs.
        /// </summary>
        /// <param name="opr"></param>
        public void CalculateRAMAddr_UnsignedDoubleWordInstruction(string opr)
        {
            // This is the unsigned counterpart: there is no product-specific 1700 remap, so XW, YW
            // and MW are always expanded, and the arithmetic is done in uint.
            string opr1 = opr;

            if (m_str_opcode == XW_Prefix || m_str_opcode == YW_Prefix || m_str_opcode == MW_Prefix)
                opr = GetRegisterAddress_Expansion(opr); /* BIT OPERATION*/

            // UInt32.Parse throws for negative or non-integer text.
            uint OprCal = UInt32.Parse(opr);
            uint BitCalculation = 0;
            uint DevCounter = 0;

            byte[] Word = new byte[4];
            uint WORD_BIT_Addreess = 0, iModRAMAddress = 0;

            if ((m_str_opcode != string.Empty) && (m_str_opcode != XW_Prefix) && (m_str_opcode != YW_Prefix)
                && (m_str_opcode != MW_Prefix))
            {
                // X, Y and M are bit devices here too, so OprCal 37 gives m_Starting_Addr + 4,
                // while word registers add OprCal * 2.
                if ((m_str_opcode != TDevice_Prefix) && (m_str_opcode != CDevice_Prefix) && (m_str_opcode != "X") && (m_str_opcode != "Y") && (m_str_opcode != "B") && (m_str_opcode != "S") && (m_str_opcode != "M") && (m_str_opcode != "TR"))
                    WORD_BIT_Addreess = (uint)m_Starting_Addr + OprCal * 2;
                else
                {
                    DevCounter = OprCal / 16;
                    BitCalculation = OprCal % 16;
                    WORD_BIT_Addreess = (uint)m_Starting_Addr + DevCounter * 2;
                }
                // The address is written as the four bytes GetWord returns, in array order.
                Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                m_file_ladderdownload.WriteByte(Word[0]);
                m_file_ladderdownload.WriteByte(Word[1]);
                m_file_ladderdownload.WriteByte(Word[2]);
                m_file_ladderdownload.WriteByte(Word[3]);
            }
            else
            {
                CommonConstants.PlcModuleInfo _PlcModuleInfo;
                if (m_str_opcode == XW_Prefix) /* To avoid decoding for physical input*/
                {
                    opr1 = opr1[2].ToString() + opr1[3].ToString();


                    iModRAMAddress = Convert.ToUInt32(opr1);

                    if (OprCal == 0)
                    {
                        // The base and the offset are added as int and then cast to uint before
                        // the scaled index is added, so index 5 adds 10.
                        WORD_BIT_Addreess = (uint)(m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetXW) + 2 * iModRAMAddress;
                    }
                    else
                    {
                        // Slotct is an int and OprCal a uint; the comparison promotes both to
                        // long, so they compare as plain numbers.
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = (uint)(m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetXW) + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
                else if (m_str_opcode == YW_Prefix)
                {
                    opr1 = opr1[2].ToString() + opr1[3].ToString();

                    iModRAMAddress = Convert.ToUInt32(opr1);

                    if (OprCal == 0)
                    {
                        WORD_BIT_Addreess = (uint)(m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetYW) + 2 * iModRAMAddress;
                    }
                    else
                    {
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = (uint)(m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetYW) + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
                else if (m_str_opcode == MW_Prefix)
                {
                    // MW here always takes characters 2 and 3 and may use a slot offset, since
                    // this method has no canCompute path.
                    opr1 = opr1[2].ToString() + opr1[3].ToString();

                    iModRAMAddress = Convert.ToUInt32(opr1);

                    if (OprCal == 0)
                    {
                        WORD_BIT_Addreess = (uint)(m_Starting_Addr + _ObjModuleHeaderInfo.intRAM_OffsetMW) + 2 * iModRAMAddress;
                    }
                    else
                    {
                        for (int Slotct = 1; Slotct <= _ObjModuleHeaderInfo.intNoModules; Slotct++)
                        {
                            _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                            if (_PlcModuleInfo.intModuleType > 0)
                            {
                                if (Slotct == OprCal)
                                {
                                    _PlcModuleInfo = (CommonConstants.PlcModuleInfo)(_listOfSlotsIoAllocation[Slotct - 1]);
                                    WORD_BIT_Addreess = (uint)(m_Starting_Addr + _PlcModuleInfo.intRAM_OffsetMW) + 2 * iModRAMAddress;
                                    break;
                                }
                            }
                        }
                    }

                    Word = CommonConstants.GetWord(WORD_BIT_Addreess);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
                else
                {
                    // An empty opcode writes the operand value itself as four bytes.
                    Word = CommonConstants.GetWord(OprCal);
                    m_file_ladderdownload.WriteByte(Word[0]);
                    m_file_ladderdownload.WriteByte(Word[1]);
                    m_file_ladderdownload.WriteByte(Word[2]);
                    m_file_ladderdownload.WriteByte(Word[3]);
                }
            }
        }

        /// <summary>
        /// Method Starting with an argument, "opr". Creates Address of RAMs.
        /// </summary>
        /// <param name="opr"></param>
        public void CalculateRAMAddr_FloatInstruction(string opr)
        {
            float n = 0.0f;
            // buffer starts at Marshal.SizeOf(float), 4 bytes, but is then replaced by the array
            // RawSerialize returns, and that array's full length is written.
            byte[] buffer = new byte[Marshal.SizeOf(n)]; // Create buffer                    

            // Single.Parse follows the current culture, so the decimal separator expected in opr
            // depends on the machine's regional settings.
            float fOprCal = Single.Parse(opr);
            buffer = CommonConstants.RawSerialize(fOprCal);
            m_file_ladderdownload.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Method starts with an argument, "op". Gets the starting Address.
        /// </summary>
        /// <param name="op"></param>
        public void GetStartingAddr(string op)
        {

            // InitStartingAdressVariables runs before the switch reads any of the start address
            // fields.
            InitStartingAdressVariables();
            // Bit and word forms share a base for B/RW, X/XW, Y/YW and M/MW, while S, C and T each
            // have separate register and device bases. An op that matches no case leaves
            // m_Starting_Addr unassigned here, and the CalculateRAMAddr methods add their offsets
            // to whatever value it holds.
            switch (op)
            {
                case "B":
                case RW_Prefix: m_Starting_Addr = B_InternalCoil_Start_Addr; break;

                case "X":
                case XW_Prefix: m_Starting_Addr = X_PhysicalInput_Start_Addr; break;

                case "Y":
                case YW_Prefix: m_Starting_Addr = Y_PhysicalOutput_Start_Addr; break;

                case "S": m_Starting_Addr = S_SystemDevice_Start_Addr; break;
                case SW_Prefix: m_Starting_Addr = S_SystemRegister_Start_Addr; break;

                case "M":
                case MW_Prefix: m_Starting_Addr = M_ConfigRegister_Start_Addr; break;

                case "C": m_Starting_Addr = C_CounterRegister_Start_Addr; break;
                case CDevice_Prefix: m_Starting_Addr = C_CounterDevice_Start_Addr; break;

                case "T": m_Starting_Addr = T_TimerRegister_Start_Addr; break;
                case TDevice_Prefix: m_Starting_Addr = T_TimerDevice_Start_Addr; break;

                case "D": m_Starting_Addr = D_DataRegister_Start_Addr; break;

                case "I": m_Starting_Addr = I_Index_Start_Addr; break;
                case "J": m_Starting_Addr = J_Index_Start_Addr; break;
                case "K": m_Starting_Addr = K_Index_Start_Addr; break;

                case "R": m_Starting_Addr = R_Retentive_Start_Addr; break;
                case "TR": m_Starting_Addr = T_Temporary_Start_Addr; break;
            }

        }

        /// <summary>
        /// Method starts with Arguments "_objListModuleInfo" which is an ArrayList, "pIndex", and "pStatus".
        /// </summary>
        /// <param name="_objListModuleInfo"></param>
        /// <param name="pIndex"></param>
        /// <param name="pStatus"></param>
        /// <returns></returns>
        public int GetConfigureSlotIndex(ArrayList _objListModuleInfo, int pIndex, int pStatus)
        {
            // pValueSlot stays 0 when no slot qualifies or pIndex is 0 or less, so a result of 0
            // means no configured slot was found.
            int pValueSlot = 0;
            CommonConstants.PlcModuleInfo _objPlcModuleInfo;
            // RamAdd is declared outside the loop. For a pStatus other than 0, 1 or 2 it stays 0,
            // so only the module type decides.
            int RamAdd = 0;


            // Searches downward from slot pIndex to slot 1, where the list index is the slot
            // number minus 1. Example: with pIndex 3, slot 3 of type 0, and slot 2 of type 1 with
            // offset 40, the result is 2.
            for (int Slotct = pIndex; Slotct > 0; Slotct--)
            {
                _objPlcModuleInfo = (CommonConstants.PlcModuleInfo)(_objListModuleInfo[Slotct - 1]);

                if (pStatus == 0) RamAdd = _objPlcModuleInfo.intRAM_OffsetXW;
                else if (pStatus == 1) RamAdd = _objPlcModuleInfo.intRAM_OffsetYW;
                else if (pStatus == 2) RamAdd = _objPlcModuleInfo.intRAM_OffsetMW;

                // A slot qualifies if it holds a module and its offset for the chosen kind (0 XW,
                // 1 YW, 2 MW) is not 255.
                if ((_objPlcModuleInfo.intModuleType > 0) && RamAdd != 255)
                {
                    pValueSlot = Slotct;
                    break;
                }
            }
            return pValueSlot;

        }


        /// <summary>
        /// Method Starting with Argument "addr".
        /// </summary>
        /// <param name="addr"></param>
        public void SetTwoByte(int addr)
        {
            byte[] TempByte = new byte[2];
            // addr is written as the two bytes GetHalfWord returns, in array order; the 2-byte
            // array created above is replaced by that result.
            TempByte = CommonConstants.GetHalfWord(addr);

            m_file_ladderdownload.WriteByte(TempByte[0]);
            m_file_ladderdownload.WriteByte(TempByte[1]);

        }

        /// <summary>
        /// Method starts with an Argument (string pStr).
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public string GetPrefix(string pStr)
        {
            string tempStr = string.Empty;
            // Exactly I, J or K is returned unchanged. A null pStr passes these comparisons and
            // then throws at pStr.Length.
            if (pStr == "I" || pStr == "J" || pStr == "K")
                tempStr = pStr;
            else
            {
                // Collects the leading run of uppercase letters and dots and stops at the first
                // other character, so XW0102 gives XW, D100 gives D and 100 gives an empty string.
                for (int iSt = 0; iSt < pStr.Length; iSt++)
                {
                    // Insert at iSt appends, because tempStr holds exactly iSt characters at each
                    // step.
                    if ((pStr[iSt] >= 'A' && pStr[iSt] <= 'Z') || pStr[iSt] == '.')
                        tempStr = tempStr.Insert(iSt, pStr[iSt].ToString());
                    else
                    {
                        break;
                    }

                }
            }
            return tempStr;
        }

        /// <summary>
        /// Method starts with Arguments "r" for Row and "c" for Column.
        /// It pushes all the Numbers that come to the CFRF Stack.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        public void Push_CFRF(int r, int c)
        {
            // The top index is incremented before each store, so it always points at the last
            // value written. The row goes in first, then the column, and CFRF_Stack must have room
            // for both or the array write throws.
            TopofStack_CFRF = TopofStack_CFRF + 1;
            CFRF_Stack[TopofStack_CFRF] = r;

            TopofStack_CFRF = TopofStack_CFRF + 1;
            CFRF_Stack[TopofStack_CFRF] = c;
        }

        /// <summary>
        /// Pops out from CFRF Stack and pushes them out to Row and Column respectively.
        /// </summary>
        public void Pop_CFRF()
        {
            // Pops in the reverse order of Push_CFRF: the column comes off first, then the row,
            // into Pop_FW_Col and Pop_FW_Row, where callers read them.
            Pop_FW_Col = CFRF_Stack[TopofStack_CFRF];
            TopofStack_CFRF--;

            Pop_FW_Row = CFRF_Stack[TopofStack_CFRF];
            TopofStack_CFRF--;
        }

        /// <summary>
        /// Method starts with Arguments "r" for Row and "c" for Column.
        /// It pushes all the Numbers that come to the CBRB Stack.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        public void Push_CBRB(int r, int c)
        {
            // Uses the same layout as Push_CFRF but on the separate CBRB stack and top index, so
            // the two stacks never share entries.
            TopofStack_CBRB = TopofStack_CBRB + 1;
            CBRB_Stack[TopofStack_CBRB] = r;

            TopofStack_CBRB = TopofStack_CBRB + 1;
            CBRB_Stack[TopofStack_CBRB] = c;
        }
        /// <summary>
        /// Pops out from CBRB Stack and pushes them out to Row and Column respectively.
        /// </summary>
        public void Pop_CBRB()
        {
            // Reverses Push_CBRB: the column goes into Pop_BL_Col and then the row into
            // Pop_BL_Row, which moves the top index down by two.
            Pop_BL_Col = CBRB_Stack[TopofStack_CBRB];
            TopofStack_CBRB--;

            Pop_BL_Row = CBRB_Stack[TopofStack_CBRB];
            TopofStack_CBRB--;
        }

        #endregion
    }
}
