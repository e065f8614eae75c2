/*
 * Turns the raw bytes of an uploaded ladder program into operand text. Helpers read two-byte,
 * four-byte or float values from the FileStream and write text to a StreamWriter. Each read
 * advances the stream, so callers must consume a record's fields in order. To name an address, the
 * code picks a prefix from the address range it falls in and subtracts that area's start address.
 * For the X, Y and M areas and their word forms it also finds the owning module in
 * _listOfSlotsIoAllocation to get a module number and RAM offset, then builds the name as prefix,
 * zero-padded module number and zero-padded position.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Windows.Forms;



namespace ClassList
{
    #region class LadderScreen
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Writes one operand field as two comma-separated items. For code 4 it writes the raw
        /// number and then 4; otherwise it writes the register name decoded from addr and then the
        /// code itself. For example, code 4 with addr 25 writes "25,4". Nothing ends the line, so
        /// the caller supplies any separator or line break between fields.
        /// </summary>
        public void IsRegorConstant(StreamWriter s_wrt, int iIndexReg, int addr)
        {
            string op = string.Empty;            
            // Code 4 marks a constant, so no name lookup is done. Every other code is treated as a
            // register address.
            if (iIndexReg == 4)
            {
                s_wrt.Write(addr);
                s_wrt.Write(",");
                s_wrt.Write("4"); 
            }            
            else
            {
                // A code other than 4 is written back unchanged after the name, so the text keeps
                // the original code next to the register.
                op = GetOperandForRegAddr_Upload(addr);
                s_wrt.Write(op);
                s_wrt.Write(",");
                s_wrt.Write(iIndexReg);
            }            
        }

        /// <summary>
        /// Gives the same output as the int overload, for addresses read as unsigned words. The
        /// cast to int before the register lookup leaves any value up to int.MaxValue unchanged.
        /// </summary>
        public void IsRegorConstant(StreamWriter s_wrt, int iIndexReg, UInt32 addr)
        {
            string op = string.Empty;
            if (iIndexReg == 4)
            {
                // Writing the uint directly keeps a large constant such as 40000 positive in the
                // text.
                s_wrt.Write(addr);
                s_wrt.Write(",");
                s_wrt.Write("4");
            }
            else
            { 
                op = GetOperandForRegAddr_Upload((int)addr);
                s_wrt.Write(op);
                s_wrt.Write(",");
                s_wrt.Write(iIndexReg);
            }
        }

        /// <summary>
        /// Float constants have no register form, so the value is always followed by the constant
        /// code 4. TextWriter formats the float through the writer's format provider, so the
        /// decimal separator follows that culture.
        /// </summary>
        public void IsRegorConstant(StreamWriter s_wrt, float addr)
        {
            s_wrt.Write(addr);
            s_wrt.Write(",");
            s_wrt.Write("4");
        }

        /// <summary>
        /// Reads the next two bytes at the stream's current position and combines them with
        /// CommonConstants.MAKEWORD, the signed form that ReadBytes_RegisterorConstant uses for
        /// constants. The stream moves forward by two bytes.
        /// </summary>
        public int ReadTwoBytes(FileStream f_Obj)
        {
            Byte[] bArrTwobytes = new Byte[2];
            f_Obj.Read(bArrTwobytes, 0, 2);
            return CommonConstants.MAKEWORD(bArrTwobytes[0], bArrTwobytes[1]);
        }

        /// <summary>
        /// Reads four bytes and builds a signed int through CommonConstants.MAKEINT.
        /// ReadFourBytes_UnSigned reads the same four bytes as a UInt32 instead.
        /// </summary>
        public int ReadFourBytes(FileStream f_Obj)
        {
            Byte[] bArrFourbytes = new Byte[4];
            f_Obj.Read(bArrFourbytes, 0, 4);
            return CommonConstants.MAKEINT(bArrFourbytes);
        }

        /// <summary>
        /// Unsigned counterpart of ReadFourBytes. The choice between the two only changes how the
        /// four bytes are interpreted; both advance the stream by four.
        /// </summary>
        public UInt32 ReadFourBytes_UnSigned(FileStream f_Obj)
        {
            Byte[] bArrFourbytes = new Byte[4];
            f_Obj.Read(bArrFourbytes, 0, 4);
            return CommonConstants.MAKEUINT(bArrFourbytes);
        }

        /// <summary>
        /// Two-byte unsigned read through MAKEUWORD. It is used where an address must not become
        /// negative, as in ReadBytes_RegisterorConstant_Unsigned.
        /// </summary>
        public uint ReadTwoBytes_UnSigned(FileStream f_Obj)
        {
            Byte[] bArrTwobytes = new Byte[2];
            f_Obj.Read(bArrTwobytes, 0, 2);
            return CommonConstants.MAKEUWORD(bArrTwobytes[0], bArrTwobytes[1]);
        }

        /// <summary>
        /// Reads a four-byte float. The buffer length comes from Marshal.SizeOf of a float, which
        /// is 4 and matches the fixed count passed to Read. RawDeserialize maps the bytes onto a
        /// float, and the cast unboxes the result.
        /// </summary>
        public float ReadFloatValue(FileStream f_Obj)
        { 
            float fConstantValue = 0;
            Byte[] UploadedData = new Byte[System.Runtime.InteropServices.Marshal.SizeOf(fConstantValue)];
            f_Obj.Read(UploadedData, 0, 4);
            fConstantValue = (float)CommonConstants.RawDeserialize(UploadedData, typeof(float));
            return fConstantValue;
        }

        /// <summary>
        /// Decodes one four-byte register-or-constant field whose address is always unsigned. The
        /// first two bytes are the address and the next two the type code, and the UInt32
        /// IsRegorConstant overload writes the pair. The two reads must stay in this order because
        /// each advances the shared stream.
        /// </summary>
        public void ReadBytes_RegisterorConstant_Unsigned(FileStream f_Obj, StreamWriter s_wrt)
        {
            uint iAddr = 0;
            
            int IsRegorConst = 0;
                      
            //Copy the Address value
            iAddr = ReadTwoBytes_UnSigned(f_Obj);

            //Get whether Its a Register or Constant value
            IsRegorConst = ReadTwoBytes(f_Obj);
            
            // A constant (code 4) is written as the unsigned number; any other code is turned into
            // a register name.
            IsRegorConstant(s_wrt,IsRegorConst,iAddr);
        }

        /// <summary>
        /// Decodes one four-byte register-or-constant field and writes it as text. On FP3-series
        /// products the whole field is read at once, so the type code in bytes 2 and 3 can decide
        /// how bytes 0 and 1 are read. Other products read the address and code as two signed
        /// words.
        /// </summary>
        public void ReadBytes_RegisterorConstant(FileStream f_Obj, StreamWriter s_wrt)
        {
            int iAddr = 0;
            
            int IsRegorConst = 0;

            // The product check reads the shared CommonConstants.ProductDataInfo. The same bytes
            // therefore decode differently depending on the product currently set there.
            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
            {
                //Get whether Its a Register or Constant value
                Byte[] UploadedData = new Byte[4];
                // Both paths consume exactly four bytes, which keeps the stream aligned on the
                // next field.
                f_Obj.Read(UploadedData, 0, UploadedData.Length);
                IsRegorConst = CommonConstants.MAKEWORD(UploadedData[2], UploadedData[3]);
                //If constant value get the signed value otherwise unsigned value    
                if (IsRegorConst == 4)
                {
                    // Constants keep their sign, so a constant whose word value is -5 is written
                    // as "-5,4".
                    iAddr = CommonConstants.MAKEWORD(UploadedData[0], UploadedData[1]);

                }
                else
                {
                    // Register addresses are read unsigned so that high addresses stay positive
                    // before the name lookup.
                    iAddr = CommonConstants.MAKEUWORD(UploadedData[0], UploadedData[1]);
                }
            }
            else
            {
                //Copy the Address value
                iAddr = ReadTwoBytes(f_Obj);

                //Get whether Its a Register or Constant value
                IsRegorConst = ReadTwoBytes(f_Obj);
            }

            
           
            // Hands the decoded address and code to the int overload, which writes either the
            // constant or the register name.
            IsRegorConstant(s_wrt, IsRegorConst, iAddr);
        }

        /// <summary>
        /// Reads one two-byte register address through the signed ReadTwoBytes and writes only its
        /// operand name, with no code or separator after it.
        /// </summary>
        public void WriteSingleRegister(FileStream f_Obj, StreamWriter s_wrt)
        {
            int iReg = 0;
            string registerName = string.Empty;
            //Copy the Reg value
            iReg = ReadTwoBytes(f_Obj);
            registerName = GetOperandForRegAddr_Upload(iReg);
            s_wrt.Write(registerName);
        }

        /// <summary>
        /// Works like WriteSingleRegister but builds the address with MAKEUWORD, so the two bytes
        /// are taken as unsigned before the name lookup. Exactly two bytes are consumed.
        /// </summary>
        public void WriteSingleRegister_UWORD(FileStream f_Obj, StreamWriter s_wrt)
        {
            int iReg = 0;
            string registerName = string.Empty;

            Byte[] UploadedData = new Byte[2];
            f_Obj.Read(UploadedData, 0, UploadedData.Length);

            //Copy the Reg value
            iReg = CommonConstants.MAKEUWORD(UploadedData[0], UploadedData[1]);


            // An address that falls in no register range gets an empty prefix and is named by the
            // final branch of GetOperandForRegAddr_Upload.
            registerName = GetOperandForRegAddr_Upload(iReg);
            s_wrt.Write(registerName);
        }

        /// <summary>
        /// Reads a four-byte coil field: a two-byte relay address followed by a two-byte bit
        /// position. It writes the bit operand name with WriteLine, so a coil ends the current
        /// output line.
        /// </summary>
        public void WriteSingleCoil(FileStream f_Obj, StreamWriter s_wrt)
        {
            int iRelay = 0;
            int bitPos = 0;
            string operandName = string.Empty;

            //Copy the Relay value
            iRelay = ReadTwoBytes(f_Obj);
            
            //Copy the bit position of the relay
            bitPos = ReadTwoBytes(f_Obj);

            // An address of 0 makes GetOperandForBitAddr_Upload return just the bit position as
            // text.
            operandName = GetOperandForBitAddr_Upload(iRelay, bitPos);
            s_wrt.WriteLine(operandName);
        }

        /// <summary>
        /// Turns a bit address and bit position into an operand name, taking the prefix from
        /// GetOperandPrefix_BitAddr. For X, Y and M it finds the owning module in the module list
        /// and adds COUNTER times the word distance from that module's RAM offset to the bit
        /// position. Other prefixes get a flat index, padded so that prefix and digits fill six
        /// characters.
        /// </summary>
        public string GetOperandForBitAddr_Upload(int addr, int bitpos)
        {
            string operand = string.Empty;
            string addr_ten_string = string.Empty;
            string prefix = string.Empty;
            
            int _Starting_Addr = 0;
            // COUNTER is the multiplier that turns a word index into a bit index in every branch
            // below.
            int iTotalCounters = COUNTER;

            CommonConstants.PlcModuleInfo infoModuleKeepOperand;
            string strNoOfZeros = string.Empty;
            string strBitPos = string.Empty;
            int iModuleKeepOperand = 0;
            int ioffsetVal = 0;
            bool blnassigned = false;
            int iValue1 = 0;
            int iOperand = 0;

            // Address 0 skips the prefix and module lookup entirely, and the result is the bit
            // position alone; for example, bitpos 7 gives "7".
            if (addr == 0)
            {
                operand = bitpos.ToString();
            }
            else
            {
                // An address in no bit range gets an empty prefix, which matches none of X, Y or M
                // and is handled by the final branch.
                prefix = GetOperandPrefix_BitAddr(addr);

                // The area start is read from m_Starting_Addr right after GetStartingAddr(prefix)
                // runs, so this call must come first.
                GetStartingAddr(prefix);
                _Starting_Addr = m_Starting_Addr;

                if (prefix == "X")
                {
                    blnassigned = false;
                    // From here addr is relative to the start of the X area, and 0 means the first
                    // word of that area.
                    addr = addr - _Starting_Addr;
                    if (addr == 0)
                    {
                        // At the first word, a header XW offset other than 255 puts the address in
                        // module 0 at the header offset. The modules are searched only when the
                        // header offset is 255.
                        if (_ObjModuleHeaderInfo.intRAM_OffsetXW == 255)
                        {
                            // Scans modules in slot order and stops at the first one with a
                            // non-zero type, an XW offset other than 255, and an offset greater
                            // than the relative address. The list may hold fewer entries than
                            // intNoModules only if that count disagrees with it.
                            for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];

                                if (infoModuleKeepOperand.intModuleType > 0)
                                {
                                    if (!(infoModuleKeepOperand.intRAM_OffsetXW == 255))
                                    {
                                        if (infoModuleKeepOperand.intRAM_OffsetXW > addr)
                                        {
                                            // The returned value is both the module number placed
                                            // in the name and, minus one, the list index whose XW
                                            // offset is subtracted from addr. A value of 0 selects
                                            // the header offset instead.
                                            iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetXW);
                                            if (iModuleKeepOperand == 0)
                                                ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                                            else
                                            {
                                                // Reads the slot that GetConfigureSlotIndex
                                                // returned, not the scanned slot i, because the
                                                // offset to subtract comes from that returned slot.
                                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                                ioffsetVal = infoModuleKeepOperand.intRAM_OffsetXW;
                                            }

                                            // blnassigned stops the fallback below from replacing
                                            // the module found in this scan.
                                            blnassigned = true;
                                            break; 
                                        }
                                    }
                                }
                            }

                            // When no module offset lies above addr, the address goes to the last
                            // qualifying module from GetDefinedModules(0). If it returns 0, the
                            // header offset is used.
                            if (!blnassigned)
                            {
                                iModuleKeepOperand = GetDefinedModules(0);
                                if (iModuleKeepOperand == 0)
                                    ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                                else
                                {
                                    infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                    ioffsetVal = infoModuleKeepOperand.intRAM_OffsetXW;
                                }
                            }
                        }
                        else
                        {
                            iModuleKeepOperand = 0;
                            // With a usable header XW offset, the first X word is attributed to
                            // module 0 and measured from that header offset.
                            ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                        }
                    }
                    else
                    {
                        // Any other relative address runs the same scan for the first offset above
                        // addr, without the header check.
                        for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];
                            if (infoModuleKeepOperand.intModuleType > 0)
                            {
                                if (!(infoModuleKeepOperand.intRAM_OffsetXW == 255))
                                {
                                    if (infoModuleKeepOperand.intRAM_OffsetXW > addr)
                                    {
                                        iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetXW);

                                        if (iModuleKeepOperand == 0)
                                            ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                                        else
                                        {
                                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                            ioffsetVal = infoModuleKeepOperand.intRAM_OffsetXW;
                                        }

                                        blnassigned = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!blnassigned)
                        {
                            iModuleKeepOperand = GetDefinedModules(0);
                            if (iModuleKeepOperand == 0)
                                ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                            else
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                ioffsetVal = infoModuleKeepOperand.intRAM_OffsetXW;
                            }
                        }
                    }

                    // Converts the byte distance from the module's offset into a word count, then
                    // into a bit number. For example, addr 10 with offset 6 gives word 2, so
                    // bitpos becomes 2 * COUNTER plus the incoming bit position; an odd distance
                    // such as 7 - 6 truncates to word 0.
                    iValue1 = (addr - ioffsetVal) / 2;
                    bitpos = iTotalCounters * iValue1 + bitpos;
                    strNoOfZeros = GetNumberofZerosForOprand(iModuleKeepOperand, 2);
                    strBitPos = GetNumberofZerosForOprand(bitpos, 3);
                    // The module number is padded to two digits and the bit number to three; for
                    // example, module 3 and bit 5 give "X03005". Numbers already wider than their
                    // field are written without padding.
                    operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + bitpos.ToString();
                }
                else if (prefix == "Y")
                {
                    blnassigned = false;
                    addr = addr - _Starting_Addr;
                    if (addr == 0)
                    {
                        if (_ObjModuleHeaderInfo.intRAM_OffsetYW == 255)
                        {
                            for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];

                                if (infoModuleKeepOperand.intModuleType > 0)
                                {
                                    if (!(infoModuleKeepOperand.intRAM_OffsetYW == 255))
                                    {
                                        if (infoModuleKeepOperand.intRAM_OffsetYW > addr)
                                        {
                                            iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetYW);
                                            if (iModuleKeepOperand == 0)
                                                ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                                            else
                                            {
                                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                                ioffsetVal = infoModuleKeepOperand.intRAM_OffsetYW;
                                            }

                                            blnassigned = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (!blnassigned)
                            {
                                // Argument 1 makes GetDefinedModules look at YW offsets when
                                // picking the last module.
                                iModuleKeepOperand = GetDefinedModules(1);
                                if (iModuleKeepOperand == 0)
                                    ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                                else
                                {
                                    infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                    ioffsetVal = infoModuleKeepOperand.intRAM_OffsetYW;
                                }
                            }
                        }
                        else
                        {
                            iModuleKeepOperand = 0;
                            ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];
                            if (infoModuleKeepOperand.intModuleType > 0)
                            {
                                if (!(infoModuleKeepOperand.intRAM_OffsetYW == 255))
                                {
                                    if (infoModuleKeepOperand.intRAM_OffsetYW > addr)
                                    {
                                        iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetYW);

                                        if (iModuleKeepOperand == 0)
                                            ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                                        else
                                        {
                                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                            ioffsetVal = infoModuleKeepOperand.intRAM_OffsetYW;
                                        }

                                        blnassigned = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!blnassigned)
                        {
                            iModuleKeepOperand = GetDefinedModules(1);
                            if (iModuleKeepOperand == 0)
                                ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                            else
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                ioffsetVal = infoModuleKeepOperand.intRAM_OffsetYW;
                            }
                        }
                    }

                    // Same word and bit arithmetic and the same two- and three-digit padding as X,
                    // so the names differ only in the prefix letter.
                    iValue1 = (addr - ioffsetVal) / 2;
                    bitpos = iTotalCounters * iValue1 + bitpos;
                    strNoOfZeros = GetNumberofZerosForOprand(iModuleKeepOperand, 2);
                    strBitPos = GetNumberofZerosForOprand(bitpos, 3);
                    operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + bitpos.ToString();
                }
                else if (prefix == "M")
                {
                    // M uses the same module lookup with MW offsets and GetDefinedModules(2), but
                    // how the name is built depends on the product.
                    blnassigned = false;
                    addr = addr - _Starting_Addr;
                    if (addr == 0)
                    {
                        if (_ObjModuleHeaderInfo.intRAM_OffsetMW == 255)
                        {
                            for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];

                                if (infoModuleKeepOperand.intModuleType > 0)
                                {
                                    if (!(infoModuleKeepOperand.intRAM_OffsetMW == 255))
                                    {
                                        if (infoModuleKeepOperand.intRAM_OffsetMW > addr)
                                        {
                                            iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetMW);
                                            if (iModuleKeepOperand == 0)
                                                ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                                            else
                                            {
                                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                                ioffsetVal = infoModuleKeepOperand.intRAM_OffsetMW;
                                            }

                                            blnassigned = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (!blnassigned)
                            {
                                iModuleKeepOperand = GetDefinedModules(2);
                                if (iModuleKeepOperand == 0)
                                    ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                                else
                                {
                                    infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                    ioffsetVal = infoModuleKeepOperand.intRAM_OffsetMW;
                                }
                            }
                        }
                        else
                        {
                            iModuleKeepOperand = 0;
                            ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];
                            if (infoModuleKeepOperand.intModuleType > 0)
                            {
                                if (!(infoModuleKeepOperand.intRAM_OffsetMW == 255))
                                {
                                    if (infoModuleKeepOperand.intRAM_OffsetMW > addr)
                                    {
                                        iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetMW);

                                        if (iModuleKeepOperand == 0)
                                            ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                                        else
                                        {
                                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                            ioffsetVal = infoModuleKeepOperand.intRAM_OffsetMW;
                                        }

                                        blnassigned = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!blnassigned)
                        {
                            iModuleKeepOperand = GetDefinedModules(2);
                            if (iModuleKeepOperand == 0)
                                ioffsetVal = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                            else
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                ioffsetVal = infoModuleKeepOperand.intRAM_OffsetMW;
                            }
                        }
                    }

                    // Word index within the module's M area. On FP-L004 products it also chooses
                    // between the normal and the extended naming.
                    iValue1 = (addr - ioffsetVal) / 2;

                    //For FP-L004
                    if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID))
                    {
                        // Word indexes from 1600 upward are renumbered from zero under the fixed
                        // module text "17". For example, index 1600 and bit 3 give bitpos 3 and
                        // "M17003"; index 1601 gives bitpos COUNTER + 3. The bit number is still
                        // padded to three digits.
                        if (iValue1 >= 1600)
                        {
                            iValue1 = iValue1 - 1600;
                            bitpos = iTotalCounters * iValue1 + bitpos;
                            strBitPos = GetNumberofZerosForOprand(bitpos, 3);
                            operand = prefix + "17" + strBitPos + bitpos.ToString();
                        }
                        else
                        {
                            // Below 1600 the FP-L004 name is built exactly as on other products.
                            bitpos = iTotalCounters * iValue1 + bitpos;
                            strNoOfZeros = GetNumberofZerosForOprand(iModuleKeepOperand, 2);
                            strBitPos = GetNumberofZerosForOprand(bitpos, 3);
                            operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + bitpos.ToString();
                        }
                    }
                    else
                    {
                        bitpos = iTotalCounters * iValue1 + bitpos;
                        strNoOfZeros = GetNumberofZerosForOprand(iModuleKeepOperand, 2);
                        strBitPos = GetNumberofZerosForOprand(bitpos, 3);
                        operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + bitpos.ToString();
                    }
                }
                else
                {
                    // The other bit prefixes (B, S, the timer and counter device prefixes, or an
                    // empty prefix) have no module part. The relative byte address is halved to a
                    // word index, multiplied by COUNTER, and the bit position is added.
                    addr = addr - _Starting_Addr;
                    addr = addr / 2;
                    addr = addr * iTotalCounters;
                    iOperand = addr + bitpos;
                    // Pads so that prefix plus digits reach six characters; for example, prefix
                    // "B" and index 37 need three zeros and give "B00037".
                    addr_ten_string = GetNumberofZerosForOprand(iOperand, prefix);
                    operand = prefix + addr_ten_string + iOperand.ToString();
                }
            }
            return operand;
        }

        /// <summary>
        /// Turns a register address into an operand name. XW, YW and MW addresses go through the
        /// same module lookup as bit addresses and are named prefix, two-digit module number,
        /// two-digit word index. All other areas get a word index, padded so that prefix and digits
        /// fill six characters.
        /// </summary>
        public string GetOperandForRegAddr_Upload(int addr)
        {
            string operand = string.Empty;
            string addr_ten_string = string.Empty;
            string prefix = string.Empty;
            
            int _Starting_Addr = 0;

            CommonConstants.PlcModuleInfo infoModuleKeepOperand;
            string strNoOfZeros = string.Empty;
            string strBitPos = string.Empty;
            int iModuleKeepOperand = 0;
            bool blnassigned = false;
            int iValue1 = 0;
            int iValue2 = 0;

            // The register prefix ranges also cover T, C, D, SW and the I, J, K and R areas, none
            // of which the bit version names.
            prefix = GetOperandPrefix_RegAddr(addr);
            GetStartingAddr(prefix);
            _Starting_Addr = m_Starting_Addr;

            if (prefix == XW_Prefix)
            {

                addr = addr - _Starting_Addr;
                // At the area's first word, a header XW offset other than 255 leaves the module at
                // 0 and iValue2 at its initial 0. Word index 0 then follows, so the name is the
                // prefix followed by "0000".
                if (addr == 0)
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetXW == 255)
                    {
                        // Same first-matching-module scan as in GetOperandForBitAddr_Upload, but
                        // the applicable offset is stored in iValue2.
                        for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];

                            if (infoModuleKeepOperand.intModuleType > 0)
                            {
                                if (!(infoModuleKeepOperand.intRAM_OffsetXW == 255))
                                {
                                    if (infoModuleKeepOperand.intRAM_OffsetXW > addr)
                                    {
                                        iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetXW);
                                        if (iModuleKeepOperand == 0)
                                            iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                                        else
                                        {
                                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                            iValue2 = infoModuleKeepOperand.intRAM_OffsetXW;
                                        }
                                        blnassigned = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Fallback when no module offset exceeds addr: the last module with a
                        // usable XW offset, as found by GetDefinedModules(0).
                        if (!blnassigned)
                        {
                            iModuleKeepOperand = GetDefinedModules(0);
                            if (iModuleKeepOperand == 0)
                                iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                            else
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                iValue2 = infoModuleKeepOperand.intRAM_OffsetXW;
                            }
                        }
                    }
                    else
                        iModuleKeepOperand = 0;
                }
                else
                {
                    // Non-zero relative addresses always go through the module scan, without the
                    // header check.
                    for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                    {
                        infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];
                        if (infoModuleKeepOperand.intModuleType > 0)
                        {
                            if (!(infoModuleKeepOperand.intRAM_OffsetXW == 255))
                            {
                                if (infoModuleKeepOperand.intRAM_OffsetXW > addr)
                                {
                                    iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetXW);
                                    if (iModuleKeepOperand == 0)
                                        iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                                    else
                                    {
                                        infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                        iValue2 = infoModuleKeepOperand.intRAM_OffsetXW;
                                    }
                                    blnassigned = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!blnassigned)
                    {
                        iModuleKeepOperand = GetDefinedModules(0);
                        if (iModuleKeepOperand == 0)
                            iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetXW;
                        else
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                            iValue2 = infoModuleKeepOperand.intRAM_OffsetXW;
                        }
                    }
                }
                // The name is the prefix, the module padded to two digits, then the word index
                // (addr - offset) / 2 padded to two digits. For example, module 1, addr 14 and
                // offset 8 give word 3 and the prefix followed by "0103".
                strNoOfZeros = GetNumberofZerosForOprand(iModuleKeepOperand, 2);
                iValue1 = (addr - iValue2) / 2;
                strBitPos = GetNumberofZerosForOprand(iValue1, 2);
                operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + iValue1.ToString();
            }
            else if (prefix == YW_Prefix)
            {
                // YW repeats the XW lookup with YW offsets and GetDefinedModules(1), including the
                // "0000" result at the first word when the header YW offset is usable.
                blnassigned = false;
                addr = addr - _Starting_Addr;
                if (addr == 0)
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetYW == 255)
                    {
                        for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];

                            if (infoModuleKeepOperand.intModuleType > 0)
                            {
                                if (!(infoModuleKeepOperand.intRAM_OffsetYW == 255))
                                {
                                    if (infoModuleKeepOperand.intRAM_OffsetYW > addr)
                                    {
                                        iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetYW);
                                        if (iModuleKeepOperand == 0)
                                            iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                                        else
                                        {
                                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                            iValue2 = infoModuleKeepOperand.intRAM_OffsetYW;
                                        }
                                        blnassigned = true;
                                        break;
                                        
                                    }
                                }
                            }
                        }
                        if (!blnassigned)
                        {
                            iModuleKeepOperand = GetDefinedModules(1);

                            if (iModuleKeepOperand == 0)
                                iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                            else
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                iValue2 = infoModuleKeepOperand.intRAM_OffsetYW;
                            }
                        }
                    }
                    else
                        iModuleKeepOperand = 0;
                }
                else
                {
                    for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                    {
                        infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];
                        if (infoModuleKeepOperand.intModuleType > 0)
                        {
                            if (!(infoModuleKeepOperand.intRAM_OffsetYW == 255))
                            {
                                if (infoModuleKeepOperand.intRAM_OffsetYW > addr)
                                {
                                    iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetYW);
                                    if (iModuleKeepOperand == 0)
                                        iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                                    else
                                    {
                                        infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                        iValue2 = infoModuleKeepOperand.intRAM_OffsetYW;
                                    }
                                    blnassigned = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!blnassigned)
                    {
                        iModuleKeepOperand = GetDefinedModules(1);
                        if (iModuleKeepOperand == 0)
                            iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetYW;
                        else
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                            iValue2 = infoModuleKeepOperand.intRAM_OffsetYW;
                        }
                    }
                }
                strNoOfZeros = GetNumberofZerosForOprand(iModuleKeepOperand, 2);
                iValue1 = (addr - iValue2) / 2;
                strBitPos = GetNumberofZerosForOprand(iValue1, 2);
                operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + iValue1.ToString();
            }
            else if (prefix == MW_Prefix)
            {
                // MW uses MW offsets and GetDefinedModules(2); the final name then depends on the
                // product.
                blnassigned = false;
                addr = addr - _Starting_Addr;
                if (addr == 0)
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetMW == 255)
                    {
                        for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];

                            if (infoModuleKeepOperand.intModuleType > 0)
                            {
                                if (!(infoModuleKeepOperand.intRAM_OffsetMW == 255))
                                {
                                    if (infoModuleKeepOperand.intRAM_OffsetMW > addr)
                                    {
                                        iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetMW);
                                        if (iModuleKeepOperand == 0)
                                            iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                                        else
                                        {
                                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                            iValue2 = infoModuleKeepOperand.intRAM_OffsetMW;
                                        }
                                        blnassigned = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (!blnassigned)
                        {
                            iModuleKeepOperand = GetDefinedModules(2);
                            if (iModuleKeepOperand == 0)
                                iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                            else
                            {
                                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                iValue2 = infoModuleKeepOperand.intRAM_OffsetMW;
                            }
                        }
                    }
                    else
                        iModuleKeepOperand = 0;
                }
                else
                {
                    for (int i = 0; i < _ObjModuleHeaderInfo.intNoModules; i++)
                    {
                        infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i];
                        if (infoModuleKeepOperand.intModuleType > 0)
                        {
                            if (!(infoModuleKeepOperand.intRAM_OffsetMW == 255))
                            {
                                if (infoModuleKeepOperand.intRAM_OffsetMW > addr)
                                {
                                    iModuleKeepOperand = GetConfigureSlotIndex(_listOfSlotsIoAllocation, i, (int)RAM_Offset.RAM_OffsetMW);
                                    if (iModuleKeepOperand == 0)
                                        iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                                    else
                                    {
                                        infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                                        iValue2 = infoModuleKeepOperand.intRAM_OffsetMW;
                                    }
                                    blnassigned = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!blnassigned)
                    {
                        iModuleKeepOperand = GetDefinedModules(2);
                        if (iModuleKeepOperand == 0)
                            iValue2 = _ObjModuleHeaderInfo.intRAM_OffsetMW;
                        else
                        {
                            infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[iModuleKeepOperand - 1];
                            iValue2 = infoModuleKeepOperand.intRAM_OffsetMW;
                        }
                    }
                }
                strNoOfZeros = GetNumberofZerosForOprand(iModuleKeepOperand, 2);
                // Word index relative to the module's MW offset, computed before the product check
                // because both naming styles use it.
                iValue1 = (addr - iValue2) / 2;

                //For FP-L004
                if(CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID))
                {
                    // On FP-L004 products, indexes from 1600 upward become a flat number starting
                    // at 1700, with no module part and no padding. For example, index 1603 becomes
                    // the prefix followed by "1703".
                    if (iValue1 >= 1600)
                    {
                        iValue1 = 1700 + (iValue1 - 1600);
                        operand = prefix + iValue1.ToString();
                    }
                    else
                    {
                        strBitPos = GetNumberofZerosForOprand(iValue1, 2);
                        operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + iValue1.ToString();
                    }
                }
                else
                {
                    // Other products, and FP-L004 indexes below 1600, use the standard layout of
                    // two-digit module and two-digit word.
                    strBitPos = GetNumberofZerosForOprand(iValue1, 2);
                    operand = prefix + strNoOfZeros + iModuleKeepOperand.ToString() + strBitPos + iValue1.ToString();
                }
            }
            else
            {
                // Areas without modules halve the byte offset from the area start to a word index.
                // For example, prefix "D" and a byte offset of 10 give index 5 and "D00005"; odd
                // offsets truncate.
                addr = addr - _Starting_Addr;
                addr = addr / 2;
                addr_ten_string = GetNumberofZerosForOprand(addr, prefix);
                operand = prefix + addr_ten_string + addr.ToString();
            }
            return operand;

        }


        /// <summary>
        /// Returns the 1-based slot number of the last module in _listOfSlotsIoAllocation that has
        /// a non-zero type and a selected offset other than 255, or 0 if none qualifies. pStatus
        /// selects the offset: 0 for XW, 1 for YW, 2 for MW.
        /// </summary>
        public int GetDefinedModules(int pStatus)
        {
            int iSlotIndex = 0;

            int iValue2 = 0;
            CommonConstants.PlcModuleInfo infoModuleKeepOperand;
            // Walking backwards makes the first match the highest-numbered qualifying slot, and
            // the break keeps it.
            for (int i = _ObjModuleHeaderInfo.intNoModules; i > 0; i--)
            {

                infoModuleKeepOperand = (CommonConstants.PlcModuleInfo)_listOfSlotsIoAllocation[i - 1];

                if (pStatus == 0)
                    iValue2 = infoModuleKeepOperand.intRAM_OffsetXW;
                else if (pStatus == 1)
                    iValue2 = infoModuleKeepOperand.intRAM_OffsetYW;
                else if (pStatus == 2)
                    iValue2 = infoModuleKeepOperand.intRAM_OffsetMW;

                // Skipping modules with type 0 or offset 255 matches the filters of the forward
                // scans in the operand lookups.
                if (infoModuleKeepOperand.intModuleType > 0
                    && iValue2 != 255
                    )
                {
                    // The method returns i rather than i - 1, so callers subtract one before
                    // indexing the list and treat 0 as meaning the header offset.
                    iSlotIndex = i;
                    break;
                }
            }
            return iSlotIndex;
        }

        /// <summary>
        /// Returns the zeros needed so that prefix, zeros and number total six characters. For
        /// example, prefix "C" and 123 need two zeros, giving "C00123". If prefix and digits
        /// already reach six, the result is empty and nothing is cut.
        /// </summary>
        public string GetNumberofZerosForOprand(int ActualAddr, string prefix)
        {
            int _iPrefixLength = 6;
            string iConstant_No_Of_Zeros = string.Empty;

            // The length is that of the decimal text, so a negative number's minus sign counts as
            // a digit.
            _iPrefixLength = _iPrefixLength - (ActualAddr.ToString().Length + prefix.Length);
            if (_iPrefixLength > 0)
            {
                for (int j = 0; j < (_iPrefixLength); j++)
                {
                    iConstant_No_Of_Zeros = iConstant_No_Of_Zeros + '0';
                }
            }

            return iConstant_No_Of_Zeros;
        }

        /// <summary>
        /// Returns the zeros that pad a number to iPrefixLenght digits. For example, width 3 and
        /// value 7 give "00", and width 2 and value 12 give an empty string; wider numbers are left
        /// as they are.
        /// </summary>
        public string GetNumberofZerosForOprand(int ActualAddr, int iPrefixLenght)
        {
            string iConstant_No_Of_Zeros = string.Empty;

            iPrefixLenght = iPrefixLenght - (ActualAddr.ToString().Length);
            if (iPrefixLenght > 0)
            {
                for (int j = 0; j < (iPrefixLenght); j++)
                {
                    iConstant_No_Of_Zeros = iConstant_No_Of_Zeros + '0';
                }
            }

            return iConstant_No_Of_Zeros;
        }

        /// <summary>
        /// Maps a bit address to a bit-area prefix by testing ranges that each end one below the
        /// next area's start, and the first matching test wins. InitStartingAdressVariables
        /// refreshes the start addresses on every call. An address in none of the ranges returns an
        /// empty string.
        /// </summary>
        public string GetOperandPrefix_BitAddr(int addr)
        {
            InitStartingAdressVariables();
            string operand_Name_Prefix = string.Empty;
            if (addr >= X_PhysicalInput_Start_Addr && addr <= Y_PhysicalOutput_Start_Addr - 1)
                operand_Name_Prefix = "X";
            else if (addr >= Y_PhysicalOutput_Start_Addr && addr <= B_InternalCoil_Start_Addr - 1)
                operand_Name_Prefix = "Y";
            else if (addr >= B_InternalCoil_Start_Addr && addr <= M_ConfigRegister_Start_Addr - 1)
                operand_Name_Prefix = "B";
            else if (addr >= M_ConfigRegister_Start_Addr && addr <= T_TimerRegister_Start_Addr - 1)
                operand_Name_Prefix = "M";
            else if (addr >= S_SystemDevice_Start_Addr && addr <= T_TimerDevice_Start_Addr - 1)
                operand_Name_Prefix = "S";
            else if (addr >= T_TimerDevice_Start_Addr && addr <= C_CounterDevice_Start_Addr - 1)
                operand_Name_Prefix = TDevice_Prefix;
            else if (addr >= C_CounterDevice_Start_Addr && addr <= I_Index_Start_Addr - 1)
                operand_Name_Prefix = CDevice_Prefix;
            return operand_Name_Prefix;
        }

        /// <summary>
        /// Register counterpart of GetOperandPrefix_BitAddr: X, Y, B and M give XW_Prefix,
        /// YW_Prefix, RW_Prefix and MW_Prefix, followed by the T, C, D, SW, I, J and K ranges. R
        /// has no upper bound, so every address from R_Retentive_Start_Addr upward is named R. An
        /// address matching no range gives an empty prefix.
        /// </summary>
        public string GetOperandPrefix_RegAddr(int addr)
        {
            InitStartingAdressVariables();
            string operand_Name_Prefix = string.Empty;
            if (addr >= X_PhysicalInput_Start_Addr && addr <= Y_PhysicalOutput_Start_Addr - 1)
                operand_Name_Prefix = XW_Prefix;
            else if (addr >= Y_PhysicalOutput_Start_Addr && addr <= B_InternalCoil_Start_Addr - 1)
                operand_Name_Prefix = YW_Prefix;
            else if (addr >= B_InternalCoil_Start_Addr && addr <= M_ConfigRegister_Start_Addr - 1)
                operand_Name_Prefix = RW_Prefix;
            else if (addr >= M_ConfigRegister_Start_Addr && addr <= T_TimerRegister_Start_Addr - 1)
                operand_Name_Prefix = MW_Prefix;
            else if (addr >= T_TimerRegister_Start_Addr && addr <= C_CounterRegister_Start_Addr - 1)
                operand_Name_Prefix = "T";
            else if (addr >= C_CounterRegister_Start_Addr && addr <= D_DataRegister_Start_Addr - 1)
                operand_Name_Prefix = "C";
            else if (addr >= D_DataRegister_Start_Addr && addr <= S_SystemRegister_Start_Addr - 1)
                operand_Name_Prefix = "D";
            else if (addr >= S_SystemRegister_Start_Addr && addr <= S_SystemDevice_Start_Addr - 1)
                operand_Name_Prefix = SW_Prefix;
            else if (addr >= I_Index_Start_Addr && addr <= J_Index_Start_Addr - 1)
                operand_Name_Prefix = "I";
            else if (addr >= J_Index_Start_Addr && addr <= K_Index_Start_Addr - 1)
                operand_Name_Prefix = "J";
            else if (addr >= K_Index_Start_Addr && addr <= R_Retentive_Start_Addr - 1)
                operand_Name_Prefix = "K";
            else if (addr >= R_Retentive_Start_Addr)
                operand_Name_Prefix = "R";
            return operand_Name_Prefix;
        }

        /// <summary>
        /// Passes the stream, the writer, the program size and the rung count unchanged to
        /// GetLadderData_Upload.
        /// </summary>
        public void CreateLadderBlock_FromUploadedData(FileStream f_Obj, StreamWriter s_wrt, int ProgramSize, int TotalRungs)
        {
            GetLadderData_Upload(f_Obj, s_wrt, ProgramSize, TotalRungs);
        }
    }
    #endregion
}
