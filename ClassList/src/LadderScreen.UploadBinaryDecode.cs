/*
 * Turns an uploaded binary ladder program, read from a stream, into text with one mnemonic line
 * per instruction and an "@" line after each rung. The method walks the rungs in order. For each
 * rung it reads a two-byte instruction count, then a two-byte opcode per instruction, and the
 * matching switch case consumes that instruction's operand bytes and writes its mnemonic and
 * operands through helpers such as WriteSingleCoil, WriteSingleRegister and IsRegorConstant.
 * Operands carry no length prefix, so each case must read exactly its record size. Several layouts
 * change when IsProductSupportedFP3series is true, and the field m_i_TotalInstrCnt grows as rungs
 * are read.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// this function decipheres the binary data into the respective 
        /// instructions and also the registers and the coils involved.
        /// </summary>
        /// <param name="f_Obj">file that contains the ladder data</param>
        /// <param name="ProgramSize">Size of the program to be uploaded</param>
        /// <param name="TotalRungs">Total rungs in the ladder</param>
        public void GetLadderData_Upload(System.IO.FileStream f_Obj, System.IO.StreamWriter s_wrt, int ProgramSize, int TotalRungs)
        {
            // Scratch values shared by every case. They are not reset between instructions, so a
            // case that skips a read sees the value left by an earlier instruction. Each case
            // therefore assigns every variable it uses before writing it.
            int Iopr = 0, Ilen = 0, Isam = 0, Ii = 0, ReferenceNumber = 0, MemoryType = 0, ULImmidiateData = 0, ULImmidiateData1 = 0, FPXBitsinEndOperation = 0, j = 0, ImmidiateData = 0;
            uint DRImmidiateData = 0, DRImmidiateData_Second = 0;
            float ImmidiateDataFloat = 0;
            double dPosition = 0;
            int MemoryType_Second = 0, MemoryType_Third = 0;
            int BitAddress = 0, BitAdd = 0;
            int iretval = 0, BitAddress_Second = 0;
            // Set when an END or a subroutine return is decoded. It lets the rung loop stop early,
            // leaving any remaining rungs in the stream unread.
            bool isAtEnd = false;

            string sOpnd = string.Empty;
            // Four-byte scratch buffer. Most fixed reads use only its first two bytes. The
            // four-byte skip for JCS is the one read that uses the whole buffer.
            byte[] mArr = new byte[4];

            //initialization
            for (Ii = 1; Ii <= TotalRungs; Ii++)
            {
                //get the num of instructions in the row
                f_Obj.Read(mArr, 0, 2);
                // Number of instructions stored in this rung. It bounds the inner loop, and the
                // inner loop can still end sooner on END or a subroutine return.
                Ilen = CommonConstants.MAKEWORD(mArr[0], mArr[1]);
                // Adds one extra count per rung on top of its instructions. Example: rungs of 3
                // and 5 instructions add 4 and 6. Together with the fixed 10 added after the loop,
                // that raises the field by 20.
                m_i_TotalInstrCnt = m_i_TotalInstrCnt + Ilen + 1;

                //Get instructions for the number of instrs in the row
                for (Isam = 0; Isam < Ilen; Isam++)
                {

                    // Each instruction starts with a two-byte opcode. The bytes that follow depend
                    // entirely on which case below matches.
                    f_Obj.Read(mArr, 0, 2);
                    Iopr = CommonConstants.MAKEWORD(mArr[0], mArr[1]);
                    // An opcode that matches no case writes nothing and reads no operand bytes.
                    // The next two bytes in the stream are then taken as the following opcode.
                    switch (Iopr)
                    {
                        // Bit contacts and outputs: a two-byte memory type followed by a two-byte
                        // address. GetOperandForBitAddr_Upload turns the pair into the operand
                        // text written after the mnemonic.
                        case CommonConstants.LDTR_LD:
                        case CommonConstants.LDTR_LDNOT:
                        case CommonConstants.LDTR_AND:
                        case CommonConstants.LDTR_ANDNOT:
                        case CommonConstants.LDTR_OUT:
                            f_Obj.Read(mArr, 0, 2);
                            MemoryType = CommonConstants.MAKEWORD(mArr[0], mArr[1]);
                            //Immediate Data of address (say Address no is 0 0x0, 0 0x11, 1104 0x350 etc)
                            f_Obj.Read(mArr, 0, 2);
                            ImmidiateData = CommonConstants.MAKEWORD(mArr[0], mArr[1]);
                            sOpnd = GetOperandForBitAddr_Upload(MemoryType, ImmidiateData);
                            // LD and OUT choose between two mnemonics based on MemoryType. A
                            // memory type of 0 selects strLDTR or strOUTTR, and any other type
                            // selects strLD or strOUT. LDNOT, AND and ANDNOT ignore the type when
                            // picking a mnemonic.
                            if (Iopr == CommonConstants.LDTR_LD)
                            {
                                if (MemoryType == 0)
                                {
                                    s_wrt.Write(strLDTR);
                                }
                                else
                                {
                                    s_wrt.Write(strLD);
                                }
                            }
                            else if (Iopr == CommonConstants.LDTR_LDNOT)
                            {
                                s_wrt.Write(strLDNOT);
                            }
                            else if (Iopr == CommonConstants.LDTR_AND)
                            {
                                s_wrt.Write(strAND);
                            }
                            else if (Iopr == CommonConstants.LDTR_ANDNOT)
                            {
                                s_wrt.Write(strANDNOT);
                            }
                            else if (Iopr == CommonConstants.LDTR_OUT)
                            {
                                if (MemoryType == 0)
                                {
                                    s_wrt.Write(strOUTTR);
                                }
                                else
                                {
                                    s_wrt.Write(strOUT);
                                }
                            }
                            // The operand finishes the line that the mnemonic started, so each bit
                            // instruction produces exactly one output line.
                            s_wrt.WriteLine(sOpnd);
                            break;

                        // ORLD carries no operand bytes. Only its mnemonic line is written.
                        case CommonConstants.ORLD:
                            s_wrt.WriteLine(strORLD);
                            break;

                        // Edge instructions write their mnemonic as a complete line and then skip
                        // two operand bytes that are not shown.
                        case CommonConstants.RISINGEDGE:
                        case CommonConstants.FALLINGEDGE:

                            if (Iopr == CommonConstants.RISINGEDGE)
                            {
                                s_wrt.WriteLine(strRISINGEDGE);
                            }
                            else if (Iopr == CommonConstants.FALLINGEDGE)
                            {
                                s_wrt.WriteLine(strFALLINGEDGE);
                            }
                            // Skipped so the stream lands on the next opcode. Without this read,
                            // these two bytes would be decoded as an opcode.
                            f_Obj.Read(mArr, 0, 2);
                            break;

                        // None of the coil cases in this method follow WriteSingleCoil with their
                        // own WriteLine, unlike the register cases. Any line break for a coil
                        // instruction therefore has to come from that helper.
                        case CommonConstants.INVERTERCOIL:
                            s_wrt.Write(strINVERTERCOIL);
                            this.WriteSingleCoil(f_Obj, s_wrt);
                            break;

                        // No operand bytes follow this opcode.
                        case CommonConstants.INVERTER:
                            s_wrt.WriteLine(strINVERTER);
                            break;

                        // The four pulse forms share one layout: a coil operand followed by two
                        // further bytes that are consumed but not written.
                        case CommonConstants.POSITIVEPULSECOIL:
                        case CommonConstants.NEGATIVEPULSECOIL:
                        case CommonConstants.POSITIVEPULSECONTACT:
                        case CommonConstants.NEGATIVEPULSECONTACT:

                            if (Iopr == CommonConstants.POSITIVEPULSECOIL)
                            {
                                s_wrt.Write(strPOSITIVEPULSECOIL);
                            }
                            else if (Iopr == CommonConstants.NEGATIVEPULSECOIL)
                            {
                                s_wrt.Write(strNEGATIVEPULSECOIL);
                            }
                            else if (Iopr == CommonConstants.POSITIVEPULSECONTACT)
                            {
                                s_wrt.Write(strPOSITIVEPULSECONTACT);
                            }
                            else if (Iopr == CommonConstants.NEGATIVEPULSECONTACT)
                            {
                                s_wrt.Write(strNEGATIVEPULSECONTACT);
                            }
                            this.WriteSingleCoil(f_Obj, s_wrt);
                            // Trailing two bytes of the pulse record. They are read only to keep
                            // the stream aligned with the next opcode.
                            f_Obj.Read(mArr, 0, 2);
                            break;

                        // Timers write the preset first (a register or a constant), then a comma,
                        // then the timer's register. Both fields come from helpers, which consume
                        // their own bytes.
                        case CommonConstants.ONTIMER:
                        case CommonConstants.OFFTIMER:
                        case CommonConstants.SSTIMER:

                            if (Iopr == CommonConstants.ONTIMER)
                            {
                                s_wrt.Write(strONTIMER);
                            }
                            else if (Iopr == CommonConstants.OFFTIMER)
                            {
                                s_wrt.Write(strOFFTIMER);
                            }
                            else if (Iopr == CommonConstants.SSTIMER)
                            {
                                s_wrt.Write(strSSTIMER);
                            }
                            // This helper decides from the stream whether the preset is a register
                            // or a constant and writes whichever it finds.
                            this.ReadBytes_RegisterorConstant(f_Obj,s_wrt );
                            s_wrt.Write(",");
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // The counter writes its register first, then the preset as an unsigned
                        // register or constant. After that, two bytes are skipped without being
                        // written.
                        case CommonConstants.COUNTER:
                            s_wrt.Write(strCOUNTER);
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            this.ReadBytes_RegisterorConstant_Unsigned(f_Obj, s_wrt);
                            // Trailing two bytes of the counter record. They are discarded to stay
                            // aligned with the next opcode.
                            f_Obj.Read(mArr, 0, 2);
                            s_wrt.WriteLine();
                            break;

                        // Up/down counter: a single register operand followed by a line break.
                        case CommonConstants.UPDNCOUNTER:
                            s_wrt.Write(strUPDNCOUNTER);
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // Flip-flop: a single coil operand, written through the same helper as the
                        // other coils.
                        case CommonConstants.FLIPFLOP:
                            s_wrt.Write(strFLIPFLOP);
                            this.WriteSingleCoil(f_Obj, s_wrt);
                            break;

                        // Both shift-register forms read a bit-address pair and then a count. The
                        // pair is a memory type and an address, turned into text the same way as
                        // for LD. Output is "operand,count".
                        case CommonConstants.SHIFTREGISTER:
                        case CommonConstants.BIDIRECTIONALSHIFTREGISTER:

                            if (Iopr == CommonConstants.SHIFTREGISTER)
                            {
                                s_wrt.Write(strSHIFTREGISTER);
                            }
                            else if (Iopr == CommonConstants.BIDIRECTIONALSHIFTREGISTER)
                            {
                                s_wrt.Write(strBIDIRECTIONALSHIFTREGISTER);
                            }
                            // First field is used as the memory type and second as the address,
                            // matching the order GetOperandForBitAddr_Upload expects.
                            BitAddress = ReadTwoBytes(f_Obj);
                            ImmidiateData = ReadTwoBytes(f_Obj);
                            sOpnd = GetOperandForBitAddr_Upload(BitAddress, ImmidiateData);
                            s_wrt.Write(sOpnd);
                            /*READ THE IMMIDIATE DATA*/
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            s_wrt.Write(",");
                            // The third field is written as a plain decimal number, with no
                            // operand formatting applied.
                            s_wrt.Write(ULImmidiateData);
                            s_wrt.WriteLine();
                            break;

                        // Word compares and word move share one 8-byte record. It holds two
                        // two-byte operand values followed by their two two-byte memory types, in
                        // the same order in both product paths.
                        case CommonConstants.GREATERTHANSIGNEDWORD:
                        case CommonConstants.GREATERTHANUNSIGNEDWORD:
                        case CommonConstants.GREATERTHANOREQUALSIGNEDWORD:
                        case CommonConstants.GREATERTHANOREQUALUNSIGNEDWORD:
                        case CommonConstants.LESSTHANSIGNEDWORD:
                        case CommonConstants.LESSTHANUNSIGNEDWORD:
                        case CommonConstants.LESSTHANOREQUALSIGNEDWORD:
                        case CommonConstants.LESSTHANOREQUALUNSIGNEDWORD:
                        case CommonConstants.EQUALSIGNEDWORD:
                        case CommonConstants.EQUALUNSIGNEDWORD:
                        case CommonConstants.NOTEQUALSIGNEDWORD:
                        case CommonConstants.NOTEQUALUNSIGNEDWORD:
                        case CommonConstants.MOVEWORD:

                            if (Iopr == CommonConstants.GREATERTHANSIGNEDWORD)
                            {

                                s_wrt.Write(strGREATERTHANSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.GREATERTHANUNSIGNEDWORD)
                            {
                                s_wrt.Write(strGREATERTHANUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.GREATERTHANOREQUALSIGNEDWORD)
                            {
                                s_wrt.Write(strGREATERTHANOREQUALSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.GREATERTHANOREQUALUNSIGNEDWORD)
                            {
                                s_wrt.Write(strGREATERTHANOREQUALUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.LESSTHANSIGNEDWORD)
                            {
                                s_wrt.Write(strLESSTHANSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.LESSTHANUNSIGNEDWORD)
                            {
                                s_wrt.Write(strLESSTHANUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.LESSTHANOREQUALSIGNEDWORD)
                            {
                                s_wrt.Write(strLESSTHANOREQUALSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.LESSTHANOREQUALUNSIGNEDWORD)
                            {
                                s_wrt.Write(strLESSTHANOREQUALUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.EQUALSIGNEDWORD)
                            {
                                s_wrt.Write(strEQUALSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.EQUALUNSIGNEDWORD)
                            {
                                s_wrt.Write(strEQUALUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.NOTEQUALSIGNEDWORD)
                            {
                                s_wrt.Write(strNOTEQUALSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.NOTEQUALUNSIGNEDWORD)
                            {
                                s_wrt.Write(strNOTEQUALUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.MOVEWORD)
                            {
                                s_wrt.Write(strMOVEWORD);
                            }

                            // The FP3 path reads the same 8 bytes in one block so it can pick the
                            // word builder per operand. A value whose type is FLOATTYPE_WORD is
                            // built with MAKEWORD, and any other with MAKEUWORD. The non-FP3 path
                            // reads the four fields separately with ReadTwoBytes.
                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                byte[] buffer = new byte[8];
                                int offset = 0;
                                f_Obj.Read(buffer, offset, buffer.Length);

                                // Both memory types sit after both values: bytes 4-5 and 6-7 of
                                // the block. They must be decoded before the values so they can
                                // steer how the values are built.
                                MemoryType = CommonConstants.MAKEWORD(buffer[4], buffer[5]);
                                MemoryType_Second = CommonConstants.MAKEWORD(buffer[6], buffer[7]);

                                // Immediate Value1
                                if (MemoryType == CommonConstants.FLOATTYPE_WORD)
                                {
                                    // Bytes 0-1 hold the first value and bytes 2-3 the second.
                                    // Each is built according to its own operand's type.
                                    ULImmidiateData = CommonConstants.MAKEWORD(buffer[0], buffer[1]);
                                }
                                else
                                {
                                    ULImmidiateData = CommonConstants.MAKEUWORD(buffer[0], buffer[1]);
                                }

                                // Immediate Value 2
                                if (MemoryType_Second == CommonConstants.FLOATTYPE_WORD)
                                {
                                    ULImmidiateData1 = CommonConstants.MAKEWORD(buffer[2], buffer[3]);
                                }
                                else
                                {
                                    ULImmidiateData1 = CommonConstants.MAKEUWORD(buffer[2], buffer[3]);
                                }
                            }
                            else
                            {
                                //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                                ULImmidiateData = ReadTwoBytes(f_Obj);

                                //READ THE SECOND OPERAND VALUE
                                ULImmidiateData1 = ReadTwoBytes(f_Obj);

                                //READ THE FIRST OPERAND MEMORY TYPE
                                MemoryType = ReadTwoBytes(f_Obj);
                                //get the second operand
                                MemoryType_Second = ReadTwoBytes(f_Obj);
                            }
                            /*
                             *DUE TO BITS ADDITION IN THE IMMIDIATE DATA WRITING THE 
                             * IMMIDIATE DATA AS SIGNED OR UNSIGNED IS NECESSARY
                            */
                            switch (Iopr)
                            {
                                // Unsigned compares pass each value through UInt16 before widening
                                // back to int. Example: a field read as -1 becomes 65535, while a
                                // value already within 0..65535 passes through unchanged.
                                case CommonConstants.GREATERTHANUNSIGNEDWORD:
                                case CommonConstants.GREATERTHANOREQUALUNSIGNEDWORD:
                                case CommonConstants.LESSTHANUNSIGNEDWORD:
                                case CommonConstants.LESSTHANOREQUALUNSIGNEDWORD:
                                case CommonConstants.EQUALUNSIGNEDWORD:
                                case CommonConstants.NOTEQUALUNSIGNEDWORD:
                                    IsRegorConstant(s_wrt, MemoryType, (int)(UInt16)(ULImmidiateData));
                                    s_wrt.Write(",");
                                    IsRegorConstant(s_wrt, MemoryType_Second, (int)(UInt16)(ULImmidiateData1));
                                    break;
                                // Signed compares and MOVEWORD pass the values as read, so a field
                                // read as -1 is written as -1.
                                default:
                                    IsRegorConstant(s_wrt, MemoryType, ULImmidiateData);
                                    s_wrt.Write(",");
                                    IsRegorConstant(s_wrt, MemoryType_Second, ULImmidiateData1);
                                    break;
                            }
                            // The operands were written with Write, so this closes the
                            // instruction's line.
                            s_wrt.WriteLine();
                            break;

                        /*
                         *DOUBLE WORD TYPE INSTRUCTIONS
                         	//WRITE THE GT,GTE,LT,LTE,ET,NE INSTRUCTION
	
	                        //READ THE IMMIDIATE DATA AND JUMP THE BYTES AGAINST THE INSTRUCTION LENGTH
	                        //AS THE IMMIDIATE DATA IS NOT GIVEN IN BYTES FOR DOUBLE WORD TYPE INST.
	
	                        //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
	                        //READ THE SECOND OPERAND VALUE
	
	                        //READ THE FIRST OPERAND MEMORY TYPE
	                        //get the second operand
                         * */
                        case CommonConstants.GREATERTHANSIGNEDDOUBLEWORD:
                        // Signed double-word compares read two four-byte values, then two two-byte
                        // memory types: 12 bytes in all. No product-specific layout exists for
                        // these opcodes.
                        case CommonConstants.GREATERTHANOREQUALSIGNEDDOUBLEWORD:
                        case CommonConstants.LESSTHANSIGNEDDOUBLEWORD:
                        case CommonConstants.LESSTHANOREQUALSIGNEDDOUBLEWORD:
                        case CommonConstants.EQUALSIGNEDDOUBLEWORD:
                        case CommonConstants.NOTEQUALSIGNEDDOUBLEWORD:

                            if (Iopr == CommonConstants.GREATERTHANSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strGREATERTHANSIGNEDDOUBLEWORD);
                            }
                            else if (Iopr == CommonConstants.GREATERTHANOREQUALSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strGREATERTHANOREQUALSIGNEDDOUBLEWORD);
                            }
                            else if (Iopr == CommonConstants.LESSTHANSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strLESSTHANSIGNEDDOUBLEWORD);
                            }
                            else if (Iopr == CommonConstants.LESSTHANOREQUALSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strLESSTHANOREQUALSIGNEDDOUBLEWORD);
                            }
                            else if (Iopr == CommonConstants.EQUALSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strEQUALSIGNEDDOUBLEWORD);
                            }
                            else if (Iopr == CommonConstants.NOTEQUALSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strNOTEQUALSIGNEDDOUBLEWORD);
                            }

                            /*READ THE IMMIDIATE DATA AND JUMP THE BYTES AGAINST THE INSTRUCTION LENGTH
                            AS THE IMMIDIATE DATA ISNOT GIVEN IN BYTES FOR DOUBLE WORD TYPE INSTRUECTION
                            */
                            ULImmidiateData = ReadFourBytes(f_Obj);
                            ULImmidiateData1 = ReadFourBytes(f_Obj);

                            //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                            MemoryType = ReadTwoBytes(f_Obj);

                            //READ THE SECOND OPERAND VALUE
                            MemoryType_Second = ReadTwoBytes(f_Obj);
                            // The values come straight from ReadFourBytes. Each is paired with its
                            // memory type so IsRegorConstant can write either a register operand
                            // or a constant.
                            IsRegorConstant(s_wrt, MemoryType, ULImmidiateData);
                            s_wrt.Write(",");
                            IsRegorConstant(s_wrt, MemoryType_Second, ULImmidiateData1);
                            s_wrt.WriteLine();
                            break;

                        //Floating Compare
                        /*
                         * WRITE THE GT,GTE,LT,LTE,ET,NE INSTRUCTION

                        JUMP THE NEXT 8 BYTES BETWEEN THE TWO IMMIDIATE DATA
                        THESE BYTES ARE UNKNOWN AND THEY HAVE NO PURPOSE
                        IN THE INSTRUCTION CODE AND EXECUTION.

                        Read the First Immidiate data in Hex or Native Floating Decimal (or) address.
                        if it is Floating decimal 
                        IsRegorConstant(FLOAT)

                        else 
                        IsRegorConstant(DOUBLE_WORD)

                        JUMP THE NEXT 8 BYTES BETWEEN THE TWO IMMIDIATE DATA
                        THESE BYTES ARE UNKNOWN AND THEY HAVE NO PURPOSE
                        IN THE INSTRUCTION CODE AND EXECUTION.

                        Read the First Immidiate data in Hex or Native Floating Decimal (or) address.
                        if it is Floating decimal 
                        IsRegorConstant(FLOAT)

                        else 
                        IsRegorConstant(DOUBLE_WORD)

                        READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                        READ THE SECOND OPERAND VALUE

                        READ THE FIRST OPERAND MEMORY TYPE
                        get the second operand
                        */
                        case CommonConstants.GREATERTHANFLOAT:
                        // Float compares lay out two four-byte values followed by two memory
                        // types, 12 bytes in all. The types are read first by jumping ahead,
                        // because they decide how the values must be read.
                        case CommonConstants.GREATERTHANOREQUALFLOAT:
                        case CommonConstants.LESSTHANFLOAT:
                        case CommonConstants.LESSTHANOREQUALFLOAT:
                        case CommonConstants.EQUALFLOAT:
                        case CommonConstants.NOTEQUALFLOAT:
                            if (Iopr == CommonConstants.GREATERTHANFLOAT)
                            {
                                s_wrt.Write(strGREATERTHANFLOAT);
                            }
                            else if (Iopr == CommonConstants.GREATERTHANOREQUALFLOAT)
                            {
                                s_wrt.Write(strGREATERTHANOREQUALFLOAT);
                            }
                            else if (Iopr == CommonConstants.LESSTHANFLOAT)
                            {
                                s_wrt.Write(strLESSTHANFLOAT);
                            }
                            else if (Iopr == CommonConstants.LESSTHANOREQUALFLOAT)
                            {
                                s_wrt.Write(strLESSTHANOREQUALFLOAT);
                            }
                            else if (Iopr == CommonConstants.EQUALFLOAT)
                            {
                                s_wrt.Write(strEQUALFLOAT);
                            }
                            else if (Iopr == CommonConstants.NOTEQUALFLOAT)
                            {
                                s_wrt.Write(strNOTEQUALFLOAT);
                            }

                            // The position saved here is not used again in this case. The return
                            // to the record start is worked out from the stream position itself.
                            dPosition = f_Obj.Position;
                            //Jump to Immidiate data
                            f_Obj.Seek(0x8, SeekOrigin.Current);

                            MemoryType = ReadTwoBytes(f_Obj);
                            MemoryType_Second = ReadTwoBytes(f_Obj);
                            // Jumping 8 bytes and then reading two two-byte types leaves the
                            // stream 12 bytes past the record start. Subtracting 12 returns to the
                            // start, where the first value sits.
                            iretval =(int)f_Obj.Position;
                            iretval = iretval - 12;
                            f_Obj.Position = (long)iretval;
                            //Immidiate Value1
                            if (MemoryType == CommonConstants.FLOATTYPE_WORD)
                            {
                                // A FLOATTYPE_WORD operand is read as a float and written through
                                // the float overload, which takes no memory type.
                                ImmidiateDataFloat = ReadFloatValue(f_Obj);
                                this.IsRegorConstant(s_wrt, ImmidiateDataFloat);
                            }
                            else
                            {
                                // Any other type means the four bytes are an address or a
                                // double-word constant. They are read as an integer and written
                                // with their type.
                                DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                                this.IsRegorConstant(s_wrt, MemoryType,(int) DRImmidiateData);
                            }
                            s_wrt.Write(",");

                            if (MemoryType_Second == CommonConstants.FLOATTYPE_WORD)
                            {
                                ImmidiateDataFloat = ReadFloatValue(f_Obj);
                                this.IsRegorConstant(s_wrt, ImmidiateDataFloat);
                            }
                            else
                            {
                                DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                                this.IsRegorConstant(s_wrt, MemoryType_Second, (int)DRImmidiateData);
                            }
                            s_wrt.WriteLine();

                            // Reading the two types a second time moves the stream past the
                            // record. Dropping these reads would leave 4 bytes to be misread as
                            // the next opcode.
                            MemoryType = ReadTwoBytes(f_Obj);
                            MemoryType_Second = ReadTwoBytes(f_Obj);
                            break;

                        //DRMOV
                        case CommonConstants.MOVEDWORD:
                            // Double-word move reads a four-byte source first. Then it reads a
                            // two-byte destination value and two memory types, 10 bytes in all on
                            // both product paths.
                            s_wrt.Write(strMOVEDWORD);

                            /*READ THE IMMIDIATE DATA AND JUMP THE BYTES AGAINST THE INSTRUCTION LENGTH
                            AS THE IMMIDIATE DATA ISNOT GIVEN IN BYTES FOR DOUBLE WORD TYPE INSTRUECTION
                            */
                            DRImmidiateData = (uint)ReadFourBytes(f_Obj);

                            // On FP3 the last 6 bytes are read as one block. Bytes 0-1 hold the
                            // destination value, 2-3 the source type and 4-5 the destination type.
                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                byte[] buffer = new byte[6]; 
                                int offset = 0;
                                f_Obj.Read(buffer, offset, buffer.Length);

                                MemoryType = CommonConstants.MAKEWORD(buffer[2], buffer[3]);
                                MemoryType_Second = CommonConstants.MAKEWORD(buffer[4], buffer[5]);

                                // The destination's builder is chosen by the destination's own
                                // type, MemoryType_Second, not by the source type.
                                if (MemoryType_Second == CommonConstants.FLOATTYPE_WORD)
                                {
                                    ULImmidiateData = CommonConstants.MAKEWORD(buffer[0], buffer[1]);
                                }
                                else
                                {
                                    ULImmidiateData = CommonConstants.MAKEUWORD(buffer[0], buffer[1]);
                                }
                            }
                            else
                            {
                                //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                                ULImmidiateData = ReadTwoBytes(f_Obj);

                                //READ THE FIRST OPERAND MEMORY TYPE
                                MemoryType = ReadTwoBytes(f_Obj);
                                //get the second operand
                                MemoryType_Second = ReadTwoBytes(f_Obj);
                            }
                            // The four-byte source is cast to int. In the default unchecked
                            // context 0xFFFFFFFF therefore becomes -1 before it reaches
                            // IsRegorConstant.
                            IsRegorConstant(s_wrt, MemoryType, (int)DRImmidiateData);
                            s_wrt.Write(",");
                            IsRegorConstant(s_wrt, MemoryType_Second, (int)ULImmidiateData);
                            s_wrt.WriteLine();
                            break;

                        // Both opcodes take two operands. The helper decides for each one whether
                        // it is a register or a constant, and reads it.
                        case CommonConstants.INVERTTRANSFER:
                        case CommonConstants.DATAXCHG:
                            if (Iopr == CommonConstants.INVERTTRANSFER)
                            {
                                s_wrt.Write(strINVERTTRANSFER);
                            }
                            else if (Iopr == CommonConstants.DATAXCHG)
                            {
                                s_wrt.Write(strDATAXCHG);
                            }
                            this.ReadBytes_RegisterorConstant(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            this.ReadBytes_RegisterorConstant(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // Table initialise writes a two-byte count as a plain number, then a
                        // register-or-constant, then a register.
                        case CommonConstants.TABLEINITIALIZE:
                            s_wrt.Write(strTABLEINITIALIZE);
                            BitAddress = ReadTwoBytes(f_Obj);
                            s_wrt.Write(BitAddress);
                            s_wrt.Write(",");
                            this.ReadBytes_RegisterorConstant(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        case CommonConstants.TABLETRANSFER:
                        case CommonConstants.TABLEINVERTTRANSFER:
                        case CommonConstants.ENCODE:
                        case CommonConstants.DECODE:
                            // These four share one layout: a plain two-byte number, then two
                            // register operands.
                            if (Iopr == CommonConstants.TABLETRANSFER)
                            {
                                s_wrt.Write(strTABLETRANSFER);
                            }
                            else if (Iopr == CommonConstants.TABLEINVERTTRANSFER)
                            {
                                s_wrt.Write(strTABLEINVERTTRANSFER);
                            }
                            else if (Iopr == CommonConstants.ENCODE)
                            {
                                s_wrt.Write(strENCODE);
                            }
                            else if (Iopr == CommonConstants.DECODE)
                            {
                                s_wrt.Write(strDECODE);
                            }

                            BitAddress = ReadTwoBytes(f_Obj);
                            s_wrt.Write(BitAddress);
                            s_wrt.Write(",");

                            // On FP3, TABLETRANSFER and TABLEINVERTTRANSFER write their first
                            // register with the UWORD variant. ENCODE, DECODE and every non-FP3
                            // product use WriteSingleRegister.
                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                if (Iopr == CommonConstants.TABLETRANSFER || Iopr == CommonConstants.TABLEINVERTTRANSFER)
                                {
                                    this.WriteSingleRegister_UWORD(f_Obj, s_wrt);
                                }
                                else
                                    this.WriteSingleRegister(f_Obj, s_wrt);
                            }
                            else
                            {
                                this.WriteSingleRegister(f_Obj, s_wrt);
                            }

                            s_wrt.Write(",");
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // Block copy is 26 bytes after the opcode: a two-byte count, then four
                        // six-byte groups. Only the first and third groups are written.
                        case BLOCKCOPY:
                            s_wrt.Write(strBlockCopy);
                            string Value = "";
                            BitAddress = ReadTwoBytes(f_Obj);
                            s_wrt.Write(BitAddress);
                            s_wrt.Write(",");
                            byte[] blockArr = new byte[6];
                            f_Obj.Read(blockArr, 0, 6);
                            // Each byte is written in decimal and separated by a colon. Example:
                            // bytes 1,2,3,4,5,6 become "1:2:3:4:5:6".
                            for (int k = 0; k < 6; k++)
                            {
                                Value = Value + blockArr[k].ToString();
                                if (k < 5)
                                    Value = Value + ":";
                            }
                            s_wrt.Write(Value);
                            s_wrt.Write(",");
                            Value = "";
                            blockArr = new byte[6];
                            // This second group is read only to move the stream forward. Its bytes
                            // are never written.
                            f_Obj.Read(blockArr, 0, 6);
                            blockArr = new byte[6];
                            f_Obj.Read(blockArr, 0, 6);
                            for (int k = 0; k < 6; k++)
                            {
                                Value = Value + blockArr[k].ToString();
                                if (k < 5)
                                    Value = Value + ":";
                            }
                            blockArr = new byte[6];
                            // The fourth group is also skipped. After it the stream sits on the
                            // next opcode.
                            f_Obj.Read(blockArr, 0, 6);
                            blockArr = new byte[6];
                            s_wrt.Write(Value);
                            s_wrt.WriteLine();
                            break;

                        // Output order is register, plain count, then two operands that may each
                        // be a register or a constant.
                        case CommonConstants.MUX:
                            s_wrt.Write(strMUX);
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            BitAddress = ReadTwoBytes(f_Obj);
                            s_wrt.Write(BitAddress);
                            s_wrt.Write(",");
                            this.ReadBytes_RegisterorConstant(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            this.ReadBytes_RegisterorConstant(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // The operand order differs from MUX: a register or constant, then the
                        // count, then another register or constant, then a register.
                        case CommonConstants.DMUX:
                            s_wrt.Write(strDMUX);
                            this.ReadBytes_RegisterorConstant( f_Obj,s_wrt );
                            s_wrt.Write(",");
                            BitAddress = ReadTwoBytes(f_Obj);
                            s_wrt.Write(BitAddress);
                            s_wrt.Write(",");
                            this.ReadBytes_RegisterorConstant( f_Obj,s_wrt );
                            s_wrt.Write(",");
                            this.WriteSingleRegister( f_Obj,s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // Word logic and arithmetic share a 12-byte record: three two-byte values
                        // followed by their three two-byte memory types. The third operand exists
                        // for every opcode in this group, not only MUL and DIV.
                        case CommonConstants.LOGICAND:
                        case CommonConstants.OR:
                        case CommonConstants.EXOR:
                        case CommonConstants.ADDSIGNEDWORD:
                        case CommonConstants.ADDCARRYSIGNEDWORD:
                        case CommonConstants.SUBSIGNEDWORD:
                        case CommonConstants.SUBCARRYSIGNEDWORD:
                        case CommonConstants.MULSIGNEDWORD:
                        case CommonConstants.MULUNSIGNEDWORD:
                        case CommonConstants.DIVSIGNEDWORD:
                        case CommonConstants.DIVUNSIGNEDWORD:
                        case CommonConstants.UPPERLIMIT:
                        case CommonConstants.LOWERLIMIT:

                            if (Iopr == CommonConstants.LOGICAND)
                            {
                                s_wrt.Write(strLOGICAND);
                            }
                            else if (Iopr == CommonConstants.OR)
                            {
                                s_wrt.Write(strOR);
                            }
                            else if (Iopr == CommonConstants.EXOR)
                            {
                                s_wrt.Write(strEXOR);
                            }
                            else if (Iopr == CommonConstants.ADDSIGNEDWORD)
                            {
                                s_wrt.Write(strADDSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.ADDCARRYSIGNEDWORD)
                            {
                                s_wrt.Write(strADDCARRYSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.SUBSIGNEDWORD)
                            {
                                s_wrt.Write(strSUBSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.SUBCARRYSIGNEDWORD)
                            {
                                s_wrt.Write(strSUBCARRYSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.MULSIGNEDWORD)
                            {
                                s_wrt.Write(strMULSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.MULUNSIGNEDWORD)
                            {
                                s_wrt.Write(strMULUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.DIVSIGNEDWORD)
                            {
                                s_wrt.Write(strDIVSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.DIVUNSIGNEDWORD)
                            {
                                s_wrt.Write(strDIVUNSIGNEDWORD);
                            }
                            else if (Iopr == CommonConstants.UPPERLIMIT)
                            {
                                s_wrt.Write(strUPPERLIMIT);
                            }
                            else if (Iopr == CommonConstants.LOWERLIMIT)
                            {
                                s_wrt.Write(strLOWERLIMIT);
                            }
                            
                            // On FP3 the 12 bytes are read in one block so each value can be built
                            // by its own type. Non-FP3 products read the same six fields in the
                            // same order with ReadTwoBytes.
                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                byte[] buffer = new byte[0xC];
                                int offset = 0;
                                f_Obj.Read(buffer, offset, buffer.Length);

                                // The types occupy bytes 6-11 of the block, so they are decoded
                                // before the values at bytes 0-5.
                                MemoryType = CommonConstants.MAKEWORD(buffer[6], buffer[7]);
                                MemoryType_Second = CommonConstants.MAKEWORD(buffer[8], buffer[9]);
                                MemoryType_Third = CommonConstants.MAKEWORD(buffer[0xA], buffer[0xB]);

                                // Immediate Value1
                                if (MemoryType == CommonConstants.FLOATTYPE_WORD)
                                {
                                    ULImmidiateData = CommonConstants.MAKEWORD(buffer[0], buffer[1]);
                                }
                                else
                                {
                                    ULImmidiateData = CommonConstants.MAKEUWORD(buffer[0], buffer[1]);
                                }

                                // Immediate Value 2
                                if (MemoryType_Second == CommonConstants.FLOATTYPE_WORD)
                                {
                                    ULImmidiateData1 = CommonConstants.MAKEWORD(buffer[2], buffer[3]);
                                }
                                else
                                {
                                    ULImmidiateData1 = CommonConstants.MAKEUWORD(buffer[2], buffer[3]);
                                }
                                // Immediate Value 3 for MUL and DIV
                                if (MemoryType_Third == CommonConstants.FLOATTYPE_WORD)
                                {
                                    DRImmidiateData = (uint)CommonConstants.MAKEWORD(buffer[4], buffer[5]);
                                }
                                else
                                {
                                    DRImmidiateData = (uint)CommonConstants.MAKEUWORD(buffer[4], buffer[5]);
                                }
                            }
                            else
                            {
                                //Read the First Immidate data in Hex or Native Hex.
                                ULImmidiateData = ReadTwoBytes(f_Obj);
                                //Read the Second Immediate data in Hex or Native Hex.
                                ULImmidiateData1 = ReadTwoBytes(f_Obj);
                                //Read the Third Immidiate data.
                                DRImmidiateData = (uint)ReadTwoBytes(f_Obj);

                                //READ THE FIRST OPERAND MEMORY TYPE
                                MemoryType = ReadTwoBytes(f_Obj);
                                //get the second operand
                                MemoryType_Second = ReadTwoBytes(f_Obj);
                                //get the third operand
                                MemoryType_Third = ReadTwoBytes(f_Obj);
                            }

                            switch (Iopr)
                            {
                                // Only the unsigned multiply and divide narrow the first two
                                // values through UInt16. Example: -2 is written as 65534. The
                                // third operand is never narrowed.
                                case CommonConstants.MULUNSIGNEDWORD:
                                case CommonConstants.DIVUNSIGNEDWORD:
                                    IsRegorConstant(s_wrt, MemoryType, (int)(UInt16)(ULImmidiateData));
                                    s_wrt.Write(",");
                                    IsRegorConstant(s_wrt, MemoryType_Second, (int)(UInt16)(ULImmidiateData1));
                                    break;
                                default:
                                    IsRegorConstant(s_wrt, MemoryType, ULImmidiateData);
                                    s_wrt.Write(",");
                                    IsRegorConstant(s_wrt, MemoryType_Second, ULImmidiateData1);
                                    break;
                            }

                            // The third operand follows for every opcode in the group. It is cast
                            // from uint back to int, which keeps any value built from two bytes
                            // unchanged.
                            s_wrt.Write(",");
                            IsRegorConstant(s_wrt, MemoryType_Third, (int)DRImmidiateData);
                            s_wrt.WriteLine();
                            break;

                        /*
                         * DOUBLE WORD TYPE INSTRUCTIONS
	
                         //WRITE THE +,+",-,-" INSTRUCTION
	
                         //READ THE IMMIDIATE DATA AND JUMP THE BYTES AGAINST THE INSTRUCTION LENGTH
                         //AS THE IMMIDIATE DATA ISNOT GIVEN IN BYTES FOR DOUBLE WORD TYPE INSTRUECTION
	
                         //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                         //READ THE SECOND OPERAND VALUE
	
                         //READ THE FIRST OPERAND MEMORY TYPE
                         //get the second operand
                         //get the second operand */
                        case CommonConstants.ADDSIGNEDDOUBLEWORD:
                        // Signed double-word add and subtract read two four-byte values, then a
                        // two-byte destination value and three two-byte types. That is 16 bytes on
                        // both product paths.
                        case CommonConstants.SUBSIGNEDDOUBLEWORD:

                            if (Iopr == CommonConstants.ADDSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strADDSIGNEDDOUBLEWORD);                                
                            }
                            else if (Iopr == CommonConstants.SUBSIGNEDDOUBLEWORD)
                            {
                                s_wrt.Write(strSUBSIGNEDDOUBLEWORD); 
                            }

                            DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                            DRImmidiateData_Second = (uint)ReadFourBytes(f_Obj);

                            // On FP3 the trailing 8 bytes come as one block. Bytes 0-1 hold the
                            // destination value and bytes 2-7 hold the three types.
                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                byte[] buffer = new byte[8];
                                int offset = 0;
                                f_Obj.Read(buffer, offset, buffer.Length);

                                MemoryType = CommonConstants.MAKEWORD(buffer[2], buffer[3]);
                                MemoryType_Second = CommonConstants.MAKEWORD(buffer[4], buffer[5]);
                                MemoryType_Third = CommonConstants.MAKEWORD(buffer[6], buffer[7]);

                                // Only the destination value depends on the third type. The two
                                // four-byte values were already read without any type check.
                                if (MemoryType_Third == CommonConstants.FLOATTYPE_WORD)
                                {
                                    ULImmidiateData = CommonConstants.MAKEWORD(buffer[0], buffer[1]);
                                }
                                else
                                {
                                    ULImmidiateData = CommonConstants.MAKEUWORD(buffer[0], buffer[1]);
                                }
                            }
                            else
                            {
                                ULImmidiateData = ReadTwoBytes(f_Obj);

                                MemoryType = ReadTwoBytes(f_Obj);
                                MemoryType_Second = ReadTwoBytes(f_Obj);
                                MemoryType_Third = ReadTwoBytes(f_Obj);
                            }

                            // The four-byte values are cast to int, so in the default unchecked
                            // context a stored 0xFFFFFFFF is written as -1.
                            IsRegorConstant(s_wrt, MemoryType, (int)DRImmidiateData);
                            s_wrt.Write(",");
                            IsRegorConstant(s_wrt, MemoryType_Second, (int)DRImmidiateData_Second);
                            s_wrt.Write(",");
                            IsRegorConstant(s_wrt, MemoryType_Third, (int)ULImmidiateData);
                            s_wrt.WriteLine();
                            break;
                        /*
                         *DOUBLE WHORD TYPE INSTUCTION

                        //WRITE THE /DUWORD INSUCTION

                        //READ THE IMMIDIATE DATA AND JUMP THE BYTES AGAINST THE INSTRUCTION LENGTH
                        //AS THE IMMIDIATE DATA ISNOT GIVEN IN BYTES FOR DOUBLE WORD TYPE INSTRUECTION

                        //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                        //READ THE SECOND OPERAND VALUE

                        //READ THE FIRST OPERAND MEMORY TYPE
                        //get the second operand */
                        case CommonConstants.DIVUNSIGNEDDOUBLEWORD:
                            // Unsigned double-word divide uses the same 16-byte layout as
                            // double-word add and subtract, but reads its two four-byte values
                            // with the unsigned reader.
                            s_wrt.Write(strDIVUNSIGNEDDOUBLEWORD);

                        //READ THE IMMIDIATE DATA AND JUMP THE BYTES AGAINST THE INSTRUCTION LENGTH
                        //AS THE IMMIDIATE DATA ISNOT GIVEN IN BYTES FOR DOUBLE WORD TYPE INSTRUECTION

                            DRImmidiateData = ReadFourBytes_UnSigned(f_Obj);
                            // Both values stay uint here, so a value such as 0x80000000 reaches
                            // IsRegorConstant as 2147483648 rather than as a negative int.
                            DRImmidiateData_Second = ReadFourBytes_UnSigned(f_Obj);

                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                byte[] buffer = new byte[8];
                                int offset = 0;
                                f_Obj.Read(buffer, offset, buffer.Length);

                                MemoryType = CommonConstants.MAKEWORD(buffer[2], buffer[3]);
                                MemoryType_Second = CommonConstants.MAKEWORD(buffer[4], buffer[5]);
                                MemoryType_Third = CommonConstants.MAKEWORD(buffer[6], buffer[7]);

                                if (MemoryType_Third == CommonConstants.FLOATTYPE_WORD)
                                {
                                    ULImmidiateData = CommonConstants.MAKEWORD(buffer[0], buffer[1]);
                                }
                                else
                                {
                                    ULImmidiateData = CommonConstants.MAKEUWORD(buffer[0], buffer[1]);
                                }
                            }
                            else
                            {
                                ULImmidiateData = ReadTwoBytes(f_Obj);
                                //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                                MemoryType = ReadTwoBytes(f_Obj);
                                //READ THE SECOND OPERAND VALUE
                                MemoryType_Second = ReadTwoBytes(f_Obj);
                                //READ THE FIRST OPERAND MEMORY TYPE
                                MemoryType_Third = ReadTwoBytes(f_Obj);
                            }

                            // The values are passed without the int cast used by the signed
                            // double-word cases. The overload chosen for them therefore depends on
                            // the uint type.
                            IsRegorConstant(s_wrt, MemoryType, DRImmidiateData);
                            s_wrt.Write(",");
                            IsRegorConstant(s_wrt, MemoryType_Second, DRImmidiateData_Second);
                            s_wrt.Write(",");
                            IsRegorConstant(s_wrt, MemoryType_Third, (int)ULImmidiateData);
                            s_wrt.WriteLine();
                            break;

                        /*
                        Floating Arthemetic
                        WRITE THE +F,-F,*F,/F INSTRUCTION

                        JUMP THE NEXT 8 BYTES BETWEEN THE TWO IMMIDIATE DATA
                        THESE BYTES ARE UNKNOWN AND THEY HAVE NO PURPOSE
                        IN THE INSTRUCTION CODE AND EXECUTION.

                        Read the First Immidiate data in Hex or Native Floating Decimal (or) address.
                        if it is Floating decimal 
                        IsRegorConstant(FLOAT)

                        else 
                        IsRegorConstant(DOUBLE_WORD)

                        JUMP THE NEXT 8 BYTES BETWEEN THE TWO IMMIDIATE DATA
                        THESE BYTES ARE UNKNOWN AND THEY HAVE NO PURPOSE
                        IN THE INSTRUCTION CODE AND EXECUTION.

                        Read the First Immidiate data in Hex or Native Floating Decimal (or) address.
                        if it is Floating decimal 
                        IsRegorConstant(FLOAT)

                        else 
                        IsRegorConstant(DOUBLE_WORD)

                        READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                        READ THE SECOND OPERAND VALUE

                        READ THE FIRST OPERAND MEMORY TYPE
                        get the second operand
                        get the second operand
                        */
                        case CommonConstants.ADDFLOAT:
                        // Float arithmetic lays out two four-byte values, a two-byte third
                        // operand, then three two-byte types: 16 bytes in all. The jump of 10
                        // lands on the first type.
                        case CommonConstants.SUBFLOAT:
                        case CommonConstants.MULFLOAT:
                        case CommonConstants.DIVFLOAT:
                        case CommonConstants.EXPONENTIAL:

                            if (Iopr == CommonConstants.ADDFLOAT)
                            {
                                s_wrt.Write(strADDFLOAT);
                            }
                            else if (Iopr == CommonConstants.SUBFLOAT)
                            {
                                s_wrt.Write(strSUBFLOAT);
                            }
                            else if (Iopr == CommonConstants.MULFLOAT)
                            {
                                s_wrt.Write(strMULFLOAT);
                            }
                            else if (Iopr == CommonConstants.DIVFLOAT)
                            {
                                s_wrt.Write(strDIVFLOAT);
                            }
                            else if (Iopr == CommonConstants.EXPONENTIAL)
                            {
                                s_wrt.Write(strEXPONENTIAL);
                            }

                            dPosition = f_Obj.Position;
                            // Jumping 10 bytes skips both four-byte values and the two-byte third
                            // operand, so the next reads return the three memory types.
                            f_Obj.Seek(0xA, SeekOrigin.Current);

                            MemoryType = ReadTwoBytes(f_Obj);
                            MemoryType_Second = ReadTwoBytes(f_Obj);

                            // Both product paths read the third type the same way. After it, the
                            // stream is 16 bytes past the record start.
                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                MemoryType_Third = ReadTwoBytes(f_Obj);
                            }
                            else
                                MemoryType_Third = ReadTwoBytes(f_Obj);

                            // Moving back 16 returns to the first value. Example: if the record
                            // begins at offset 100, the types end at 116 and the stream is reset
                            // to 100.
                            iretval =(int) f_Obj.Position;
                            iretval = iretval - 16;
                            f_Obj.Position =( long)iretval;

                            //Read the First Immidate data in Hex or Native Floating Decimal (or) address.
                            if (MemoryType == CommonConstants.FLOATTYPE_WORD)
                            {
                                // The first value is read as a float when its type is
                                // FLOATTYPE_WORD. Otherwise it is read as a four-byte integer and
                                // written with its type.
                                ImmidiateDataFloat = ReadFloatValue(f_Obj);
                                this.IsRegorConstant(s_wrt, ImmidiateDataFloat);
                            }
                            else
                            {
                                DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                                this.IsRegorConstant(s_wrt, MemoryType,(int) DRImmidiateData);
                            }
                            s_wrt.Write(",");


                            if (MemoryType_Second == CommonConstants.FLOATTYPE_WORD)
                            {
                                ImmidiateDataFloat = ReadFloatValue(f_Obj);
                                this.IsRegorConstant(s_wrt, ImmidiateDataFloat);
                            }
                            else
                            {
                                DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                                this.IsRegorConstant(s_wrt, MemoryType_Second, (int)DRImmidiateData);
                            }

                            // On FP3 the two-byte third operand is read unsigned unless its type
                            // is FLOATTYPE_WORD. Other products always use ReadTwoBytes.
                            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                            {
                                if (MemoryType_Third == CommonConstants.FLOATTYPE_WORD)
                                    ULImmidiateData = ReadTwoBytes(f_Obj);
                                else
                                    ULImmidiateData = (int)ReadTwoBytes_UnSigned(f_Obj);
                            }
                            else
                            {
                                ULImmidiateData = ReadTwoBytes(f_Obj);
                            }

                            s_wrt.Write(",");
                            this.IsRegorConstant(s_wrt, MemoryType_Third, ULImmidiateData);
                            s_wrt.WriteLine();

                            // The three types are read again only to step over them, so the stream
                            // ends 16 bytes after the record start.
                            MemoryType = ReadTwoBytes(f_Obj);
                            MemoryType_Second = ReadTwoBytes(f_Obj);
                            MemoryType_Third = ReadTwoBytes(f_Obj);
                            break;

                        /*
                         * 
                         * Logical Operations
	
                            WRITE THE LQ,LQD,RQ,RQD INSTRUCTION

                            READ THE OPERAND
                            IsRegorConstant(WORD);*/

                        case CommonConstants.SHIFTBITLEFT:
                        // Shift, rotate, increment and decrement take one operand. The helper
                        // reads it and writes it as a register or a constant.
                        case CommonConstants.SHIFTBITRIGHT:
                        case CommonConstants.ROTATEBITLEFT:
                        case CommonConstants.ROTATEBITRIGHT:
                        case CommonConstants.INCREMENT:
                        case CommonConstants.DECREMENT:

                            if (Iopr == CommonConstants.SHIFTBITLEFT)
                            {
                                s_wrt.Write(strSHIFTBITLEFT);
                            }
                            else if (Iopr == CommonConstants.SHIFTBITRIGHT)
                            {
                                s_wrt.Write(strSHIFTBITRIGHT);
                            }
                            else if (Iopr == CommonConstants.ROTATEBITLEFT)
                            {
                                s_wrt.Write(strROTATEBITLEFT);
                            }
                            else if (Iopr == CommonConstants.ROTATEBITRIGHT)
                            {
                                s_wrt.Write(strROTATEBITRIGHT);
                            }
                            else if (Iopr == CommonConstants.INCREMENT)
                            {
                                s_wrt.Write(strINCREMENT);
                            }
                            else if (Iopr == CommonConstants.DECREMENT)
                            {
                                s_wrt.Write(strDECREMENT);
                            }

                            //Read the First Immidate data in Hex or Native Hex  
                            this.ReadBytes_RegisterorConstant(f_Obj,s_wrt);
                            s_wrt.WriteLine();

                            break;

                        // Multi-bit shifts and rotates write the operand read first, then a plain
                        // two-byte number, then a second operand. Both operands may be registers
                        // or constants.
                        case CommonConstants.SHIFTNBITLEFT:
                        case CommonConstants.SHIFTNBITRIGHT:
                        case CommonConstants.ROTATENBITLEFT:
                        case CommonConstants.ROTATENBITRIGHT:

                            if (Iopr == CommonConstants.SHIFTNBITLEFT)
                            {
                                s_wrt.Write(strSHIFTNBITLEFT);
                            }
                            else if (Iopr == CommonConstants.SHIFTNBITRIGHT)
                            {
                                s_wrt.Write(strSHIFTNBITRIGHT);
                            }
                            else if (Iopr == CommonConstants.ROTATENBITLEFT)
                            {
                                s_wrt.Write(strROTATENBITLEFT);
                            }
                            else if (Iopr == CommonConstants.ROTATENBITRIGHT)
                            {
                                s_wrt.Write(strROTATENBITRIGHT);
                            }

                            //write the N
                            this.ReadBytes_RegisterorConstant(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            // Written as a plain decimal with no operand formatting.
                            BitAddress = ReadTwoBytes(f_Obj);
                            s_wrt.Write(BitAddress);
                            s_wrt.Write(",");
                            //write the D
                            this.ReadBytes_RegisterorConstant(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        /*
                         * WRITE THE HTOA,ATOH,BCDB,DPSTR INSTRUCTIONS */

                        case CommonConstants.HEX_ASCII:
                        // Four opcodes share this case, and all of them read 8 bytes. HEX_ASCII
                        // and ASCII_HEX read value, type, reference and bit field. PACK and UNPACK
                        // read value, type, bit field and an extra trailing field.
                        case CommonConstants.ASCII_HEX:
                        case CommonConstants.PACK:
                        case CommonConstants.UNPACK:

                            if (Iopr == CommonConstants.HEX_ASCII)
                            {
                                s_wrt.Write(strHEX_ASCII);
                            }
                            else if (Iopr == CommonConstants.ASCII_HEX)
                            {
                                s_wrt.Write(strASCII_HEX);
                            }
                            else if (Iopr == CommonConstants.PACK)
                            {
                                s_wrt.Write(strPACK);
                            }
                            else if (Iopr == CommonConstants.UNPACK)
                            {
                                s_wrt.Write(strUNPACK);
                            }

                            //READ THE IMMIDIATE DATA
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            // This field is later written as a register operand on its own. It is
                            // not used as a memory type for another value.
                            MemoryType = ReadTwoBytes(f_Obj);

                            // Only HEX_ASCII and ASCII_HEX store a reference number. For PACK and
                            // UNPACK no bytes are read, so the next read takes the bit field.
                            if (Iopr == CommonConstants.PACK || Iopr == CommonConstants.UNPACK)
                            {
                                ReferenceNumber = 0;
                            }
                            else
                                ReferenceNumber = ReadTwoBytes(f_Obj);

                            // Written as a plain decimal at the end of the operand list.
                            BitAdd = ReadTwoBytes(f_Obj);

                            if (Iopr == CommonConstants.PACK || Iopr == CommonConstants.UNPACK)
                                FPXBitsinEndOperation = ReadTwoBytes(f_Obj);

                            // For PACK and UNPACK, whose source is always a register,
                            // ReferenceNumber is 0 (a plain register).
                            IsRegorConstant(s_wrt, ReferenceNumber, ULImmidiateData);
                            s_wrt.Write(",");

                            // The second field becomes the destination register text.
                            sOpnd = GetOperandForRegAddr_Upload(MemoryType);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            s_wrt.Write(BitAdd);
                            // PACK and UNPACK append their extra field after one more comma.
                            // Example output shape: source,destination,bitfield,extra.
                            if (Iopr == CommonConstants.PACK || Iopr == CommonConstants.UNPACK)
                                s_wrt.Write("," + FPXBitsinEndOperation);
                            s_wrt.WriteLine();
                            break;
                        
                        /*
                         * Instruction one Operand type and Immidiate data incase of four bytes
                            UNSIGNED
	
                            Write the Inverse Instruction

                            //Read the First Immidate data in Hex or Native  Decimal or Address.

                            WRITE THE SIN LN LOG ASIN

                            //Read the First Immidate data in Hex or Native  Decimal or Address.
                            //Read the Second Immidate data in Hex or Native  Decimal or Address.
                            //Read the Third Immidate data in Hex or Native  Decimal or Address.

                           //READ THE MEMORY TYPE

                           //READ THE FIRST OPERAND MEMORY TYPE
	
                            jump the unknown two bytes during the double word type memory lie data-bits etc.
                            as written by siemens logic*/
                        case CommonConstants.INT_FLOAT:
                        // Conversion, log, root and trig opcodes lay out a four-byte value, a
                        // two-byte destination, then one or two types. Trig opcodes store one type
                        // (8 bytes); the others store two (10 bytes).
                        case CommonConstants.FLOAT_INT:
                        case CommonConstants.LOG10:
                        case CommonConstants.LOGe:
                        case CommonConstants.ANTILOG10:
                        case CommonConstants.ANTILOGe:
                        case CommonConstants.SQUAREROOT:
                        case CommonConstants.TRIGONOMETRICSIN:
                        case CommonConstants.TRIGONOMETRICCOS:
                        case CommonConstants.TRIGONOMETRICTAN:

                            if (Iopr == CommonConstants.INT_FLOAT)
                            {
                                s_wrt.Write(strINT_FLOAT);
                            }
                            else if (Iopr == CommonConstants.FLOAT_INT)
                            {
                                s_wrt.Write(strFLOAT_INT);
                            }
                            else if (Iopr == CommonConstants.LOG10)
                            {
                                s_wrt.Write(strLOG10);
                            }
                            else if (Iopr == CommonConstants.LOGe)
                            {
                                s_wrt.Write(strLOGe);
                            }
                            else if (Iopr == CommonConstants.ANTILOG10)
                            {
                                s_wrt.Write(strANTILOG10);
                            }
                            else if (Iopr == CommonConstants.ANTILOGe)
                            {
                                s_wrt.Write(strANTILOGe);
                            }
                            else if (Iopr == CommonConstants.SQUAREROOT)
                            {
                                s_wrt.Write(strSQUAREROOT);
                            }
                            else if (Iopr == CommonConstants.TRIGONOMETRICSIN)
                            {
                                s_wrt.Write(strTRIGONOMETRICSIN);
                            }
                            else if (Iopr == CommonConstants.TRIGONOMETRICCOS)
                            {
                                s_wrt.Write(strTRIGONOMETRICCOS);
                            }
                            else if (Iopr == CommonConstants.TRIGONOMETRICTAN)
                            {
                                s_wrt.Write(strTRIGONOMETRICTAN);
                            }

                            // The saved position is not used again. The rewind below subtracts
                            // from the stream's current position instead.
                            dPosition = f_Obj.Position;
                            //Jump to the immidiate data
                            f_Obj.Seek(0x6, SeekOrigin.Current);

                            // The first type is at offset 6, just past the four-byte value and the
                            // two-byte destination.
                            MemoryType = ReadTwoBytes(f_Obj);
                            // MemoryType_Second is read only for the non-trig opcodes. For SIN,
                            // COS and TAN, whose destination is always a plain register, it is 0.
                            if (Iopr != CommonConstants.TRIGONOMETRICSIN &&
                                Iopr != CommonConstants.TRIGONOMETRICCOS &&
                                Iopr != CommonConstants.TRIGONOMETRICTAN)
                                MemoryType_Second = ReadTwoBytes(f_Obj);
                            else
                                MemoryType_Second = 0;
                            // The rewind matches how many types were read. Trig moves back 8 (6
                            // skipped plus one type), and the others move back 10 (6 skipped plus
                            // two types), so both return to the record start.
                            if (Iopr == CommonConstants.TRIGONOMETRICSIN ||
                                Iopr == CommonConstants.TRIGONOMETRICCOS ||
                                Iopr == CommonConstants.TRIGONOMETRICTAN)
                            {
                                iretval = (int)f_Obj.Position; ;
                                iretval = iretval - 8;
                                f_Obj.Position = iretval;
                            }
                            else
                            {
                                iretval = (int)f_Obj.Position; ;
                                iretval = iretval - 0xA;
                                f_Obj.Position = iretval;
                            }

                            // For INT_FLOAT, even a FLOATTYPE_WORD source is read as a four-byte
                            // integer and written with its type. The other opcodes read such a
                            // source as a float.
                            if (MemoryType == CommonConstants.FLOATTYPE_WORD)
                            {
                                if (Iopr == CommonConstants.INT_FLOAT)
                                {
                                    DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                                    this.IsRegorConstant(s_wrt,MemoryType, (int)DRImmidiateData);
                                }
                                else
                                {
                                    ImmidiateDataFloat = ReadFloatValue(f_Obj);
                                    this.IsRegorConstant(s_wrt, ImmidiateDataFloat);
                                }
                            }
                            else
                            {
                                DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                                this.IsRegorConstant(s_wrt, MemoryType, (int)DRImmidiateData);
                            }

                            s_wrt.Write(",");
                            // The two-byte destination sits right after the four-byte value, so it
                            // is read now.
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            this.IsRegorConstant(s_wrt, MemoryType_Second, ULImmidiateData);
                            s_wrt.WriteLine();

                            // The type words are read once more only to step over them. Trig
                            // consumes one word and the others two, leaving the stream on the next
                            // opcode.
                            if (Iopr == CommonConstants.TRIGONOMETRICSIN ||
                                Iopr == CommonConstants.TRIGONOMETRICCOS ||
                                Iopr == CommonConstants.TRIGONOMETRICTAN)
                            {
                                MemoryType = ReadTwoBytes(f_Obj);
                            }
                            else
                            {
                                MemoryType = ReadTwoBytes(f_Obj);
                                MemoryType_Second = ReadTwoBytes(f_Obj);
                            }
                            break;

                        /*WRITE THEBCD,DBCD,NEG,DNEG,SEVEN SEG,ABS*/
                        case CommonConstants.ABSOLUTEVALUE:
                        // These opcodes read three two-byte fields: a source value, a field
                        // written as the destination register, and the source's memory type.
                        case CommonConstants.TWOSCOMPLEMENT:
                        case CommonConstants.SEVENSEGMENT:
                        case CommonConstants.BCDCONVERSION:
                        case CommonConstants.BITCOUNT:

                            if (Iopr == CommonConstants.ABSOLUTEVALUE)
                            {
                                s_wrt.Write(strABSOLUTEVALUE);
                            }
                            else if (Iopr == CommonConstants.TWOSCOMPLEMENT)
                            {
                                s_wrt.Write(strTWOSCOMPLEMENT);
                            }
                            else if (Iopr == CommonConstants.SEVENSEGMENT)
                            {
                                s_wrt.Write(strSEVENSEGMENT);
                            }
                            else if (Iopr == CommonConstants.BCDCONVERSION)
                            {
                                s_wrt.Write(strBCDCONVERSION);
                            }
                            else if (Iopr == CommonConstants.BITCOUNT)
                            {
                                s_wrt.Write(strBITCOUNT);
                            }


                            //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            //READ THE SECOND OPERAND VALUE
                            MemoryType = ReadTwoBytes(f_Obj);
                            //READ THE FIRST OPERAND MEMORY TYPE
                            MemoryType_Second = ReadTwoBytes(f_Obj);
                            // The source is written using the third field as its type, and the
                            // second field is formatted as the destination register.
                            IsRegorConstant(s_wrt, MemoryType_Second, ULImmidiateData);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(MemoryType);
                            s_wrt.WriteLine(sOpnd);
                            break;

                        // Both fields are register numbers, and each becomes register operand
                        // text.
                        case CommonConstants.CALENDEROPERATION:
                            s_wrt.Write(strCALENDEROPERATION);
                            //READ THE FIRST OPERAND VALUE WHICH IS ACTUALLY THE MEMORY NO'S
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            MemoryType = ReadTwoBytes(f_Obj);
                            sOpnd = GetOperandForRegAddr_Upload(ReferenceNumber);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");

                            sOpnd = GetOperandForRegAddr_Upload(MemoryType);
                            s_wrt.WriteLine(sOpnd);

                            break;

                        /*WRITE THEDNEG INSTRUCTION*/                           
                        case CommonConstants.TWOSCOMPLEMENTDWORD:
                            // Double-word negate reads a four-byte source, a two-byte destination
                            // and a two-byte source type. The source is cast to int, so 0xFFFFFFFF
                            // is written as -1.
                            s_wrt.Write(strTWOSCOMPLEMENTDWORD);
                            DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                            MemoryType = ReadTwoBytes(f_Obj);
                            MemoryType_Second = ReadTwoBytes(f_Obj);
                            IsRegorConstant(s_wrt, MemoryType_Second,(int) DRImmidiateData);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(MemoryType);
                            s_wrt.WriteLine(sOpnd);
                            break;

                        // Reads a byte count, then a register operand, then that many raw bytes,
                        // which are written as characters.
                        case CommonConstants.ASCIICONVERSION:
                            s_wrt.Write(strASCIICONVERSION);
                            //READ THE CHARASCTER COUNT
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            //READ THE OPERAND
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");

                            // Buffers are sized from the count read above, so the string bytes
                            // follow the register operand directly.
                            byte[] markArrl = new byte[ULImmidiateData];
                            char[] mArrl = new char[ULImmidiateData];
                            
                            f_Obj.Read(markArrl, 0, ULImmidiateData);
                            // This check reads the last of the count bytes, so the count must be
                            // at least one. A trailing zero byte is dropped before writing.
                            if (markArrl[ULImmidiateData - 1] == 0)
                            {
                                ULImmidiateData = ULImmidiateData - 1; //For the string removal termination marker
                                mArrl = new char[ULImmidiateData];
                            }
                            // Each byte is mapped to the char with the same code. Example: bytes
                            // 65,66,67,0 with a count of 4 write "ABC".
                            for (int k = 0; k < ULImmidiateData; k++)
                            {
                                mArrl[k] = Convert.ToChar(markArrl[k]);
                            }
                            s_wrt.Write(mArrl);
                            s_wrt.WriteLine();
                            break;

                        // Binary conversion reads a two-byte value, a bit-address field and a
                        // type. The value is shown as hex when the type is UDT_SIGNEDINT_1_WORD,
                        // and as a register otherwise.
                        case CommonConstants.BINARYCONVERSION:
                            s_wrt.Write(strBINARYCONVERSION);

                            // The raw bytes stay in mArr until the type is known, because the type
                            // decides how they are interpreted.
                            f_Obj.Read(mArr, 0, CommonConstants.TWO_BYTES);
                        
                            //Bit Add
                            BitAdd = ReadTwoBytes(f_Obj);
                            MemoryType = ReadTwoBytes(f_Obj);
                            UInt16 uresult = 0;
                            // With UDT_SIGNEDINT_1_WORD the value is kept as an unsigned 16-bit
                            // number. Otherwise the same bytes are rebuilt with the two-byte
                            // MAKEWORD overload.
                            if (MemoryType == CommonConstants.UDT_SIGNEDINT_1_WORD)
                            {
                                uresult = (ushort)CommonConstants.MAKEWORD(mArr);
                            }
                            else
                                ULImmidiateData = CommonConstants.MAKEWORD(mArr[0], mArr[1]);
                            if (MemoryType == CommonConstants.UDT_SIGNEDINT_1_WORD)
                            {
                                // The word is written as its hex digits after "H", padded to
                                // six characters. Example: 0x1234 is written as H01234 and
                                // 0x00AB as H000AB.
                                ULImmidiateData = uresult;
                                sOpnd = "H" + uresult.ToString("X5");
                                s_wrt.Write(sOpnd);
                                s_wrt.Write(",");
                                s_wrt.Write("4");
                            }
                            else
                            {
                                // In the register form, the stored type itself is written as a
                                // plain number where the hex form writes the constant 4.
                                sOpnd = GetOperandForRegAddr_Upload(ULImmidiateData);
                                s_wrt.Write(sOpnd);
                                s_wrt.Write(",");
                                s_wrt.Write(MemoryType);
                            }

                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(BitAdd);
                            s_wrt.WriteLine(sOpnd);
                            break;

                        /*WRITE THE SUB INST*/
                        case CommonConstants.SUBROUTINECALL:
                            // Subroutine call writes the two-byte subroutine number as a decimal.
                            s_wrt.Write(strSUBROUTINECALL);
                            f_Obj.Read(mArr, 0, 2);
                            s_wrt.WriteLine((CommonConstants.MAKEWORD(mArr[0], mArr[1])).ToString());
                            break;

                        case CommonConstants.SUBROUTINERET:
                            s_wrt.WriteLine(strSUBROUTINERET);
                            break;

                        /*FOR, NEXT*/
                        case CommonConstants.FOR:
                            // FOR writes its count as a register or constant, then discards the
                            // two bytes that follow.
                            s_wrt.Write(strFOR);
                            //READ THE IMMIDIATE DATA
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            //READ THE OPERAND
                            MemoryType = ReadTwoBytes(f_Obj);
                            IsRegorConstant(s_wrt, MemoryType, ULImmidiateData);
                            // Read only to step over the field, so the next opcode is read from
                            // the right place.
                            ReadTwoBytes(f_Obj);
                            s_wrt.WriteLine();
                            break;

                        // NEXT has no written operand. Its four trailing bytes are consumed as two
                        // two-byte reads.
                        case CommonConstants.NEXT:
                            s_wrt.WriteLine(strNEXT);
                            ReadTwoBytes(f_Obj);
                            ReadTwoBytes(f_Obj);
                            break;

                        // The carry instructions have no operand bytes, so each writes a complete
                        // line and reads nothing.
                        case CommonConstants.SETCARRY:
                        case CommonConstants.RESETCARRY:
                            if (Iopr == CommonConstants.SETCARRY)
                            {
                                s_wrt.WriteLine(strSETCARRY);
                            }
                            else if (Iopr == CommonConstants.RESETCARRY)
                            {
                                s_wrt.WriteLine(strRESETCARRY);
                            }
                            break;

                        // Set and reset coil differ only in their mnemonic. Both take one coil
                        // operand.
                        case CommonConstants.SETCOIL:
                        case CommonConstants.RESETCOIL:

                            if (Iopr == CommonConstants.SETCOIL)
                            {
                                s_wrt.Write(strSETCOIL);
                            }
                            else if (Iopr == CommonConstants.RESETCOIL)
                            {
                                s_wrt.Write(strRESETCOIL);
                            }
                            this.WriteSingleCoil(f_Obj, s_wrt);
                            break;

                        // These three opcodes take one register operand and end their own line.
                        case CommonConstants.SETREGISTER:
                        case CommonConstants.RESETREGISTER:
                        case CommonConstants.SETCALENDER:
                           
                            if (Iopr == CommonConstants.SETREGISTER)
                            {
                                s_wrt.Write(strSETREGISTER);
                            }
                            else if (Iopr == CommonConstants.RESETREGISTER)
                            {
                                s_wrt.Write(strRESETREGISTER);
                            }
                            else if (Iopr == CommonConstants.SETCALENDER)
                            {
                                s_wrt.Write(strSETCALENDER);
                            }
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // Five two-byte fields, written in this order: the first as register or
                        // constant using the fifth as its type, the third and fourth as registers,
                        // and the second as a plain number.
                        case CommonConstants.MOVINGAVG:
                        case CommonConstants.FUNCGENRATOR:
                        case CommonConstants.FGUNSIGNEWORD:
                            if (Iopr == CommonConstants.MOVINGAVG)
                            {
                                s_wrt.Write(strMOVINGAVG);
                            }
                            else if (Iopr == CommonConstants.FUNCGENRATOR)
                            {
                                s_wrt.Write(strFUNCGENRATOR);
                            }
                            else if (Iopr == CommonConstants.FGUNSIGNEWORD)
                            {
                                s_wrt.Write(strFGUNSIGNEDWORD);
                            }

                            //Read the First Immidate data in Hex or Native Hex.
                            BitAddress = ReadTwoBytes(f_Obj);
                            //Read the second Immidate data in Hex or Native Hex.
                            BitAddress_Second = ReadTwoBytes(f_Obj);
                            //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            //READ THE SECOND OPERAND VALUE
                            ULImmidiateData1 = ReadTwoBytes(f_Obj);
                            //READ THE FIRST OPERAND MEMORY TYPE
                            MemoryType = ReadTwoBytes(f_Obj);
                            // The type read last applies to the field read first.
                            IsRegorConstant(s_wrt, MemoryType, BitAddress);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(ULImmidiateData);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(ULImmidiateData1);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            s_wrt.WriteLine(BitAddress_Second);
                            break;

                        // Float function generator: a four-byte value, three two-byte fields and a
                        // two-byte type, 12 bytes in all. The jump of 10 reaches the type.
                        case CommonConstants.FGFLOAT:
                            s_wrt.Write(strFGFLOAT);

                            dPosition = f_Obj.Position;
                            // The saved position is not used again. The rewind below works from
                            // the current position.
                            f_Obj.Seek(0xA, SeekOrigin.Current);

                            MemoryType = ReadTwoBytes(f_Obj);

                            // After the jump and the type read, the stream is 12 bytes into the
                            // record, so subtracting 12 returns to the four-byte value.
                            iretval = (int)f_Obj.Position; ;
                            iretval = iretval - 12;
                            f_Obj.Position = iretval;

                            if (MemoryType == CommonConstants.FLOATTYPE_WORD)
                            {
                                ImmidiateDataFloat = ReadFloatValue(f_Obj);
                                this.IsRegorConstant(s_wrt, ImmidiateDataFloat);
                            }
                            else
                            {
                                DRImmidiateData = (uint)ReadFourBytes(f_Obj);
                                this.IsRegorConstant(s_wrt,MemoryType, (int)DRImmidiateData);
                            }

                            s_wrt.Write(",");

                            //READ THE SET POINT IMIDIATE IN FLOAT
                            BitAddress = ReadTwoBytes(f_Obj);

                            //READ THE OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            //READ THE SECOND OPERAND VALUE
                            ULImmidiateData1 = ReadTwoBytes(f_Obj);

                            // The first two-byte field is written last as a plain number. The
                            // trailing read of the type after this line moves the stream to the
                            // end of the record.
                            sOpnd = GetOperandForRegAddr_Upload(ULImmidiateData);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(ULImmidiateData1);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            s_wrt.WriteLine(BitAddress);

                            //READ THE FIRST OPERAND MEMORY TYPE
                            ReadTwoBytes(f_Obj);
                            break;

                        // Four two-byte fields: the first written as register or constant using
                        // the fourth as its type, then the second and third as registers.
                        case CommonConstants.DIGITALFILTER:
                            s_wrt.Write(strDIGITALFILTER);
                            //READ THE FIRST DATA ACTION OBJECT LINE ADDRESS
                            BitAddress = ReadTwoBytes(f_Obj);
                            //READ THE SECOND  DATA ACTION OBJECT LINE ADDRESS
                            BitAddress_Second = ReadTwoBytes(f_Obj);
                            //READ THE IMMIDIATE DATA IN DECIMAL OR  NATIVE HEXA DECIMAL.
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                            MemoryType = ReadTwoBytes(f_Obj);

                            IsRegorConstant(s_wrt, MemoryType, BitAddress);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(BitAddress_Second);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(ULImmidiateData);
                            s_wrt.WriteLine(sOpnd);
                            break;

                        // The three PID forms share three register fields. The plain form has six
                        // more bytes, read as three two-byte fields and discarded.
                        case CommonConstants.PREDERIVATIVEPID:
                        case CommonConstants.PREDERIVATIVEPID1:
                        case CommonConstants.PREDERIVATIVEPID2:


                            if (Iopr == CommonConstants.PREDERIVATIVEPID)
                            {
                                s_wrt.Write(strPREDERIVATIVEPID);
                            }
                            else if (Iopr == CommonConstants.PREDERIVATIVEPID1)
                            {
                                s_wrt.Write(strPREDERIVATIVEPID1);
                            }
                            else if (Iopr == CommonConstants.PREDERIVATIVEPID2)
                            {
                                s_wrt.Write(strPREDERIVATIVEPID2);
                            }

                            //READ THE FIRST OPERAND VALUE WHICH IS EITHER ADDRESS OR IMMIDIATE DATA
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            //READ THE SECOND OPERAND VALUE
                            MemoryType = ReadTwoBytes(f_Obj);
                            MemoryType_Second = ReadTwoBytes(f_Obj);

                            // Only the plain PID form stores the extra 6 bytes. The other two
                            // forms end after the three fields.
                            if (Iopr == CommonConstants.PREDERIVATIVEPID)
                            {
                                //READ THE Skip three bytes
                                for (int p = 0; p < 3; p++)
                                {
                                    ReadTwoBytes(f_Obj);
                                }
                            }

                            //READ THE FIRST OPERAND MEMORY TYPE
                            sOpnd = GetOperandForRegAddr_Upload(ReferenceNumber);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(MemoryType);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(MemoryType_Second);
                            s_wrt.WriteLine(sOpnd);

                            break;

                        // Three two-byte fields. The first and third are written as registers, and
                        // the second is written last as a plain number.
                        case CommonConstants.MAXVALUE:
                        case CommonConstants.MINVALUE:
                        case CommonConstants.AVGVALUE:

                            if (Iopr == CommonConstants.MAXVALUE)
                            {
                                s_wrt.Write(strMAXVALUE);
                            }
                            else if (Iopr == CommonConstants.MINVALUE)
                            {
                                s_wrt.Write(strMINVALUE);
                            }
                            else if (Iopr == CommonConstants.AVGVALUE)
                            {
                                s_wrt.Write(strAVGVALUE);
                            }

                            // Reading in stream order fills a register number, a count and another
                            // register number, which are then written as register, register,
                            // count.
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            ULImmidiateData = ReadTwoBytes(f_Obj);
                            MemoryType = ReadTwoBytes(f_Obj);
                            sOpnd = GetOperandForRegAddr_Upload(ReferenceNumber);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            sOpnd = GetOperandForRegAddr_Upload(MemoryType);
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");
                            s_wrt.WriteLine(ULImmidiateData);
                            break;

                        // Watchdog takes one two-byte number, written in decimal.
                        case CommonConstants.WDT:
                            s_wrt.Write(strWDT);
                            //write the N
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            s_wrt.WriteLine(ReferenceNumber);
                            break;

                        // These six opcodes have no written operand. Only JCS has trailing bytes,
                        // 6 of them, which are skipped.
                        case CommonConstants.MCS:
                        case CommonConstants.MCR:
                        case CommonConstants.EI:
                        case CommonConstants.DI:
                        case CommonConstants.JCS:
                        case CommonConstants.JCR:

                            if (Iopr == CommonConstants.MCS)
                            {
                                s_wrt.WriteLine(strMCS);
                            }
                            else if (Iopr == CommonConstants.MCR)
                            {
                                s_wrt.WriteLine(strMCR);
                            }
                            else if (Iopr == CommonConstants.EI)
                            {
                                s_wrt.WriteLine(strEI);
                            }
                            else if (Iopr == CommonConstants.DI)
                            {
                                s_wrt.WriteLine(strDI);
                            }
                            else if (Iopr == CommonConstants.JCS)
                            {
                                s_wrt.WriteLine(strJCS);
                                // Four bytes and then two more are discarded, using the four-byte
                                // scratch buffer.
                                f_Obj.Read(mArr, 0, 4);
                                f_Obj.Read(mArr, 0, 2);
                            }
                            else if (Iopr == CommonConstants.JCR)
                            {
                                s_wrt.WriteLine(strJCR);
                            }
                            
                            break;
                        /*
                         *WRITE THE STEP INITIAL SET INSTRUCTION
                         */
                        case CommonConstants.STIZ:
                            // Step initial set skips two bytes, writes a two-byte number and a
                            // comma, then a coil.
                            s_wrt.Write(strSTIZ);
                            ReadTwoBytes(f_Obj);
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            s_wrt.Write(ReferenceNumber);
                            s_wrt.Write(",");
                            WriteSingleCoil(f_Obj, s_wrt);
                            break;
                        /*
                         WRITE THE STEP IN INSTRUCTION
                        */
                        case CommonConstants.STIN:
                            // Step in writes one coil.
                            s_wrt.Write(strSTIN);
                            WriteSingleCoil(f_Obj, s_wrt);
                            break;
                        /*
                         *WRITE THE DUMMY STEP12 ZONE INSTRUCTION
                         */
                        case CommonConstants.DUMMY_STEPSQUENCE:
                            // Dummy step writes one coil.
                            s_wrt.Write(strDUMMY_STEPSQUENCE);
                            WriteSingleCoil(f_Obj, s_wrt);
                            break;
                        /*
                         *WRITE THE STEP OUT INSTRUCTION
                        */
                        case CommonConstants.STOT:
                            // Step out reads a count N, skips N four-byte entries, then writes a
                            // coil. Example: N = 3 skips 12 bytes.
                            s_wrt.Write(strSTOT);
                        
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            /*
                             *READ AND SKIP THE DESTINATION REFERENECES
                             */
                            for (j = 0; j < ReferenceNumber; j++)
                            {
                                // Each skipped entry is four bytes. A count read wrongly would
                                // shift every later opcode.
                                ReadFourBytes(f_Obj);
                            }
                            WriteSingleCoil( f_Obj,s_wrt);
                            break;

                        // Retentive read writes the constant as "R", then the padding returned by
                        // GetNumberofZerosForOprand, then the number in decimal, followed by two
                        // registers.
                        case CommonConstants.RETENTIVE_READ:
                            s_wrt.Write(strRETENTIVE_READ);
                            //read the constant K
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            // The helper's return value is used as padding text placed before the
                            // number.
                            sOpnd = GetNumberofZerosForOprand(ReferenceNumber, "R");
                            sOpnd = "R" + sOpnd + ReferenceNumber;
                            s_wrt.Write(sOpnd);
                            s_wrt.Write(",");

                            //read the memory address
                            WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            //read the bits address
                            WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // Retentive write uses the reverse order of retentive read: the two
                        // registers first, and the R-prefixed constant last.
                        case CommonConstants.RETENTIVE_WRITE:
                            s_wrt.Write(strRETENTIVE_WRITE);
                            //read the memory address
                            WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            //read the bits address
                            WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            //read the constant K
                            ReferenceNumber = ReadTwoBytes(f_Obj);
                            // Same R-prefixed formatting as retentive read, placed after the two
                            // registers.
                            sOpnd = GetNumberofZerosForOprand(ReferenceNumber, "R");
                            sOpnd = "R" + sOpnd + ReferenceNumber;
                            s_wrt.Write(sOpnd);
                            s_wrt.WriteLine();
                            break;

                        ///WRITE THE DIRECT INSTRUCTION
                        case CommonConstants.DIRECTIO:
                            // Direct I/O writes a two-byte number as a plain decimal, then a
                            // register.
                            s_wrt.Write(strDIRECTIO);
                            //read the immidiate data
                            BitAddress = ReadTwoBytes(f_Obj);

                            s_wrt.Write(BitAddress);
                            s_wrt.Write(",");
                            WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // Four register operands, each read and written by the same helper and
                        // separated by commas.
                        case CommonConstants.UPLOADLOGGEDDATA:
                            s_wrt.Write(strUPLOADLOGGEDDATA);
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");

                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.Write(",");
                            this.WriteSingleRegister(f_Obj, s_wrt);
                            s_wrt.WriteLine();
                            break;

                        // END writes its mnemonic line, and the check below then stops both loops.
                        case CommonConstants.END:
                            s_wrt.WriteLine(strEND);
                            break;
                    }


                    // END and subroutine return stop the rung's instructions, even if its count is
                    // not used up. After the loop, "@" is written unless the last opcode was END
                    // or the 0xff marker.
                    if (((Iopr == CommonConstants.END) || Iopr == CommonConstants.SUBROUTINERET))
                        {
                            isAtEnd = true;
                            break;
                        }
                    }

                    //Write End instruction 0x0 0x0
                    if ((Iopr != CommonConstants.END) && (Iopr != 0xff))
                        s_wrt.WriteLine("@");
                    // A subroutine return also gets strEND written after the rung terminator, and
                    // it then ends decoding just as END does.
                    if (Iopr == CommonConstants.SUBROUTINERET) 
                        s_wrt.WriteLine(strEND);

                    // Leaves the rung loop, so any rungs after an END or subroutine return are
                    // never read from the stream.
                    if (isAtEnd)
                    {
                        break;
                    }
                    // Marks the rung as finished. A following rung with zero instructions keeps
                    // this 0xff value and gets no "@" line.
                    Iopr = 0xff;
                }
                // Runs once after the rung loop, whether it ended by count or by END, adding a
                // fixed 10 to the instruction total.
                m_i_TotalInstrCnt += 10;
            }
    }
}
