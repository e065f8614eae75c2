/*
 * Generates a C source file that sets up the firmware's ASCII serial driver and starts
 * transmissions on each port that has such a driver. For each active port the method finds the
 * port's entry in _serialDriverMgrPortList and takes the IEC settings object at the same index in
 * _serialDriverMgrListIEC. It resolves that object's tag IDs to addresses, converts it to a native
 * settings object and writes its fields out as C assignments. Product ID checks decide which C
 * locals are declared, and IsASCIIDriverPresentOnPort decides which port sections and routines are
 * emitted. In the generated C, ASCIICommunication_Call and the transmit routines share ASCII_Data
 * and each port's edge-detection flags.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.SqlClient;



namespace ClassList
{
    public partial class UniversalSerialDriverManager
    {
       /// <summary>
       /// Writes ASCIIComm.c for the product folder: one setup routine, ASCIICommunication_Call,
       /// that loads each port's settings into firmware globals, then one edge-triggered transmit
       /// routine and one empty ladder hook per port. Ports 1, 2, 3 and 5 are handled; there is no
       /// port 4. The method always returns NONE, and exceptions from file creation propagate to
       /// the caller.
       /// </summary>
       public byte CreateASCIICommunicationFile_NewIEC_COM4SerialPort(int pProductID)
        {
            
            // The four availability flags come from IsASCIIDriverPresentOnPort. For FL005 micro
            // PLC bases they are first filled inside the declaration block, where they only decide
            // whether the shared locals are declared. Each port is then queried again right before
            // its own Val check and settings block. That later value is the one that gates the
            // port's settings, its Retry_Flag reset and call, and the emission of its transmit
            // routine and ladder hook.
            bool Port1_avil = false;
            bool Port2_avil = false;
            bool Port3_avil = false;
            bool Port5_avil = false;
            // Each port starts with a default-constructed native settings object, which only a
            // matching port list entry replaces. The same variable is read again when that port's
            // transmit routine is emitted, for _usTransComplAddr and _btRxEnableBit, so a port's
            // settings block and its routine are generated from one object. For a port whose flag
            // is false, no C text is produced from its object.
            CommonConstants.UniversalSerialDriver Serial_COM1 = new CommonConstants.UniversalSerialDriver();
            CommonConstants.UniversalSerialDriver Serial_COM2 = new CommonConstants.UniversalSerialDriver();
            CommonConstants.UniversalSerialDriver Serial_COM3 = new CommonConstants.UniversalSerialDriver();
            CommonConstants.UniversalSerialDriver Serial_COM5 = new CommonConstants.UniversalSerialDriver();
            
           
            // bitmap and clear hold single-bit set and clear masks for bits 0 to 7. For example,
            // bitmap[3] is 0x08 and clear[3] is 254-7=247, which is ~0x08 & 0xFF. Slots 8 to 15
            // stay zero.
            int[] bitmap = new int[16];
            int[] clear = new int[16];

            // i and j get the byte index and bit index of tag addresses later (address/8 and
            // address%8), but the emitted C uses Tag_Addr lookups instead.
            int i=0;
            int j = 0;

            bitmap[0x00] = 0x01;
            bitmap[0x01] = 0x02;
            bitmap[0x02] = 0x04;
            bitmap[0x03] = 0x08;
            bitmap[0x04] = 0x10;
            bitmap[0x05] = 0x20;
            bitmap[0x06] = 0x40;
            bitmap[0x07] = 0x80;

            // Each clear entry is 255 minus the bitmap entry at the same index. For example,
            // clear[6] is 255-64=191, and ANDing a byte with 191 drops bit 6 alone while the other
            // seven bits keep their value.
            clear[0] = 254;
            clear[1] = 253;
            clear[2] = 251;
            clear[3] = 247;
            clear[4] = 239;               
            clear[5] = 223;
            clear[6] = 191;
            clear[7] = 127;

            string d=string.Empty;

            // Flexi panels keep their build output under a folder name, while other products use
            // the product name, so the two lookups must not be swapped.
            if (CommonConstants.IsProductFlexiPanels(pProductID))
                d = CommonConstants.GetFolderName(pProductID);
            else
                d = CommonConstants.GetProductName(pProductID);


            // The path is relative to the process working directory, not to the executable, so a
            // changed current directory sends the file elsewhere.
            string ApplPath = System.IO.Directory.GetCurrentDirectory();
            // The output folder is the process working directory, followed by \HIO\Object\ and the
            // name chosen above. File.CreateText does not create folders. If that folder is
            // missing, the next call throws DirectoryNotFoundException before anything is written,
            // and the exception reaches the caller.
            ApplPath = ApplPath + "\\HIO\\Object\\" + d;

            // fp is the only writer of the generated file. Each WriteLine appends one line and a
            // line break in the order the C# statements run. The order of the C output, with
            // file-scope declarations first and then the setup function, the transmit routines and
            // the ladder hooks, therefore follows the control flow of this method.
            System.IO.StreamWriter fp;
            // CreateText overwrites any existing ASCIIComm.c. The writer is only closed at the end
            // of the method, so an exception in between leaves the handle open and the file partly
            // written.
            fp = System.IO.File.CreateText(ApplPath + "\\ASCIIComm.c");

            // Every extern below must match a definition in the firmware sources. A renamed or
            // retyped symbol fails only at link time of the firmware, not when this tool runs.
            fp.WriteLine("extern unsigned char AllowTransmit1,AllowTransmit2,AllowTransmit3,AllowTransmit5;");
            // The TransmitEnableBit and PrevTransmitEnableBit pairs are defined here, not declared
            // extern, so this generated file owns them. As file-scope C variables without
            // initialisers they start at 0. A start tag that is already set on the very first call
            // of ASCIICommunication_Call therefore counts as a rising edge, and the first send
            // happens at once.
            fp.WriteLine("unsigned char TransmitEnableBit1,PrevTransmitEnableBit1;");
            fp.WriteLine("unsigned char TransmitEnableBit2,PrevTransmitEnableBit2;");
            fp.WriteLine("unsigned char TransmitEnableBit3,PrevTransmitEnableBit3;");
            fp.WriteLine("unsigned char TransmitEnableBit5,PrevTransmitEnableBit5;");
            fp.WriteLine("unsigned short *TempPtr1,*SpShPtr1;");

            // The T5_ typedefs must come before the pSTRING extern further down, because pSTRING
            // is declared as T5_PTBYTE *. pSTRING is therefore an array of byte pointers, and
            // pSTRING[n] yields a pointer to the bytes of one string register.
            fp.WriteLine("typedef unsigned char T5_BOOL;");
            fp.WriteLine("typedef unsigned char T5_BYTE;");
            fp.WriteLine("typedef T5_BOOL * T5_PTBOOL;");
            fp.WriteLine("typedef T5_BYTE * T5_PTBYTE;");
            
            // ASCII_Data is a single 255-byte buffer defined here and shared by every transmit
            // routine. Each routine copies its string into it from index 0. When several routines
            // send in one call, the buffer holds the last copy, and older bytes stay past its end.
            // For example, a 10-byte copy by port 1 followed by a 4-byte copy by port 2 leaves
            // bytes 4 to 9 from port 1.
            fp.WriteLine("unsigned char ASCII_Data[255];");

            // These extern words carry each port's settings into the firmware: byte counts, string
            // start registers, and the addresses of the receive-enable, transmit-complete and
            // receive-complete tags. ASCIICommunication_Call assigns several of them on each run,
            // each one only when its port is active and the matching setting applies. A word
            // belonging to an inactive port keeps whatever value it had.
            fp.WriteLine("extern unsigned short TxOutputBit1,RxOutputBit1,RxEnableBit1,TxNoBytesType1,TxNoBytes1,RxNoBytesType1,RxNoBytes1,TxStartAddType1,TxStartAdd1,RxStartAddType1,RxStartAdd1;");
            fp.WriteLine("extern unsigned short TxOutputBit2,RxOutputBit2,RxEnableBit2,TxNoBytesType2,TxNoBytes2,RxNoBytesType2,RxNoBytes2,TxStartAddType2,TxStartAdd2,RxStartAddType2,RxStartAdd2;");
            fp.WriteLine("extern unsigned short TxOutputBit3,RxOutputBit3,RxEnableBit3,TxNoBytesType3,TxNoBytes3,RxNoBytesType3,RxNoBytes3,TxStartAddType3,TxStartAdd3,RxStartAddType3,RxStartAdd3;");
            fp.WriteLine("extern unsigned short TxOutputBit5,RxOutputBit5,RxEnableBit5,TxNoBytesType5,TxNoBytes5,RxNoBytesType5,RxNoBytes5,TxStartAddType5,TxStartAdd5,RxStartAddType5,RxStartAdd5;");

            // Prototypes are written for every port, including a port whose routine is not
            // generated. C accepts a declared function that is never defined, as long as nothing
            // calls it. The calls at the end of ASCIICommunication_Call are emitted under the same
            // port flags as the routines, so every call emitted has a routine with a body in this
            // file.
            fp.WriteLine("void ASCIICommunication_Call(void);");
            fp.WriteLine("void ASCIITxCommPort1(void);");
            fp.WriteLine("void ASCIITxCommPort2(void);");
            fp.WriteLine("void ASCIITxCommPort3(void);");
            fp.WriteLine("void ASCIITxCommPort5(void);");

            // A ladder hook prototype is written for every port, but an EXEC_ASCIICOMn_LADDER body
            // is emitted only together with its port's transmit routine. Nothing in this file
            // calls any of the hooks.
            fp.WriteLine("void EXEC_ASCIICOM1_LADDER(void);");
            fp.WriteLine("void EXEC_ASCIICOM2_LADDER(void);");
            fp.WriteLine("void EXEC_ASCIICOM3_LADDER(void);");
            fp.WriteLine("void EXEC_ASCIICOM5_LADDER(void);");
            // ReadTwoBytes is declared only for FL005 micro PLC bases, yet the emitted tag lookups
            // call it for every product. Keep this declaration in step with where those calls are
            // emitted.
            if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) == true)
            {
                fp.WriteLine("extern unsigned long ReadTwoBytes(unsigned long);");
            }
            // write_serial_byteN and ASCII_TransmitN_760 are declared here for ports 1, 2 and 5 as
            // firmware functions that take one byte. Each generated routine passes the first byte
            // of a frame to the ASCII_TransmitN_760 of its own port. That byte is either
            // ASCII_Data[0] or the first STX byte.
            fp.WriteLine("extern void write_serial_byte1(const unsigned char b);");
            fp.WriteLine("extern void write_serial_byte2(const unsigned char b);");
            fp.WriteLine("extern void write_serial_byte5(const unsigned char b);");
            fp.WriteLine("extern void ASCII_Transmit1_760(unsigned char );");
            fp.WriteLine("extern void ASCII_Transmit2_760(unsigned char );");
            fp.WriteLine("extern void ASCII_Transmit5_760(unsigned char );");
            // Every ASCII_TransmitN_760 call emitted further down is preceded by the same port's
            // SetDirectionPortN in the same branch. A routine only ever emits its own port's
            // direction call before its own port's transmit call.
            fp.WriteLine("extern void SetDirectionPort1(void);");
            fp.WriteLine("extern void SetDirectionPort2(void);");
            fp.WriteLine("extern void SetDirectionPort3(void);");
            fp.WriteLine("extern void SetDirectionPort5(void);");

            // TXD_NoOfSTXBytesN and TXD_NoOfETXBytesN hold the frame byte counts that the transmit
            // routine tests. With no silent interval, an STX count of 0 makes the routine send
            // ASCII_Data[0] first instead of TXD_STX_ARRAYN[0]. TXD_CRCSelectionN and
            // TXD_NoOfCRCBytesN receive the checksum mapping worked out in each port's settings
            // block.
            fp.WriteLine("extern unsigned short TXD_NoOfSTXBytes1,TXD_NoOfETXBytes1,TXD_CRCSelection1,TXD_NoOfCRCBytes1,Value_Slient_STX_Time1,Value_Slient_ETX_Time1;");
            fp.WriteLine("extern unsigned short TXD_NoOfSTXBytes2,TXD_NoOfETXBytes2,TXD_CRCSelection2,TXD_NoOfCRCBytes2,Value_Slient_STX_Time2,Value_Slient_ETX_Time2;");
            fp.WriteLine("extern unsigned short TXD_NoOfSTXBytes3,TXD_NoOfETXBytes3,TXD_CRCSelection3,TXD_NoOfCRCBytes3,Value_Slient_STX_Time3,Value_Slient_ETX_Time3;");
            fp.WriteLine("extern unsigned short TXD_NoOfSTXBytes5,TXD_NoOfETXBytes5,TXD_CRCSelection5,TXD_NoOfCRCBytes5,Value_Slient_STX_Time5,Value_Slient_ETX_Time5;");

            // Slient_STX_TimeN receives the silent-interval enable, and Value_Slient_STX_TimeN the
            // interval itself, which the transmit routine multiplies by 10 into ComNTimespan.
            // Checksum_Error_BitN receives an address only when the receive checksum error bit is
            // enabled for its port.
            fp.WriteLine("extern unsigned short Signature1,TXD_STX_F1,TXD_ETX_F1,RXD_ETX_F1,TXD_Checksum_method1,RXD_Checksum_method1,Slient_STX_Time1,Slient_ETX_Time1,Checksum_Error_Bit1,STX_TXD_BIT1,TXD_COMTD_BIT1;");
            fp.WriteLine("extern unsigned short Signature2,TXD_STX_F2,RXD_STX_F2,TXD_ETX_F2,RXD_ETX_F2,TXD_Checksum_method2,RXD_Checksum_method2,Slient_STX_Time2,Slient_ETX_Time2,Checksum_Error_Bit2,STX_TXD_BIT2,TXD_COMTD_BIT2;");
            fp.WriteLine("extern unsigned short Signature3,TXD_STX_F3,RXD_STX_F3,TXD_ETX_F3,RXD_ETX_F3,TXD_Checksum_method3,RXD_Checksum_method3,Slient_STX_Time3,Slient_ETX_Time3,Checksum_Error_Bit3,STX_TXD_BIT3,TXD_COMTD_BIT3;");
            fp.WriteLine("extern unsigned short Signature5,TXD_STX_F5,RXD_STX_F5,TXD_ETX_F5,RXD_ETX_F5,TXD_Checksum_method5,RXD_Checksum_method5,Slient_STX_Time5,Slient_ETX_Time5,Checksum_Error_Bit5,STX_TXD_BIT5,TXD_COMTD_BIT5;");

            // In each active port's settings block, ASA_Byte_RXDN, RXD_NoOfSTXBytesN,
            // RXD_NoOfETXBytesN and RXD_NoOfCRCBytesN are assigned on every run. Most of the other
            // receive globals on these lines are assigned only when their enable equals 1. When
            // the enable is 0, they keep the value they held before.
            fp.WriteLine("extern unsigned short ASA_Byte_RXD1,RXD_STX_F1,RXD_ON_bit1,RXD_After_break1,Value_RXD_After_break1,RXD_No_Bytes1,RXD_ETX_F1,RXD_COMTD_BIT1,Value_RXD_COMPT1,RXD_CRCSelection1,RXD_NoOfCRCBytes1,RXD_NoOfSTXBytes1,RXD_NoOfETXBytes1;");
            fp.WriteLine("extern unsigned short ASA_Byte_RXD2,RXD_STX_F2,RXD_ON_bit2,RXD_After_break2,Value_RXD_After_break2,RXD_No_Bytes2,RXD_ETX_F2,RXD_COMTD_BIT2,RXD_CRCSelection2,RXD_NoOfCRCBytes2,RXD_NoOfSTXBytes2,RXD_NoOfETXBytes2;");
            fp.WriteLine("extern unsigned short ASA_Byte_RXD3,RXD_STX_F3,RXD_ON_bit3,RXD_After_break3,Value_RXD_After_break3,RXD_No_Bytes3,RXD_ETX_F3,RXD_COMTD_BIT3,RXD_CRCSelection3,RXD_NoOfCRCBytes3,RXD_NoOfSTXBytes3,RXD_NoOfETXBytes3;");
            fp.WriteLine("extern unsigned short ASA_Byte_RXD5,RXD_STX_F5,RXD_ON_bit5,RXD_After_break5,Value_RXD_After_break5,RXD_No_Bytes5,RXD_ETX_F5,RXD_COMTD_BIT5,RXD_CRCSelection5,RXD_NoOfCRCBytes5,RXD_NoOfSTXBytes5,RXD_NoOfETXBytes5;");

            // Response_TimeN, Response_BitN, Interframe_DelayN and Retry_CountN receive the
            // enables as numbers. Value_Interframe_DelayN and Value_Retry_CountN receive amounts
            // read from a word tag or taken from a constant. Value_Response_BitN receives the
            // resolved address of the response bit tag.
            fp.WriteLine("extern unsigned short Response_Time1,Value_Response_Time1,Response_Bit1,Value_Response_Bit1,Interframe_Delay1,Value_Interframe_Delay1,Retry_Count1,Value_Retry_Count1;");
            // The explicit "\r\n" inside WriteLine adds a blank line to the output. The same
            // applies to the other strings ending in "\r\n". It only affects layout, not the C.
            fp.WriteLine("extern unsigned short Response_Time2,Value_Response_Time2,Response_Bit2,Value_Response_Bit2,Interframe_Delay2,Value_Interframe_Delay2,Retry_Count2,Value_Retry_Count2;\r\n");
            fp.WriteLine("extern unsigned short Response_Time3,Value_Response_Time3,Response_Bit3,Value_Response_Bit3,Interframe_Delay3,Value_Interframe_Delay3,Retry_Count3,Value_Retry_Count3;\r\n");
            fp.WriteLine("extern unsigned short Response_Time5,Value_Response_Time5,Response_Bit5,Value_Response_Bit5,Interframe_Delay5,Value_Interframe_Delay5,Retry_Count5,Value_Retry_Count5;\r\n");

            // Each frame array holds five bytes. When a frame is enabled with a nonzero count, all
            // five slots are assigned from the five frame fields at once. The count is not used to
            // limit how many slots are written.
            fp.WriteLine("extern unsigned char TXD_STX_ARRAY1[5],TXD_ETX_ARRAY1[5],RXD_STX_ARRAY1[5],RXD_ETX_ARRAY1[5];");
            fp.WriteLine("extern unsigned char TXD_STX_ARRAY2[5],TXD_ETX_ARRAY2[5],RXD_STX_ARRAY2[5],RXD_ETX_ARRAY2[5];\r\n");
            fp.WriteLine("extern unsigned char TXD_STX_ARRAY3[5],TXD_ETX_ARRAY3[5],RXD_STX_ARRAY3[5],RXD_ETX_ARRAY3[5];\r\n");
            fp.WriteLine("extern unsigned char TXD_STX_ARRAY5[5],TXD_ETX_ARRAY5[5],RXD_STX_ARRAY5[5],RXD_ETX_ARRAY5[5];\r\n");

            fp.WriteLine("extern unsigned short Toggle_STX_ETX;");
            // A generated transmit routine sets ComNDelay to 1 instead of sending a first byte
            // whenever the port's silent-interval enable is nonzero. The text after // on these
            // lines is copied into the C output as a comment and has no effect on the code.
            fp.WriteLine("extern unsigned char Com1Delay; //if you want to use delay in driver make this flag = 1;");
            fp.WriteLine("extern unsigned char Com2Delay; //if you want to use delay in driver make this flag = 1;");
            fp.WriteLine("extern unsigned char Com3Delay; //if you want to use delay in driver make this flag = 1;");
            fp.WriteLine("extern unsigned char Com5Delay; //if you want to use delay in driver make this flag = 1;");
            fp.WriteLine("extern unsigned char EXEC_PLC_ASCII1,EXEC_PLC_ASCII2,EXEC_PLC_ASCII3;");
            // When a send is deferred, ComNTimespan receives Value_Slient_STX_TimeN times 10, so
            // an interval of 3 gives 30. The trailing C comments are emitted verbatim, whatever
            // they say.
            fp.WriteLine("extern unsigned short Com1Timespan; // com1 driver delay time = 255 * 100 usec");
            fp.WriteLine("extern unsigned short Com2Timespan; // com2 driver delay time = 255 * 100 usec");
            fp.WriteLine("extern unsigned short Com3Timespan; // com2 driver delay time = 255 * 100 usec");
            fp.WriteLine("extern unsigned short Com5Timespan; // com5 driver delay time = 255 * 100 usec");
            // A transmit routine loads DrvNDel1S with TimeOutN and clears DrvNTimeout just before
            // it starts a send without a silent interval, on both the STX path and the data path.
            // When the response timeout is enabled, ASCIICommunication_Call sets TimeOutN
            // beforehand and raises it to at least 80.
            fp.WriteLine("extern unsigned short Del1S,Drv1Del1S,Drv2Del1S,TimeOut1,Drv1Timeout,Drv2Timeout,TimeOut2;");

            fp.WriteLine("extern unsigned short Drv3Del1S,Drv3Timeout,TimeOut3;");
            fp.WriteLine("extern unsigned short Drv5Del1S,Drv5Timeout,TimeOut5;");

            // ByteFormatN receives the port's _btRxEnableBit. The transmit routine's emission also
            // branches on that field when it chooses the code for the first data byte.
            fp.WriteLine("extern unsigned char ByteFormat1;");
            fp.WriteLine("extern unsigned char ByteFormat2;");
            fp.WriteLine("extern unsigned char ByteFormat3;");
            fp.WriteLine("extern unsigned char ByteFormat5;");
            fp.WriteLine("extern unsigned char HiLow;");
            fp.WriteLine("extern unsigned char Retry_Flag1,Retry_Flag2,Retry_Flag3,Retry_Flag5;");
            // HiLow1, 2, 3 and 5 are defined here rather than declared extern. A transmit routine
            // sets its HiLowN to 0 only on the path that sends ASCII_Data[0] with no silent
            // interval and no STX bytes. The STX path and the deferred path leave it unchanged.
            fp.WriteLine("unsigned char HiLow1,HiLow2,HiLow3,HiLow5;");
            // A transmit routine reloads RetryCountN from Value_Retry_CountN only while
            // Retry_FlagN is 0. RetryCountN is unsigned char, so a configured count of 300 arrives
            // as 300-256=44.
            fp.WriteLine("extern unsigned char RetryCount1,RetryCount2,RetryCount3,RetryCount5;");
            // ST_TX_Bit_Enable_N and TX_Complt_Bit_Enable_N receive the start and completion
            // enables on every run for an active port, including when they are 0, unlike most
            // receive enables.
            fp.WriteLine("extern unsigned char ST_TX_Bit_Enable_1,TX_Complt_Bit_Enable_1;");
            fp.WriteLine("extern unsigned char ST_TX_Bit_Enable_2,TX_Complt_Bit_Enable_2;");
            fp.WriteLine("extern unsigned char ST_TX_Bit_Enable_3,TX_Complt_Bit_Enable_3;");
            fp.WriteLine("extern unsigned char ST_TX_Bit_Enable_5,TX_Complt_Bit_Enable_5;");

            // There is one base per tag kind: BOOL, WORD and STRING. Generated code adds
            // Tag_Addr*2 to a base and reads the entry with ReadTwoBytes. That entry is then used
            // as an offset into pBOOL or pWORD, or stored as a string register number in
            // TxStartAddN or RxStartAddN.
            fp.WriteLine("extern unsigned long int Appl_Base_Ptr_BOOL;");
            fp.WriteLine("extern unsigned long int Appl_Base_Ptr_WORD;");
            fp.WriteLine("extern unsigned long int Appl_Base_Ptr_STRING;");
            // Pointer arithmetic on pWORD moves in whole 16-bit words, while on pBOOL it moves in
            // single bytes. An offset of 3 therefore reaches bytes 6 and 7 past pWORD, but the
            // byte at 3 past pBOOL.
            fp.WriteLine("extern unsigned char *pBOOL;");
            fp.WriteLine("extern unsigned short *pWORD;");
            fp.WriteLine("extern T5_PTBYTE *pSTRING;");
           
            // reg_lo_hi and reg_lo_lo are unsigned char. Shifting a word right by eight leaves its
            // high byte for reg_lo_hi, and assigning the whole word to reg_lo_lo keeps only its
            // low eight bits. These two assignments split every word tag that the generated code
            // reads.
            fp.WriteLine("extern unsigned char reg_lo_hi,reg_lo_lo;");

            // Local C declarations have to come before any statement in the function body for
            // older C compilers. That is why every Temp, Val, temp_PrizmTagAddress and Tag_Addr
            // declaration is written before the first per-port statement.
            fp.WriteLine("void ASCIICommunication_Call(void)");
            fp.WriteLine("{");

            // These product IDs get a local Temp, which the emitted Data_Reg_Arry sequences need.
            // Product 1303 gets only Temp here, FL005 bases get theirs below with Val, and in the
            // else branch the listed IDs skip Temp.
            if (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216 ||
                CommonConstants.ProductDataInfo.iProductID == 1218 || CommonConstants.ProductDataInfo.iProductID == 1236 ||
                CommonConstants.ProductDataInfo.iProductID == 1219 || CommonConstants.ProductDataInfo.iProductID == 1220 ||
                CommonConstants.ProductDataInfo.iProductID == 1217 || CommonConstants.ProductDataInfo.iProductID == 1909 ||
                CommonConstants.ProductDataInfo.iProductID == 1910 || CommonConstants.ProductDataInfo.iProductID == 1221 ||
                CommonConstants.ProductDataInfo.iProductID == 1222 || CommonConstants.ProductDataInfo.iProductID == 1223 ||
                CommonConstants.ProductDataInfo.iProductID == 1224 || CommonConstants.ProductDataInfo.iProductID == 1225 ||
                CommonConstants.ProductDataInfo.iProductID == 1226 || CommonConstants.ProductDataInfo.iProductID == 1227 ||
                CommonConstants.ProductDataInfo.iProductID == 1301 || CommonConstants.ProductDataInfo.iProductID == 1302 ||
                CommonConstants.ProductDataInfo.iProductID == 1623 || CommonConstants.ProductDataInfo.iProductID == 1624 ||
                CommonConstants.ProductDataInfo.iProductID == 1228 || CommonConstants.ProductDataInfo.iProductID == 1235 ||
                CommonConstants.ProductDataInfo.iProductID == 1229 || CommonConstants.ProductDataInfo.iProductID == 1261 ||
                CommonConstants.ProductDataInfo.iProductID == 1262 || CommonConstants.ProductDataInfo.iProductID == 1263 ||
                CommonConstants.ProductDataInfo.iProductID == 1264 || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
            {
                // Temp receives single bytes from Data_Reg_Arry in the after-break sequences. Temp
                // << 8 masked with 0xff00 forms Val's high byte, and the next byte masked with
                // 0x00ff forms its low byte.
                fp.WriteLine("	unsigned int Temp;");
            }
            else if (CommonConstants.ProductDataInfo.iProductID == 1303)
            {
                // Product 1303 gets Temp here but is left out of the first list. It still appears
                // in the later lists that decide whether a port-level Val is declared.
                fp.WriteLine("	unsigned int Temp;");
            }
            else
            {
                // FL005 bases skip the plain Temp declaration at this point. Their Temp is written
                // further down, together with Val, temp_PrizmTagAddress and Tag_Addr.
                if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID))
                {

                }
                else
                {
                    if(CommonConstants.ProductDataInfo.iProductID==1874 || CommonConstants.ProductDataInfo.iProductID==1875 ||
                        CommonConstants.ProductDataInfo.iProductID==1743 || CommonConstants.ProductDataInfo.iProductID==1767 ||
                        CommonConstants.ProductDataInfo.iProductID==1757 || CommonConstants.ProductDataInfo.iProductID==1771 ||
                        CommonConstants.ProductDataInfo.iProductID==1748 || CommonConstants.ProductDataInfo.iProductID==1763 ||
                        CommonConstants.ProductDataInfo.iProductID==1762 || CommonConstants.ProductDataInfo.iProductID==1761 ||
                        CommonConstants.ProductDataInfo.iProductID==1768 || CommonConstants.ProductDataInfo.iProductID==1769 ||
                        CommonConstants.ProductDataInfo.iProductID==1752 || CommonConstants.ProductDataInfo.iProductID==1754 ||
                        CommonConstants.ProductDataInfo.iProductID==1753 || CommonConstants.ProductDataInfo.iProductID==1758 ||
                        CommonConstants.ProductDataInfo.iProductID==1759 || CommonConstants.ProductDataInfo.iProductID==1772 ||
                        CommonConstants.ProductDataInfo.iProductID==1773 || CommonConstants.ProductDataInfo.iProductID==1760 ||
                        CommonConstants.ProductDataInfo.iProductID==1766 || CommonConstants.ProductDataInfo.iProductID==1749 ||
                        CommonConstants.ProductDataInfo.iProductID==1750 || CommonConstants.ProductDataInfo.iProductID==1744 ||
                        CommonConstants.ProductDataInfo.iProductID==1745 || CommonConstants.ProductDataInfo.iProductID==1746 ||
                        CommonConstants.ProductDataInfo.iProductID==1747 || CommonConstants.ProductDataInfo.iProductID==1770 ||
                        CommonConstants.ProductDataInfo.iProductID==1755 || CommonConstants.ProductDataInfo.iProductID==1756 ||
                        CommonConstants.ProductDataInfo.iProductID==1549 || CommonConstants.ProductDataInfo.iProductID == 1548 ||
                        CommonConstants.ProductDataInfo.iProductID==1528 || CommonConstants.ProductDataInfo.iProductID== 1545 ||
                        CommonConstants.ProductDataInfo.iProductID == 1533 || CommonConstants.ProductDataInfo.iProductID == 1547 ||
                        CommonConstants.ProductDataInfo.iProductID==1751)
                    {
                    }
                    else
                        fp.WriteLine("	unsigned int Temp;");
                }

                // For FL005 bases, Temp, Val, temp_PrizmTagAddress and Tag_Addr are declared only
                // when at least one ASCII port exists. Otherwise the function body would hold
                // unused locals.
                if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) == true)
                {
                    // Each query passes the port number as a byte. At this point the results only
                    // decide whether the FL005 locals are declared, because each port is queried
                    // again before its own block.
                    Port1_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(1));
                    Port2_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(2));
                    Port3_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(3));
                    Port5_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(5));
                    // One active port is enough to need all four locals, because every active port
                    // block emits a start-tag read that uses Tag_Addr, temp_PrizmTagAddress and
                    // Val.
                    if ((Port1_avil == true) || (Port2_avil == true) || (Port3_avil == true) || (Port5_avil == true))
                    {
                        fp.WriteLine("	unsigned int Temp;");
                        fp.WriteLine("	unsigned short Val;");
                        // temp_PrizmTagAddress is unsigned long, the return type declared for
                        // ReadTwoBytes, and it is initialised to 0 in its declaration.
                        fp.WriteLine("	unsigned long temp_PrizmTagAddress=0;");
                        fp.WriteLine("	unsigned short  Tag_Addr;");
                    }
                }
                else
                {
                    // This ID list must stay identical to the one that suppresses Temp above.
                    // Products listed here get no Val, Tag_Addr or temp_PrizmTagAddress locals, so
                    // any emitted code that uses them must rely on declarations coming from
                    // elsewhere.
                    if (CommonConstants.ProductDataInfo.iProductID == 1874 || CommonConstants.ProductDataInfo.iProductID == 1875 ||
                        CommonConstants.ProductDataInfo.iProductID == 1743 || CommonConstants.ProductDataInfo.iProductID == 1767 ||
                        CommonConstants.ProductDataInfo.iProductID == 1757 || CommonConstants.ProductDataInfo.iProductID == 1771 ||
                        CommonConstants.ProductDataInfo.iProductID == 1748 || CommonConstants.ProductDataInfo.iProductID == 1763 ||
                        CommonConstants.ProductDataInfo.iProductID == 1762 || CommonConstants.ProductDataInfo.iProductID == 1761 ||
                        CommonConstants.ProductDataInfo.iProductID == 1768 || CommonConstants.ProductDataInfo.iProductID == 1769 ||
                        CommonConstants.ProductDataInfo.iProductID == 1752 || CommonConstants.ProductDataInfo.iProductID == 1754 ||
                        CommonConstants.ProductDataInfo.iProductID == 1753 || CommonConstants.ProductDataInfo.iProductID == 1758 ||
                        CommonConstants.ProductDataInfo.iProductID == 1759 || CommonConstants.ProductDataInfo.iProductID == 1772 ||
                        CommonConstants.ProductDataInfo.iProductID == 1773 || CommonConstants.ProductDataInfo.iProductID == 1760 ||    
                        CommonConstants.ProductDataInfo.iProductID == 1766 || CommonConstants.ProductDataInfo.iProductID == 1749 ||
                        CommonConstants.ProductDataInfo.iProductID == 1750 || CommonConstants.ProductDataInfo.iProductID == 1744 ||
                        CommonConstants.ProductDataInfo.iProductID == 1745 || CommonConstants.ProductDataInfo.iProductID == 1746 ||
                        CommonConstants.ProductDataInfo.iProductID == 1747 || CommonConstants.ProductDataInfo.iProductID == 1770 ||
                        CommonConstants.ProductDataInfo.iProductID == 1755 || CommonConstants.ProductDataInfo.iProductID == 1756 ||
                        CommonConstants.ProductDataInfo.iProductID == 1549 || CommonConstants.ProductDataInfo.iProductID == 1548 ||
                        CommonConstants.ProductDataInfo.iProductID == 1528 || CommonConstants.ProductDataInfo.iProductID == 1545 ||
                        CommonConstants.ProductDataInfo.iProductID == 1533 || CommonConstants.ProductDataInfo.iProductID == 1547 || 
                        CommonConstants.ProductDataInfo.iProductID == 1751)
                    {
                    }
                    else
                    {

                        // Products outside both the FL005 family and the list get Val,
                        // temp_PrizmTagAddress and Tag_Addr here whether or not any port has an
                        // ASCII driver.
                        fp.WriteLine("	unsigned short Val;");
                        fp.WriteLine("	unsigned long temp_PrizmTagAddress=0;");
                        fp.WriteLine("	unsigned short  Tag_Addr;");
                    }
                }
            }

            // need records whether Val has already been declared in this function for the product
            // family in the list below. Each later port checks it so Val is declared at most once.
            // Declaring it twice would be a C redefinition error.
            Port1_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(1));

            bool need = false;

            // The products in the next list received only Temp from the declaration block and no
            // Val. For them, Val is declared here when port 1 is active, and need records that it
            // now exists.
            if (Port1_avil)
            {
                if (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216 ||
                    CommonConstants.ProductDataInfo.iProductID == 1218 || CommonConstants.ProductDataInfo.iProductID == 1236 ||
                    CommonConstants.ProductDataInfo.iProductID == 1219 || CommonConstants.ProductDataInfo.iProductID == 1220 ||
                    CommonConstants.ProductDataInfo.iProductID == 1217 || CommonConstants.ProductDataInfo.iProductID == 1909 ||
                    CommonConstants.ProductDataInfo.iProductID == 1910 || CommonConstants.ProductDataInfo.iProductID == 1221 ||
                    CommonConstants.ProductDataInfo.iProductID == 1222 || CommonConstants.ProductDataInfo.iProductID == 1223 ||
                    CommonConstants.ProductDataInfo.iProductID == 1224 || CommonConstants.ProductDataInfo.iProductID == 1225 ||
                    CommonConstants.ProductDataInfo.iProductID == 1226 || CommonConstants.ProductDataInfo.iProductID == 1227 ||
                    CommonConstants.ProductDataInfo.iProductID == 1301 || CommonConstants.ProductDataInfo.iProductID == 1302 ||
                    CommonConstants.ProductDataInfo.iProductID == 1303 || CommonConstants.ProductDataInfo.iProductID == 1623 ||
                    CommonConstants.ProductDataInfo.iProductID == 1624 || CommonConstants.ProductDataInfo.iProductID == 1228 ||
                    CommonConstants.ProductDataInfo.iProductID == 1235 || CommonConstants.ProductDataInfo.iProductID == 1229 ||
                    CommonConstants.ProductDataInfo.iProductID == 1261 || CommonConstants.ProductDataInfo.iProductID == 1262 ||
                    CommonConstants.ProductDataInfo.iProductID == 1263 || CommonConstants.ProductDataInfo.iProductID == 1264 ||
                    CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
                {
                    fp.WriteLine("	unsigned short Val;");
                    need = true;
                }
            }


            // These COM1 banner comments are emitted even when port 1 has no ASCII driver, so
            // every generated file contains them.
            fp.WriteLine("	//----------------For COM1----------------------\r\n");
            fp.WriteLine("	//----------------Variable INT----------------------\r\n");
            // The four lookup loops share iCounter, and each loop resets it to 0. The _bt and _us
            // locals declared next are also shared. Each is reassigned from the current port's
            // object before it is used, so nothing carries over from one port to the next.
            int iCounter = 0;
            int _btTransSignature, _btChecksumTransEnable, _btChecksumType1, _btChecksumType2;
            int _btSilentIntervalSTX, _btSilentIntervalETXWordOfAdd, _btSilentIntervalETXEnable;
            int _btChecksumErrorEnableForTransmit, _usChecksumErrorAddressForTransmit;
            int _usStartTransAddr, _btStartTransEnable, _usTransComplAddr, _btTransComplEnable;
            int _btNoOfBytesSTX, _btNoOfBytesSTXEnable, _btNoOfBytesETX, _btNoOfBytesETXEnable;
            int _btRecAsByteRecEnable, _btRecNoOfBytesSTXEnable, _btRecNoOfBytesSTX, _btRecOnBitEnable;
            int _btRecAfterBreakOfEnable, _btRecNoOfByteEnable, _btRecNoOfBytesETXEnable, _btRecNoOfBytesETX;
            int _btRecChecksumEnable, _btRecComplEnable;
            // For port 1 the statements follow a fixed order: general settings, transmit settings,
            // the start-tag read, receive settings, and then the checksum error bit. Ports 2, 3
            // and 5 use the same order.
            if (Port1_avil)
            {
                // Only the first entry whose port number matches is used. If no entry matches,
                // Serial_COM1 keeps its default-constructed values and the settings written below
                // come from those defaults.
                for (iCounter = 0; iCounter < _serialDriverMgrPortList.Count; iCounter++)
                {
                    // _serialDriverMgrPortList and _serialDriverMgrListIEC are read with the same
                    // index. Entry k of the port list names the port of IEC object k. The two
                    // lists therefore have to stay aligned, and the IEC list needs an element at
                    // every index where the port list matches.
                    if (Convert.ToInt32(_serialDriverMgrPortList[iCounter]) == 1)
                    {
                        CommonConstants.UniversalSerialDriverIEC iecObject = _serialDriverMgrListIEC[iCounter];
                        // Tag IDs must be resolved to addresses before the native object is built,
                        // because every address written into the C below is read from the
                        // converted object.
                        ConvertTagIDToAddressValues(ref iecObject);
                        Serial_COM1 = ConvertIECToNativeSerialObject(iecObject);
                        break;
                    }
                }
 
                // The four settings enables are converted once here. They are written below as
                // flags, and they also decide whether each value block is emitted.
                int _btSettRespToutMSecEnable = Convert.ToInt32(Serial_COM1._btSettRespToutMSecEnable);
                int _btSettRespToutBitEnable = Convert.ToInt32(Serial_COM1._btSettRespToutBitEnable);
                int _btSettIRDelayEnable = Convert.ToInt32(Serial_COM1._btSettIRDelayEnable);
                int _btSettRetryCountEnable = Convert.ToInt32(Serial_COM1._btSettRetryCountEnable);

                fp.WriteLine("	ByteFormat1=" + Serial_COM1._btRxEnableBit + ";");
                // Each flag is written as the decimal text of its enable. An enable of 2, for
                // example, reaches the firmware as 2, while the value block guarded by == 1 below
                // is not emitted.
                fp.WriteLine("	Response_Time1=" + _btSettRespToutMSecEnable + ";");
                fp.WriteLine("	Response_Bit1=" + _btSettRespToutBitEnable + ";");
                fp.WriteLine("	Interframe_Delay1=" + _btSettIRDelayEnable + ";");
                fp.WriteLine("	Retry_Count1=" + _btSettRetryCountEnable + ";\r\n");

                fp.WriteLine("	////----------------Parameter for Settings----------------------\r\n");

                // The response timeout can come from two sources. If it comes from a word tag, it
                // is read at run time and divided by 10, so 1000 becomes 100. If it is a constant
                // (type 75), it is used unchanged. In both cases it is raised to a minimum of 80.
                // For example, a tag value of 500 gives 50, which then becomes 80.
                if (_btSettRespToutMSecEnable == 1)
                {
                    // prefixByteVal marks a value held in a word tag, which is read indirectly
                    // through Appl_Base_Ptr_WORD. Type 75 marks a literal stored in the address
                    // field. Any other type emits nothing, and the C variable keeps its prior
                    // value.
                    if (Serial_COM1._btSettRespToutMSecNoOfBytesType == prefixByteVal)
                    {
                        // Tag_Addr is emitted as a decimal literal cast to unsigned short. The
                        // number comes from the converted object, so it is the address that
                        // ConvertTagIDToAddressValues resolved, not a tag ID.
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM1._usSettRespToutMSecAddress + ";");
                        // Tag_Addr*2 indexes a table of two-byte entries. ReadTwoBytes fetches the
                        // tag's slot, and pWORD is then offset by that slot. The high and low byte
                        // split below then reassembles the same 16-bit word.
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        // For a stored word of 0x04B0, reg_lo_hi is 0x04 and reg_lo_lo is 0xB0.
                        // Val becomes 0x0400 + 0xB0 = 1200, and the next line makes TimeOut1 120.
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        // This is integer division, so 1009 gives 100. Any value below 10 gives 0
                        // before the floor of 80 is applied.
                        fp.WriteLine("		TimeOut1=Val/10;\r\n");
                    }
                    else if (Serial_COM1._btSettRespToutMSecNoOfBytesType == 75)
                    {
                        // For a constant, the address field itself is the value. The C cast to
                        // unsigned short keeps it modulo 65536, so 70000 would become 4464.
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM1._usSettRespToutMSecAddress + ";");
                        fp.WriteLine("		TimeOut1=Val;\r\n");
                    }
                    // The floor is emitted after both branches. It is also emitted when the type
                    // matches neither, and then it clamps whatever TimeOut1 held before this call.
                    fp.WriteLine("		if(TimeOut1<80)");
                    fp.WriteLine("		TimeOut1 = 80;");
                }

                if (_btSettRespToutBitEnable == 1)
                {
                    // Value_Response_Bit1 receives the resolved address of the response bit tag,
                    // not the tag's current value, and no table lookup is emitted for it.
                    fp.WriteLine("	Value_Response_Bit1=(unsigned short)" + Serial_COM1._usSettRespToutBitAddress + ";");
                }
                if (_btSettIRDelayEnable == 1)
                {
                    // The interframe delay and the retry count use the same two sources as the
                    // timeout. They are stored without scaling and without a floor, so a word tag
                    // holding 25 gives a delay of 25.
                    if (Serial_COM1._btSettIRDelayNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM1._usSettIRDelayAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Interframe_Delay1=Val;\r\n");
                    }
                    else if (Serial_COM1._btSettIRDelayNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM1._usSettIRDelayAddress + ";");
                        fp.WriteLine("		Value_Interframe_Delay1=Val;\r\n");
                    }
                   
                }
                if (_btSettRetryCountEnable == 1)
                {
                    // A retry count read from a word tag is stored whole in Value_Retry_Count1. It
                    // is narrowed only when the transmit routine copies it into the byte
                    // RetryCount1.
                    if (Serial_COM1._btSettRetryCountNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM1._usSettRetryCountAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Retry_Count1=Val;\r\n");
                    }
                    else if (Serial_COM1._btSettRetryCountNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM1._usSettRetryCountAddress + ";");
                        fp.WriteLine("		Value_Retry_Count1=Val;\r\n");
                    }

                    
                }
                fp.WriteLine("	//----------------TXD Settings for COM1----------------------\r\n");
                // The transmit buffer start is resolved only for string-typed start addresses. For
                // any other type, TxStartAdd1 is not set here.
                if (Serial_COM1._btStartAddrType == prefixStringVal)
                {
                    // TxStartAdd1 receives the string tag's table entry, which ASCIITxCommPort1
                    // later uses as RegNo to index pSTRING. ReadTwoBytes returns unsigned long and
                    // TxStartAdd1 is unsigned short, so only the low 16 bits are kept.
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM1._usStartAddress + ";");
                    fp.WriteLine("	TxStartAdd1 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                // TxNoBytes1 comes from a word tag or a constant in the same way as the settings
                // above, without scaling. A word tag holding 0x0020 gives 32.
                if (Serial_COM1._btNoOfBytesType == prefixByteVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM1._usNoOfBytesAddress + ";");
                    fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("	TxNoBytes1=Val;\r\n");
                }
                else if (Serial_COM1._btNoOfBytesType == 75)
                {
                    fp.WriteLine("	Val=(unsigned short)" + Serial_COM1._usNoOfBytesAddress + ";");
                    fp.WriteLine("	TxNoBytes1=Val;\r\n");
                }

                // A signature of 1 matches TransmissionSignature.STX_ETX_BASED_TRANSMISSION. On
                // port 1, any other value leaves TXD_NoOfSTXBytes1, TXD_NoOfETXBytes1 and the
                // transmit frame arrays unwritten, because each of those writes below also
                // requires 1.
                _btTransSignature = Convert.ToInt32(Serial_COM1._btTransSignature);
                if (_btTransSignature == 0)
                {
                }
                if (_btTransSignature == 1)
                {
                    // Both counts are written as decimals. The transmit routine tests
                    // TXD_NoOfSTXBytes1 to choose between sending the first STX byte and sending
                    // the first data byte.
                    fp.WriteLine("	TXD_NoOfSTXBytes1 =" + Serial_COM1._btNoOfBytesSTX + ";");
                    fp.WriteLine("	TXD_NoOfETXBytes1 =" + Serial_COM1._btNoOfBytesETX + ";\r\n");
                }

               
                // The transmit checksum fields are read into the shared ints. The receive block
                // later reuses _btChecksumType1 and _btChecksumType2, so the values read here
                // matter only until the transmit mapping is written.
                _btChecksumTransEnable = Convert.ToInt32(Serial_COM1._btChecksumTransEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM1._btChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM1._btChecksumType2);
                // This maps the (type1, type2) checksum choice to the firmware's CRC selector:
                // (0,0)->2, (0,1)->3, (0,2)->4, (0,3)->1, (1,0)->0. Other pairs write no selector.
                // The byte count is 1 whenever type1 is 0 and 2 otherwise.
                if (_btChecksumTransEnable == Convert.ToByte(1))
                {
                    // For example, type1 0 and type2 2 write TXD_CRCSelection1=4 and one CRC byte.
                    // Type1 1 and type2 1 match no selector line and write two CRC bytes, leaving
                    // TXD_CRCSelection1 at its previous value.
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection1=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	TXD_CRCSelection1=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	TXD_CRCSelection1=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	TXD_CRCSelection1=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection1=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	TXD_NoOfCRCBytes1=1;\r\n");
                    else fp.WriteLine("	TXD_NoOfCRCBytes1=2;\r\n");
                }
                else
                {
                    // With the transmit checksum disabled, only the byte count is written, as 0.
                    // TXD_CRCSelection1 keeps its previous value.
                    fp.WriteLine("	TXD_NoOfCRCBytes1=0;\r\n");
                }


                // Depending on _btSilentIntervalSTXType, _usSilentIntervalSTX is either a tag
                // address or a literal interval. The int local holds it in both cases.
                _btSilentIntervalSTX = Convert.ToInt32(Serial_COM1._usSilentIntervalSTX);

                // The enable is written as a number even when it is 0. The value block below is
                // chosen by type alone, so Value_Slient_STX_Time1 can be assigned while the enable
                // is 0.
                fp.WriteLine("	Slient_STX_Time1=" + Convert.ToInt32(Serial_COM1._btSilentIntervalSTXEnable) + ";");
                if (Serial_COM1._btSilentIntervalSTXType == prefixByteVal)
                {
                    fp.WriteLine("		Tag_Addr = (unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                    fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("		Value_Slient_STX_Time1=Val;\r\n");
                }
                else if (Serial_COM1._btSilentIntervalSTXType == 75)
                {
                    // A constant interval is copied unchanged. ASCIITxCommPort1 later multiplies
                    // it by 10 into Com1Timespan when the enable is set.
                    fp.WriteLine("		Val=(unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("	Value_Slient_STX_Time1=Val;\r\n");
                }

                // The ETX silent interval and the transmit checksum error bit are forced to 0
                // here. That makes the blocks guarded by 68 or 1 below unreachable, so
                // Slient_ETX_Time1 is always written as 0.
                _btSilentIntervalETXWordOfAdd = 0;
                _btSilentIntervalETXEnable = 0;
                fp.WriteLine("	Slient_ETX_Time1=" + _btSilentIntervalETXEnable + ";");
                if (_btSilentIntervalETXEnable == 68)
                {
                    fp.WriteLine("		Temp  = (Data_Reg_Arry[((" + _btSilentIntervalETXWordOfAdd + ")*2)+1]);");
                    fp.WriteLine("		Val = (Temp << 8) & (0xff00);");
                    fp.WriteLine("		Temp = (Data_Reg_Arry[((" + _btSilentIntervalETXWordOfAdd + ")*2)]) & (0x00ff);");
                    fp.WriteLine("		Val = (unsigned short)((Val) | (Temp));");
                    fp.WriteLine("		Value_Slient_ETX_Time1=Val;\r\n");

                }
                _btChecksumErrorEnableForTransmit = 0;
                _usChecksumErrorAddressForTransmit = 0;
                if (_btChecksumErrorEnableForTransmit == 1 )
                    fp.WriteLine("	Checksum_Error_Bit1 =(unsigned short)" + 0 + ";\r\n");

                _usStartTransAddr = Convert.ToInt32(Serial_COM1._usStartTransAddr);
                _btStartTransEnable = Convert.ToInt32(Serial_COM1._btStartTransEnable);
                // ST_TX_Bit_Enable_1 is written as given. The start tag below is read whatever
                // that enable is, so TransmitEnableBit1 follows the tag on every call.
                fp.WriteLine("	ST_TX_Bit_Enable_1=" + _btStartTransEnable + ";");
                // The transmit start flag is sampled at every call of the setup routine.
                // ASCIITxCommPort1 compares it with its previous value to act only on a rising
                // edge.
                i = Convert.ToInt32(Serial_COM1._usStartTransAddr) / 8;
                j = Convert.ToInt32(Serial_COM1._usStartTransAddr) % 8;
                // The start tag is found through the BOOL table. Its entry is fetched with
                // ReadTwoBytes from Appl_Base_Ptr_BOOL plus Tag_Addr*2 and used as a byte offset
                // from pBOOL.
                fp.WriteLine("	Tag_Addr = (unsigned short) " + _usStartTransAddr + "; ");
                fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("	Val = *(pBOOL + temp_PrizmTagAddress);");
                // Any nonzero byte counts as set, so a tag byte of 2 still gives
                // TransmitEnableBit1=1. This matters because the routine's edge test compares the
                // bit with exactly 1.
                fp.WriteLine("	if(Val)");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit1=1;");
                fp.WriteLine("	}");
                fp.WriteLine("	else");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit1=0;");
                fp.WriteLine("	}");
                // The completion address is read from the object whatever its enable is.
                // ASCIITxCommPort1 clears that tag whenever it starts a send, even when
                // TX_Complt_Bit_Enable_1 is 0.
                _usTransComplAddr = Convert.ToInt32(Serial_COM1._usTransComplAddr);
                _btTransComplEnable = Convert.ToInt32(Serial_COM1._btTransComplEnable);
                fp.WriteLine("	TX_Complt_Bit_Enable_1=" + _btTransComplEnable + ";");
                // TxOutputBit1 receives the completion tag's address only when that completion bit
                // is enabled. Otherwise it keeps its previous value.
                if (_btTransComplEnable == 1) fp.WriteLine("	TxOutputBit1 =(unsigned short)" + _usTransComplAddr + ";\r\n");

                _btNoOfBytesSTX = Convert.ToInt32(Serial_COM1._btNoOfBytesSTX);
                _btNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM1._btNoOfBytesSTXEnable);
                // STX and ETX frame bytes are written only when the signature is on, the matching
                // enable is 1 and the count is non-zero. All five array slots are always filled,
                // whatever the count, so the arrays must stay at least five bytes long.
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesSTXEnable == 1)
                    {
                        if (_btNoOfBytesSTX != 0)
                        {
                            // Each frame byte is printed as 0x followed by the text from
                            // convert_From_DecToHex. That helper has to return bare hex digits
                            // with no prefix, or the emitted C literal does not compile.
                            fp.WriteLine("	TXD_STX_ARRAY1[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usSTXFrame0) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY1[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usSTXFrame1) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY1[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usSTXFrame2) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY1[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usSTXFrame3) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY1[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usSTXFrame4) + ";");


                        }
                    }
                }
                _btNoOfBytesETX = Convert.ToInt32(Serial_COM1._btNoOfBytesETX);
                _btNoOfBytesETXEnable = Convert.ToInt32(Serial_COM1._btNoOfBytesETXEnable);
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesETXEnable == 1)
                    {
                        if (_btNoOfBytesETX != 0)
                        {

                            fp.WriteLine("	TXD_ETX_ARRAY1[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usETXFrame0) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY1[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usETXFrame1) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY1[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usETXFrame2) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY1[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usETXFrame3) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY1[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usETXFrame4) + ";");

                        }
                    }
                }

                // The receive settings follow. Unlike the transmit frame, the receive STX and ETX
                // arrays do not depend on the signature; only their own enable and count decide.
                fp.WriteLine("	//----------------RXD Settings  For COM1----------------------\r\n");
                _btRecAsByteRecEnable = Convert.ToInt32(Serial_COM1._btRecAsByteRecEnable);
                // ASA_Byte_RXD1 receives the receive-as-byte enable on every run for an active
                // port 1.
                fp.WriteLine("	ASA_Byte_RXD1=" + _btRecAsByteRecEnable + ";\r\n");
                _btRecNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM1._btRecNoOfBytesSTXEnable);
                _btRecNoOfBytesSTX = Convert.ToInt32(Serial_COM1._btRecNoOfBytesSTX);
                // RXD_NoOfSTXBytes1 is written before the enable check, so the count reaches the
                // firmware even when receive STX framing is disabled.
                fp.WriteLine("	RXD_NoOfSTXBytes1=" + _btRecNoOfBytesSTX + ";\r\n");

                // RXD_ON_bit1 and RxEnableBit1 are written only when enabled. When disabled, the
                // firmware keeps whatever value these globals had before.
                _btRecOnBitEnable = Convert.ToInt32(Serial_COM1._btRecOnBitEnable);
                if (_btRecOnBitEnable == 1)
                {
                    // RXD_ON_bit1 is written from the enable field itself, which this branch has
                    // just checked. RxEnableBit1 receives the address of the receive-on tag, not
                    // its value.
                    fp.WriteLine("	RXD_ON_bit1=" + Serial_COM1._btRecOnBitEnable + ";\r\n");
                    fp.WriteLine("	RxEnableBit1=(unsigned short)" + Serial_COM1._usRecOnBitAddress + ";\r\n");
                }
                if (_btRecNoOfBytesSTXEnable == 1)
                {
                    // The five receive STX bytes are written only when the count is nonzero. With
                    // a count of 0, RXD_STX_ARRAY1 keeps its previous content.
                    if (_btRecNoOfBytesSTX != 0)
                    {

                        fp.WriteLine("	RXD_STX_ARRAY1[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecSTXFrame0) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY1[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecSTXFrame1) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY1[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecSTXFrame2) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY1[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecSTXFrame3) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY1[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecSTXFrame4) + ";");



                    }

                }

                _btRecAfterBreakOfEnable = Convert.ToInt32(Serial_COM1._btRecAfterBreakOfEnable);
                if (_btRecAfterBreakOfEnable == 1)
                {
                    // RXD_After_break1 is written as 1 only here. Disabling the setting leaves the
                    // global at its previous value; no statement writes 0 to it.
                    fp.WriteLine("	RXD_After_break1=" + _btRecAfterBreakOfEnable + ";\r\n");

                    // The word-tag case here reads bytes directly from Data_Reg_Arry, high byte
                    // from index*2+1 and low byte from index*2, then doubles the result. For
                    // example, bytes 0x01 and 0x2C give 300, and then 600. The literal case is not
                    // doubled. The emitted Temp exists only for products that declared it above.
                    if (Serial_COM1._btRecAfterBreakOfType == prefixByteVal)
                    {
                        fp.WriteLine("	Temp  = (Data_Reg_Arry[((" + Serial_COM1._usRecAfterBreakOfAddress + ")*2)+1]);");
                        fp.WriteLine("	Val = (Temp << 8) & (0xff00);");
                        fp.WriteLine("	Temp = (Data_Reg_Arry[((" + Serial_COM1._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                        fp.WriteLine("	Val = (unsigned short)((Val) | (Temp));");
                        fp.WriteLine("	Value_RXD_After_break1=(unsigned short)(((Val)*2));\r\n");
                    }
                    else if (Serial_COM1._btRecAfterBreakOfType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM1._usRecAfterBreakOfAddress + ";");
                        fp.WriteLine("		Value_RXD_After_break1=Val;\r\n");
                    }

                }
                _btRecNoOfByteEnable = Convert.ToInt32(Serial_COM1._btRecNoOfByteEnable);
                if (_btRecNoOfByteEnable == 1)
                {
                    // RXD_No_Bytes1 receives only the enable, as 1. The count itself goes to
                    // RxNoBytes1 in the branch below.
                    fp.WriteLine("	RXD_No_Bytes1=" + _btRecNoOfByteEnable + ";\r\n");
                    if (Serial_COM1._btRecNoOfByteType == prefixByteVal)
                    {
                        fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM1._usRecNoOfByteAddress + ";");
                        fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                        fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        // Multiplying by 1 leaves the word unchanged, so a tag value of 64 gives
                        // RxNoBytes1=64. The register-based after-break value, by contrast, is
                        // doubled.
                        fp.WriteLine("	RxNoBytes1=(unsigned short)(((Val)*1));\r\n");

                    }
                    else if (Serial_COM1._btRecNoOfByteType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM1._usRecNoOfByteAddress + ";");
                        fp.WriteLine("		RxNoBytes1=Val;\r\n");
                    }
                }
                // RxStartAdd1 is resolved in the same way as TxStartAdd1, and only for
                // string-typed addresses. For other types it is not assigned here.
                if (Serial_COM1._btRecStartAddrType == prefixStringVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM1._usRecStartAddress + ";");
                    fp.WriteLine("	RxStartAdd1 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                _btRecNoOfBytesETXEnable = Convert.ToInt32(Serial_COM1._btRecNoOfBytesETXEnable);
                _btRecNoOfBytesETX = Convert.ToInt32(Serial_COM1._btRecNoOfBytesETX);

                // RXD_NoOfETXBytes1 is written unconditionally and again when ETX is enabled. The
                // second write assigns the same value.
                fp.WriteLine("	RXD_NoOfETXBytes1=" + _btRecNoOfBytesETX + ";\r\n");
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    // RXD_ETX_F1 is set to 1 only when receive ETX is enabled. Disabling it leaves
                    // the previous value in place rather than writing 0.
                    fp.WriteLine("	RXD_ETX_F1=" + _btRecNoOfBytesETXEnable + ";");
                    fp.WriteLine("	RXD_NoOfETXBytes1=" + _btRecNoOfBytesETX + ";\r\n");
                }
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    // As on transmit, the five receive ETX bytes are written only when the count
                    // is nonzero, and all five slots are written together.
                    if (_btRecNoOfBytesETX != 0)
                    {

                        fp.WriteLine("	RXD_ETX_ARRAY1[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecETXFrame0) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY1[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecETXFrame1) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY1[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecETXFrame2) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY1[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecETXFrame3) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY1[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM1._usRecETXFrame4) + ";");
                    }
                }

                // The receive checksum types overwrite the transmit types in the shared locals.
                // The transmit mapping has already been written, so nothing emitted later depends
                // on the old values.
                _btRecChecksumEnable = Convert.ToInt32(Serial_COM1._btRecChecksumEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM1._btRecChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM1._btRecChecksumType2);
                if (_btRecChecksumEnable == 1)
                {
                    // Receive uses the same table as transmit. For example, (0,1) writes
                    // RXD_CRCSelection1=3 with one CRC byte, and (1,0) writes RXD_CRCSelection1=0
                    // with two.
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection1=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	RXD_CRCSelection1=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	RXD_CRCSelection1=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	RXD_CRCSelection1=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection1=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	RXD_NoOfCRCBytes1=1;\r\n");
                    else fp.WriteLine("	RXD_NoOfCRCBytes1=2;\r\n");

                }
                else
                {
                    // When the receive checksum is off, RXD_NoOfCRCBytes1=0 is written and
                    // RXD_CRCSelection1 is left as it was.
                    fp.WriteLine("	RXD_NoOfCRCBytes1=0;\r\n");
                }

                _btRecComplEnable = Convert.ToInt32(Serial_COM1._btRecComplEnable);
                if (_btRecComplEnable == 1)
                {
                    // RXD_COMTD_BIT1 is written as 1 and RxOutputBit1 receives the
                    // receive-complete tag's address. When the enable is 0, neither is written.
                    fp.WriteLine("	RXD_COMTD_BIT1=" + _btRecComplEnable + ";\r\n");
                    fp.WriteLine("	RxOutputBit1=(unsigned short)" + Serial_COM1._usRecComplAddress + ";\r\n");
                }
                // Despite its name, this variable holds the receive-side checksum error bit. It is
                // reused so that Checksum_Error_Bit1 points at the receive error tag.
                _btChecksumErrorEnableForTransmit = Convert.ToInt32(Serial_COM1._btRecCheksumErrBitEnable);
                _usChecksumErrorAddressForTransmit = Convert.ToInt32(Serial_COM1._usRecCheksumErrBitAddress);
                
                if (_btChecksumErrorEnableForTransmit == 1)
                    fp.WriteLine("	Checksum_Error_Bit1 =(unsigned short)" + _usChecksumErrorAddressForTransmit + ";\r\n");

            }
            // Port 2 is queried again here. The result gates port 2's Val check, its settings
            // block, its Retry_Flag reset and call, and the emission of ASCIITxCommPort2.
            Port2_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(2));
          
            // Val is declared here only if port 1 did not already declare it. This ID list differs
            // from the port 1 list, so products outside it get no Val from this check.
            if ((need == false )&& 
                (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216
                        || CommonConstants.ProductDataInfo.iProductID == 1218 ||
                        CommonConstants.ProductDataInfo.iProductID == 1236 || CommonConstants.ProductDataInfo.iProductID == 1219
                        || CommonConstants.ProductDataInfo.iProductID == 1220 || CommonConstants.ProductDataInfo.iProductID == 1217
                        || CommonConstants.ProductDataInfo.iProductID == 1909 || CommonConstants.ProductDataInfo.iProductID == 1910 ||
                        CommonConstants.ProductDataInfo.iProductID == 1221 || CommonConstants.ProductDataInfo.iProductID == 1222 ||
                        CommonConstants.ProductDataInfo.iProductID == 1223 || CommonConstants.ProductDataInfo.iProductID == 1224 ||
                        CommonConstants.ProductDataInfo.iProductID == 1225 || CommonConstants.ProductDataInfo.iProductID == 1226 ||
                        CommonConstants.ProductDataInfo.iProductID == 1227 || CommonConstants.ProductDataInfo.iProductID == 1301 ||
                        CommonConstants.ProductDataInfo.iProductID == 1302 || CommonConstants.ProductDataInfo.iProductID == 1303 ||
                        CommonConstants.ProductDataInfo.iProductID == 1623 ||
                        CommonConstants.ProductDataInfo.iProductID == 1624 || CommonConstants.ProductDataInfo.iProductID == 1228 ||
                        CommonConstants.ProductDataInfo.iProductID == 1235 || CommonConstants.ProductDataInfo.iProductID == 1229 ||
                        CommonConstants.ProductDataInfo.iProductID == 1261 || CommonConstants.ProductDataInfo.iProductID == 1262 ||
                        CommonConstants.ProductDataInfo.iProductID == 1263 || CommonConstants.ProductDataInfo.iProductID == 1264 ||
                        CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
                        && Port2_avil == true)
            {
                // This check runs before the COM2 block. If port 1 was absent, the body so far
                // holds only declarations and comments, so a Val declared here still comes before
                // the first statement.
                fp.WriteLine("	unsigned short Val;");
                need = true;
            }

            if (Port2_avil)
            {

                // Port 2's banners are written inside its block, so a file without an ASCII driver
                // on port 2 has no COM2 section at all.
                fp.WriteLine("	//----------------For COM2----------------------\r\n");
                fp.WriteLine("	//----------------Parameter Settings for COM2----------------------\r\n");
                // Serial_COM2 is filled from the first IEC entry whose port number is 2, after
                // that entry's tag IDs have been resolved to addresses.
                for (iCounter = 0; iCounter < _serialDriverMgrPortList.Count; iCounter++)
                {
                    if (Convert.ToInt32(_serialDriverMgrPortList[iCounter]) == 2)
                    {
                        CommonConstants.UniversalSerialDriverIEC iecObject = _serialDriverMgrListIEC[iCounter];
                        ConvertTagIDToAddressValues(ref iecObject);
                        Serial_COM2 = ConvertIECToNativeSerialObject(iecObject);
                        break;
                    }
                }
                int _btSettRespToutMSecEnable = Convert.ToInt32(Serial_COM2._btSettRespToutMSecEnable);
                int _btSettRespToutBitEnable = Convert.ToInt32(Serial_COM2._btSettRespToutBitEnable);
                int _btSettIRDelayEnable = Convert.ToInt32(Serial_COM2._btSettIRDelayEnable);
                int _btSettRetryCountEnable = Convert.ToInt32(Serial_COM2._btSettRetryCountEnable);

                // Port 2 writes the same four settings flags and its byte format as port 1 does,
                // into the globals with suffix 2.
                fp.WriteLine("	ByteFormat2=" + Serial_COM2._btRxEnableBit + ";");
                fp.WriteLine("	Response_Time2=" + _btSettRespToutMSecEnable + ";");
                fp.WriteLine("	Response_Bit2=" + _btSettRespToutBitEnable + ";");
                fp.WriteLine("	Interframe_Delay2=" + _btSettIRDelayEnable + ";");
                fp.WriteLine("	Retry_Count2=" + _btSettRetryCountEnable + ";\r\n");

                // The timeout for port 2 follows the port 1 rule. A tag value of 250 gives 25,
                // which is then raised to 80, while a constant of 120 stays 120.
                if (_btSettRespToutMSecEnable == 1)
                {
                    if (Serial_COM2._btSettRespToutMSecNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM2._usSettRespToutMSecAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		TimeOut2=Val/10;\r\n");
                    }
                    else if (Serial_COM2._btSettRespToutMSecNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM2._usSettRespToutMSecAddress + ";");
                        fp.WriteLine("		TimeOut2=Val;\r\n");
                    }
                    fp.WriteLine("		if(TimeOut2<80)");
                    fp.WriteLine("		TimeOut2 = 80;");
                }

                if (_btSettRespToutBitEnable == 1)
                {
                    // As on port 1, Value_Response_Bit2 receives the address of the bit tag, not
                    // its state.
                    fp.WriteLine("	Value_Response_Bit2=(unsigned short)" + Serial_COM2._usSettRespToutBitAddress + ";");
                }
                // The interframe delay and the retry count of port 2 come from a word tag or a
                // constant. Any other source type writes nothing, and the Value_ globals keep
                // their previous contents.
                if (_btSettIRDelayEnable == 1)
                {
                    if (Serial_COM2._btSettIRDelayNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM2._usSettIRDelayAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Interframe_Delay2=Val;\r\n");
                    }
                    else if (Serial_COM2._btSettIRDelayNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM2._usSettIRDelayAddress + ";");
                        fp.WriteLine("		Value_Interframe_Delay2=Val;\r\n");
                    }

                }
                if (_btSettRetryCountEnable == 1)
                {
                    if (Serial_COM2._btSettRetryCountNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM2._usSettRetryCountAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Retry_Count2=Val;\r\n");
                    }
                    else if (Serial_COM2._btSettRetryCountNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM2._usSettRetryCountAddress + ";");
                        fp.WriteLine("		Value_Retry_Count2=Val;\r\n");
                    }


                }
                // This banner has no embedded \r\n, so no blank line follows it. That changes only
                // the layout of the output.
                fp.WriteLine("	//----------------TXD Settings for COM2----------------------");
                if (Serial_COM2._btStartAddrType == prefixStringVal)
                {
                    // TxStartAdd2 receives the low 16 bits of the string tag's table entry.
                    // ASCIITxCommPort2 uses that value as RegNo.
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM2._usStartAddress + ";");
                    fp.WriteLine("	TxStartAdd2 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                // TxNoBytes2 is read without scaling. A word tag holding 0x0010 gives 16 bytes to
                // send.
                if (Serial_COM2._btNoOfBytesType == prefixByteVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM2._usNoOfBytesAddress + ";");
                    fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("	TxNoBytes2=Val;\r\n");
                }
                else if (Serial_COM2._btNoOfBytesType == 75)
                {
                    fp.WriteLine("	Val=(unsigned short)" + Serial_COM2._usNoOfBytesAddress + ";");
                    fp.WriteLine("	TxNoBytes2=Val;\r\n");
                }

                _btTransSignature = Convert.ToInt32(Serial_COM2._btTransSignature);
                // When the signature is off, the STX and ETX counts and enables are cleared on the
                // local copy. That makes the TXD_NoOfSTXBytes2 and TXD_NoOfETXBytes2 values
                // written below 0, which the transmit routine uses to skip the STX byte.
                if (_btTransSignature == 0)
                {
                    Serial_COM2._btNoOfBytesSTXEnable = System.Convert.ToByte(0x00);
                    Serial_COM2._btNoOfBytesETXEnable = System.Convert.ToByte(0x00);

                    Serial_COM2._btNoOfBytesSTX = System.Convert.ToByte((0x00));
                    Serial_COM2._btNoOfBytesETX = System.Convert.ToByte((0x00));

                }
                if (_btTransSignature == 1)
                {
                    // Under signature 1, both counts are written here and written again further
                    // down without the signature check. The two writes carry the same value.
                    fp.WriteLine("	TXD_NoOfSTXBytes2 =" + Serial_COM2._btNoOfBytesSTX + ";");
                    fp.WriteLine("	TXD_NoOfETXBytes2 =" + Serial_COM2._btNoOfBytesETX + ";\r\n");
                }
              

                _btChecksumTransEnable = Convert.ToInt32(Serial_COM2._btChecksumTransEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM2._btChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM2._btChecksumType2);
                // Port 2 uses the same transmit checksum table. For example, type1 0 and type2 3
                // give TXD_CRCSelection2=1 with one CRC byte.
                if (_btChecksumTransEnable == Convert.ToByte(1))
                {
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection2=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	TXD_CRCSelection2=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	TXD_CRCSelection2=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	TXD_CRCSelection2=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection2=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	TXD_NoOfCRCBytes2=1;\r\n");
                    else fp.WriteLine("	TXD_NoOfCRCBytes2=2;\r\n");
                }
                else
                {
                    fp.WriteLine("	TXD_NoOfCRCBytes2=0;\r\n");
                }

                _btSilentIntervalSTX = Convert.ToInt32(Serial_COM2._usSilentIntervalSTX);

                // Slient_STX_Time2 takes the enable as a number. The interval source is chosen by
                // its type even when the enable is 0.
                fp.WriteLine("	Slient_STX_Time2=" + Convert.ToInt32(Serial_COM2._btSilentIntervalSTXEnable) + ";");
                if (Serial_COM2._btSilentIntervalSTXType == prefixByteVal)
                {
                    fp.WriteLine("		Tag_Addr = (unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("		Value_Slient_STX_Time2=Val;\r\n");
                }
                else if (Serial_COM2._btSilentIntervalSTXType== 75)
                {
                    fp.WriteLine("		Val=(unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("	Value_Slient_STX_Time2=Val;\r\n");
                }

                _btSilentIntervalETXWordOfAdd = 0;
                _btSilentIntervalETXEnable = 0;
                fp.WriteLine("	Slient_ETX_Time2=" + _btSilentIntervalETXEnable + ";");
                // Because the enable was just set to 0, this block is never emitted. Its index
                // arithmetic is string concatenation, so the offset of 1 is appended as text
                // rather than added.
                if (_btSilentIntervalETXEnable == 1)
                {
                    fp.WriteLine("	Value_Slient_ETX_Time2=Data_Reg_Arry[" + _btSilentIntervalETXWordOfAdd * 2 + "];");
                    fp.WriteLine("	Value_Slient_ETX_Time2<<=8;");
                    fp.WriteLine("	Value_Slient_ETX_Time2 |=Data_Reg_Arry[" + _btSilentIntervalETXWordOfAdd * 2 + 1 + "];\r\n");

                }
                _btChecksumErrorEnableForTransmit = 0;
                _usChecksumErrorAddressForTransmit = 0;
                if (_btChecksumErrorEnableForTransmit == 1)
                    fp.WriteLine("	Checksum_Error_Bit2 =(unsigned short)" + 0 + ";\r\n");

                _usStartTransAddr = Convert.ToInt32(Serial_COM2._usStartTransAddr);
                // As on port 1, the port 2 start tag is read on every call and stored in
                // TransmitEnableBit2 as 0 or 1.
                _btStartTransEnable = Convert.ToInt32(Serial_COM2._btStartTransEnable);
                fp.WriteLine("	ST_TX_Bit_Enable_2=" + _btStartTransEnable + ";");
                i = Convert.ToInt32(Serial_COM2._usStartTransAddr) / 8;
                j = Convert.ToInt32(Serial_COM2._usStartTransAddr) % 8;
                fp.WriteLine("	Tag_Addr = (unsigned short) " + _usStartTransAddr + ";");
                fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("	Val = *(pBOOL + temp_PrizmTagAddress);");
                fp.WriteLine("	if(Val)");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit2=1;");
                fp.WriteLine("	}");
                fp.WriteLine("	else");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit2=0;");
                fp.WriteLine("	}");
                // Port 2's _usTransComplAddr is also what ASCIITxCommPort2 uses to clear the
                // completion tag before it sends.
                _usTransComplAddr = Convert.ToInt32(Serial_COM2._usTransComplAddr);
                _btTransComplEnable = Convert.ToInt32(Serial_COM2._btTransComplEnable);
                fp.WriteLine("	TX_Complt_Bit_Enable_2=" + _btTransComplEnable + ";");
                if (_btTransComplEnable == 1) fp.WriteLine("	TxOutputBit2 =(unsigned short)" + _usTransComplAddr + ";\r\n");

                _btNoOfBytesSTX = Convert.ToInt32(Serial_COM2._btNoOfBytesSTX);
                _btNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM2._btNoOfBytesSTXEnable);
                fp.WriteLine("	TXD_NoOfSTXBytes2=" + _btNoOfBytesSTX + ";\r\n");
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesSTXEnable == 1)
                    {
                        if (_btNoOfBytesSTX != 0)
                        {
                            fp.WriteLine("	TXD_STX_ARRAY2[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usSTXFrame0) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY2[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usSTXFrame1) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY2[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usSTXFrame2) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY2[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usSTXFrame3) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY2[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usSTXFrame4) + ";");


                        }
                    }
                }
                _btNoOfBytesETX = Convert.ToInt32(Serial_COM2._btNoOfBytesETX);
                _btNoOfBytesETXEnable = Convert.ToInt32(Serial_COM2._btNoOfBytesETXEnable);
                fp.WriteLine("	TXD_NoOfETXBytes2=" + _btNoOfBytesETX + ";\r\n");
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesETXEnable == 1)
                    {
                        if (_btNoOfBytesETX != 0)
                        {

                            fp.WriteLine("	TXD_ETX_ARRAY2[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usETXFrame0) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY2[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usETXFrame1) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY2[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usETXFrame2) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY2[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usETXFrame3) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY2[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usETXFrame4) + ";");

                        }
                    }
                }

                // Port 2's receive settings follow the same order and the same enable rules as
                // port 1's.
                fp.WriteLine("	//----------------RXD Settings  For COM2----------------------\r\n");
                _btRecAsByteRecEnable = Convert.ToInt32(Serial_COM2._btRecAsByteRecEnable);
                fp.WriteLine("	ASA_Byte_RXD2=" + _btRecAsByteRecEnable + ";\r\n");
                _btRecNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM2._btRecNoOfBytesSTXEnable);
                _btRecNoOfBytesSTX = Convert.ToInt32(Serial_COM2._btRecNoOfBytesSTX);
                fp.WriteLine("	RXD_NoOfSTXBytes2=" + _btRecNoOfBytesSTX + ";\r\n");

                _btRecOnBitEnable = Convert.ToInt32(Serial_COM2._btRecOnBitEnable);
                if (_btRecOnBitEnable == 1)
                {
                    fp.WriteLine("	RXD_ON_bit2=" + Serial_COM2._btRecOnBitEnable + ";\r\n");
                    fp.WriteLine("	RxEnableBit2=(unsigned short)" + Serial_COM2._usRecOnBitAddress + ";\r\n");
                }
                if (_btRecNoOfBytesSTXEnable == 1)
                {
                    if (_btRecNoOfBytesSTX != 0)
                    {

                        fp.WriteLine("	RXD_STX_ARRAY2[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecSTXFrame0) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY2[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecSTXFrame1) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY2[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecSTXFrame2) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY2[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecSTXFrame3) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY2[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecSTXFrame4) + ";");



                    }


                }

                _btRecAfterBreakOfEnable = Convert.ToInt32(Serial_COM2._btRecAfterBreakOfEnable);
                if (_btRecAfterBreakOfEnable == 1)
                {
                    fp.WriteLine("	RXD_After_break2=" + _btRecAfterBreakOfEnable + ";\r\n");

                    // For port 2, a register-based after-break value reads the high byte at
                    // address*2+1 and the low byte at address*2. Bytes 0x00 and 0x64 give 100,
                    // which is written as 200.
                    if (Serial_COM2._btRecAfterBreakOfType == prefixByteVal)
                    {
                        fp.WriteLine("	Temp  = (Data_Reg_Arry[((" + Serial_COM2._usRecAfterBreakOfAddress + ")*2)+1]);");
                        fp.WriteLine("	Val = (Temp << 8) & (0xff00);");
                        fp.WriteLine("	Temp = (Data_Reg_Arry[((" + Serial_COM2._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                        fp.WriteLine("	Val = (unsigned short)((Val) | (Temp));");

                        fp.WriteLine("	Value_RXD_After_break2=(unsigned short)(((Val)*2));\r\n");
                    }
                    else if (Serial_COM2._btRecAfterBreakOfType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM2._usRecAfterBreakOfAddress + ";");
                        fp.WriteLine("		Value_RXD_After_break2=Val;\r\n");
                    }

                }
                _btRecNoOfByteEnable = Convert.ToInt32(Serial_COM2._btRecNoOfByteEnable);
                // RxNoBytes2 takes the count, while RXD_No_Bytes2 takes only the enable.
                if (_btRecNoOfByteEnable == 1)
                {
                    fp.WriteLine("	RXD_No_Bytes2=" + _btRecNoOfByteEnable + ";\r\n");
                    if (Serial_COM2._btRecNoOfByteType == prefixByteVal)
                    {
                        fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM2._usRecNoOfByteAddress + ";");
                        fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("	RxNoBytes2=(unsigned short)(((Val)*1));\r\n");

                    }
                    else if (Serial_COM2._btRecNoOfByteType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM2._usRecNoOfByteAddress + ";");
                        fp.WriteLine("		RxNoBytes2=Val;\r\n");
                    }
                }
                // RxStartAdd2 is resolved only for string-typed receive addresses.
                if (Serial_COM2._btRecStartAddrType == prefixStringVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM2._usRecStartAddress + ";");
                    fp.WriteLine("	RxStartAdd2 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                _btRecNoOfBytesETXEnable = Convert.ToInt32(Serial_COM2._btRecNoOfBytesETXEnable);
                _btRecNoOfBytesETX = Convert.ToInt32(Serial_COM2._btRecNoOfBytesETX);
  
                fp.WriteLine("	RXD_NoOfETXBytes2=" + _btRecNoOfBytesETX + ";\r\n");
                // RXD_ETX_F2 is set only when ETX is enabled. RXD_NoOfETXBytes2 is written on both
                // paths with the same value.
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    fp.WriteLine("	RXD_ETX_F2=" + _btRecNoOfBytesETXEnable + ";");
                    fp.WriteLine("	RXD_NoOfETXBytes2=" + _btRecNoOfBytesETX + ";\r\n");
                }
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    if (_btRecNoOfBytesETX != 0)
                    {

                        fp.WriteLine("	RXD_ETX_ARRAY2[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecETXFrame0) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY2[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecETXFrame1) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY2[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecETXFrame2) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY2[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecETXFrame3) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY2[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM2._usRecETXFrame4) + ";");
                    }
                }

                // The receive mapping for port 2 is the same. A pair with no listed mapping, such
                // as (2,0), writes only RXD_NoOfCRCBytes2=2.
                _btRecChecksumEnable = Convert.ToInt32(Serial_COM2._btRecChecksumEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM2._btRecChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM2._btRecChecksumType2);
                if (_btRecChecksumEnable == 1)
                {
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection2=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	RXD_CRCSelection2=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	RXD_CRCSelection2=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	RXD_CRCSelection2=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection2=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	RXD_NoOfCRCBytes2=1;\r\n");
                    else fp.WriteLine("	RXD_NoOfCRCBytes2=2;\r\n");

                }
                else
                {
                    fp.WriteLine("	RXD_NoOfCRCBytes2=0;\r\n");
                }

                _btRecComplEnable = Convert.ToInt32(Serial_COM2._btRecComplEnable);
                if (_btRecComplEnable == 1)
                {
                    fp.WriteLine("	RXD_COMTD_BIT2=" + _btRecComplEnable + ";\r\n");
                    fp.WriteLine("	RxOutputBit2=(unsigned short)" + Serial_COM2._usRecComplAddress + ";\r\n");
                }
                // The receive checksum error tag of port 2 goes into Checksum_Error_Bit2 only when
                // its enable is 1.
                _btChecksumErrorEnableForTransmit = Convert.ToInt32(Serial_COM2._btRecCheksumErrBitEnable);
                _usChecksumErrorAddressForTransmit = Convert.ToInt32(Serial_COM2._usRecCheksumErrBitAddress);

                if (_btChecksumErrorEnableForTransmit == 1)
                    fp.WriteLine("	Checksum_Error_Bit2 =(unsigned short)" + _usChecksumErrorAddressForTransmit + ";\r\n");
               
            }


            // Port 3's flag gates its Val check, the COM3 settings, the call to ASCIITxCommPort3
            // and that routine's emission.
            Port3_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(3));
         
            // This list holds the same IDs as the port 1 and port 2 lists, so a port 3 without
            // ports 1 or 2 gets its Val declaration here.
            if ((need == false ) && 
                (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216
                        || CommonConstants.ProductDataInfo.iProductID == 1218 ||
                        CommonConstants.ProductDataInfo.iProductID == 1236 || CommonConstants.ProductDataInfo.iProductID == 1219
                        || CommonConstants.ProductDataInfo.iProductID == 1220 || CommonConstants.ProductDataInfo.iProductID == 1217
                        || CommonConstants.ProductDataInfo.iProductID == 1221 || CommonConstants.ProductDataInfo.iProductID == 1222
                        || CommonConstants.ProductDataInfo.iProductID == 1223 || CommonConstants.ProductDataInfo.iProductID == 1224
                        || CommonConstants.ProductDataInfo.iProductID == 1225 || CommonConstants.ProductDataInfo.iProductID == 1227
                        || CommonConstants.ProductDataInfo.iProductID == 1624
                        || CommonConstants.ProductDataInfo.iProductID == 1623 ||
                        CommonConstants.ProductDataInfo.iProductID == 1226 || CommonConstants.ProductDataInfo.iProductID == 1909 ||
                        CommonConstants.ProductDataInfo.iProductID == 1910 || CommonConstants.ProductDataInfo.iProductID == 1301 ||
                        CommonConstants.ProductDataInfo.iProductID == 1302 || CommonConstants.ProductDataInfo.iProductID == 1303 ||
                        CommonConstants.ProductDataInfo.iProductID == 1228 || CommonConstants.ProductDataInfo.iProductID == 1235 ||
                        CommonConstants.ProductDataInfo.iProductID == 1229 || CommonConstants.ProductDataInfo.iProductID == 1261 ||
                        CommonConstants.ProductDataInfo.iProductID == 1262 || CommonConstants.ProductDataInfo.iProductID == 1263 ||
                        CommonConstants.ProductDataInfo.iProductID == 1264 || 
                        CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
                        && Port3_avil==true)
            {
                // As with port 2, this Val declaration is reached only when no earlier port
                // declared Val, so it comes before the COM3 statements.
                fp.WriteLine("	unsigned short Val;");
                need = true;
            }

         

            // These banner comments are written even when port 3 has no ASCII driver, unlike the
            // COM2 and COM5 banners.
            fp.WriteLine("	//----------------For COM3----------------------\r\n");
            fp.WriteLine("	//----------------Variable INT----------------------\r\n");

            if (Port3_avil)
            {
                
                // Serial_COM3 is filled from the first IEC entry for port 3, with its tag IDs
                // resolved before conversion.
                for (iCounter = 0; iCounter < _serialDriverMgrPortList.Count; iCounter++)
                {
                    if (Convert.ToInt32(_serialDriverMgrPortList[iCounter]) == 3)
                    {
                        CommonConstants.UniversalSerialDriverIEC iecObject = _serialDriverMgrListIEC[iCounter];
                        ConvertTagIDToAddressValues(ref iecObject);
                        Serial_COM3 = ConvertIECToNativeSerialObject(iecObject);
                        break;
                    }
                }
                int _btSettRespToutMSecEnable = Convert.ToInt32(Serial_COM3._btSettRespToutMSecEnable);
                int _btSettRespToutBitEnable = Convert.ToInt32(Serial_COM3._btSettRespToutBitEnable);
                int _btSettIRDelayEnable = Convert.ToInt32(Serial_COM3._btSettIRDelayEnable);
                int _btSettRetryCountEnable = Convert.ToInt32(Serial_COM3._btSettRetryCountEnable);

                // ByteFormat3 receives _btRxEnableBit. For port 3 that field also decides, in the
                // default branch, whether TxStartAdd3 is stepped around the first transmit.
                fp.WriteLine("	ByteFormat3=" + Serial_COM3._btRxEnableBit + ";");
                fp.WriteLine("	Response_Time3=" + _btSettRespToutMSecEnable + ";");
                fp.WriteLine("	Response_Bit3=" + _btSettRespToutBitEnable + ";");
                fp.WriteLine("	Interframe_Delay3=" + _btSettIRDelayEnable + ";");
                fp.WriteLine("	Retry_Count3=" + _btSettRetryCountEnable + ";\r\n");



                // For port 3, a tag value of 2000 gives 200. That is above the floor, so TimeOut3
                // stays 200.
                if (_btSettRespToutMSecEnable == 1)
                {
                    if (Serial_COM3._btSettRespToutMSecNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM3._usSettRespToutMSecAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		TimeOut3=Val/10;\r\n");
                    }
                    else if (Serial_COM3._btSettRespToutMSecNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM3._usSettRespToutMSecAddress + ";");
                        fp.WriteLine("		TimeOut3=Val;\r\n");
                    }
                    fp.WriteLine("		if(TimeOut3<80)");
                    fp.WriteLine("		TimeOut3 = 80;");
                }

                if (_btSettRespToutBitEnable == 1)
                {
                    fp.WriteLine("	Value_Response_Bit3=(unsigned short)" + Serial_COM3._usSettRespToutBitAddress + ";");
                }
                if (_btSettIRDelayEnable == 1)
                {
                    if (Serial_COM3._btSettIRDelayNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM3._usSettIRDelayAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Interframe_Delay3=Val;\r\n");
                    }
                    else if (Serial_COM3._btSettIRDelayNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM3._usSettIRDelayAddress + ";");
                        fp.WriteLine("		Value_Interframe_Delay3=Val;\r\n");
                    }

                }
                // A constant retry count of 3 writes Value_Retry_Count3=3. ASCIITxCommPort3 copies
                // it into RetryCount3 while Retry_Flag3 is 0.
                if (_btSettRetryCountEnable == 1)
                {
                    if (Serial_COM3._btSettRetryCountNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM3._usSettRetryCountAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Retry_Count3=Val;\r\n");
                    }
                    else if  (Serial_COM3._btSettRetryCountNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM3._usSettRetryCountAddress + ";");
                        fp.WriteLine("		Value_Retry_Count3=Val;\r\n");
                    }


                }
                fp.WriteLine("	//----------------TXD Settings for COM3----------------------");
                // TxStartAdd3 is the register number that ASCIITxCommPort3 reads through pSTRING.
                // It is resolved only for string-typed start addresses.
                if (Serial_COM3._btStartAddrType == prefixStringVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM3._usStartAddress + ";");
                    fp.WriteLine("	TxStartAdd3 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                // TxNoBytes3 also bounds the zero-fill loop in ASCIITxCommPort3. A count of 20
                // clears ASCII_Data[0] to [19] before the string is copied.
                if (Serial_COM3._btNoOfBytesType == prefixByteVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM3._usNoOfBytesAddress + ";");
                    fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                    fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("	TxNoBytes3=Val;\r\n");
                }
                else if (Serial_COM3._btNoOfBytesType == 75)
                {
                    fp.WriteLine("	Val=(unsigned short)" + Serial_COM3._usNoOfBytesAddress + ";");
                    fp.WriteLine("	TxNoBytes3=Val;\r\n");
                }

                _btTransSignature = Convert.ToInt32(Serial_COM3._btTransSignature);
                // As on port 2, a signature of 0 clears Serial_COM3's STX and ETX enables and
                // counts before they are used. The unconditional count writes then emit 0.
                if (_btTransSignature == 0)
                {
                    Serial_COM3._btNoOfBytesSTXEnable = System.Convert.ToByte(0x00);
                    Serial_COM3._btNoOfBytesETXEnable = System.Convert.ToByte(0x00);

                    Serial_COM3._btNoOfBytesSTX = System.Convert.ToByte((0x00));
                    Serial_COM3._btNoOfBytesETX = System.Convert.ToByte((0x00));

                }
                if (_btTransSignature == 1)
                {
                    fp.WriteLine("	TXD_NoOfSTXBytes3 =" + Serial_COM3._btNoOfBytesSTX + ";");
                    fp.WriteLine("	TXD_NoOfETXBytes3 =" + Serial_COM3._btNoOfBytesETX + ";\r\n");
                }
              
                _btChecksumTransEnable = Convert.ToInt32(Serial_COM3._btChecksumTransEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM3._btChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM3._btChecksumType2);
                // Port 3 uses the same table. For example, (0,0) gives TXD_CRCSelection3=2 with
                // one CRC byte.
                if (_btChecksumTransEnable == Convert.ToByte(1))
                {
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection3=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	TXD_CRCSelection3=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	TXD_CRCSelection3=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	TXD_CRCSelection3=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection3=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	TXD_NoOfCRCBytes3=1;\r\n");
                    else fp.WriteLine("	TXD_NoOfCRCBytes3=2;\r\n");
                }
                else
                {
                    fp.WriteLine("	TXD_NoOfCRCBytes3=0;\r\n");
                }


                _btSilentIntervalSTX = Convert.ToInt32(Serial_COM3._usSilentIntervalSTX);

                fp.WriteLine("	Slient_STX_Time3=" + Convert.ToInt32(Serial_COM3._btSilentIntervalSTXEnable) + ";");
                if (Serial_COM3._btSilentIntervalSTXType == prefixByteVal)
                {
                    fp.WriteLine("		Tag_Addr = (unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                    fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("		Value_Slient_STX_Time3=Val;\r\n");
                }
                else if (Serial_COM3._btSilentIntervalSTXType == 75)
                {
                    fp.WriteLine("		Val=(unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("	Value_Slient_STX_Time3=Val;\r\n");
                }

                _btSilentIntervalETXWordOfAdd = 0;
                _btSilentIntervalETXEnable = 0;
                fp.WriteLine("	Slient_ETX_Time3=" + _btSilentIntervalETXEnable + ";");
                if (_btSilentIntervalETXEnable == 1)
                {
                    fp.WriteLine("	Value_Slient_ETX_Time3=Data_Reg_Arry[" + _btSilentIntervalETXWordOfAdd * 2 + "];");
                    fp.WriteLine("	Value_Slient_ETX_Time3<<=8;");
                    fp.WriteLine("	Value_Slient_ETX_Time3 |=Data_Reg_Arry[" + _btSilentIntervalETXWordOfAdd * 2 + 1 + "];\r\n");

                }
                _btChecksumErrorEnableForTransmit = 0;
                _usChecksumErrorAddressForTransmit = 0;
                if (_btChecksumErrorEnableForTransmit == 1)
                    fp.WriteLine("	Checksum_Error_Bit3 =(unsigned short)" + 0 + ";\r\n");

                _usStartTransAddr = Convert.ToInt32(Serial_COM3._usStartTransAddr);
                _btStartTransEnable = Convert.ToInt32(Serial_COM3._btStartTransEnable);
                // The port 3 start tag is read on every call whatever ST_TX_Bit_Enable_3 is, so
                // TransmitEnableBit3 reflects the tag's current state.
                fp.WriteLine("	ST_TX_Bit_Enable_3=" + _btStartTransEnable + ";");
                i = Convert.ToInt32(Serial_COM3._usStartTransAddr) / 8;
                j = Convert.ToInt32(Serial_COM3._usStartTransAddr) % 8;
                fp.WriteLine("	Tag_Addr = (unsigned short) " + _usStartTransAddr + ";");
                fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("	Val = *(pBOOL + temp_PrizmTagAddress);");
                fp.WriteLine("	if(Val)");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit3=1;");
                fp.WriteLine("	}");
                fp.WriteLine("	else");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit3=0;");
                fp.WriteLine("	}");
                _usTransComplAddr = Convert.ToInt32(Serial_COM3._usTransComplAddr);
                _btTransComplEnable = Convert.ToInt32(Serial_COM3._btTransComplEnable);
                fp.WriteLine("	TX_Complt_Bit_Enable_3=" + _btTransComplEnable + ";");
                if (_btTransComplEnable == 1) fp.WriteLine("	TxOutputBit3 =(unsigned short)" + _usTransComplAddr + ";\r\n");

                _btNoOfBytesSTX = Convert.ToInt32(Serial_COM3._btNoOfBytesSTX);
                _btNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM3._btNoOfBytesSTXEnable);
                fp.WriteLine("	TXD_NoOfSTXBytes3=" + _btNoOfBytesSTX + ";\r\n");
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesSTXEnable == 1)
                    {
                        if (_btNoOfBytesSTX != 0)
                        {
                            fp.WriteLine("	TXD_STX_ARRAY3[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usSTXFrame0) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY3[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usSTXFrame1) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY3[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usSTXFrame2) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY3[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usSTXFrame3) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY3[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usSTXFrame4) + ";");


                        }
                    }
                }
                _btNoOfBytesETX = Convert.ToInt32(Serial_COM3._btNoOfBytesETX);
                _btNoOfBytesETXEnable = Convert.ToInt32(Serial_COM3._btNoOfBytesETXEnable);
                fp.WriteLine("	TXD_NoOfETXBytes3=" + _btNoOfBytesETX + ";\r\n");
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesETXEnable == 1)
                    {
                        if (_btNoOfBytesETX != 0)
                        {

                            fp.WriteLine("	TXD_ETX_ARRAY3[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usETXFrame0) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY3[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usETXFrame1) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY3[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usETXFrame2) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY3[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usETXFrame3) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY3[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usETXFrame4) + ";");

                        }
                    }
                }

                fp.WriteLine("	//----------------RXD Settings  For COM3----------------------\r\n");
                _btRecAsByteRecEnable = Convert.ToInt32(Serial_COM3._btRecAsByteRecEnable);
                fp.WriteLine("	ASA_Byte_RXD3=" + _btRecAsByteRecEnable + ";\r\n");
                _btRecNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM3._btRecNoOfBytesSTXEnable);
                _btRecNoOfBytesSTX = Convert.ToInt32(Serial_COM3._btRecNoOfBytesSTX);
                fp.WriteLine("	RXD_NoOfSTXBytes3=" + _btRecNoOfBytesSTX + ";\r\n");

                _btRecOnBitEnable = Convert.ToInt32(Serial_COM3._btRecOnBitEnable);
                if (_btRecOnBitEnable == 1)
                {
                    fp.WriteLine("	RXD_ON_bit3=" + Serial_COM3._btRecOnBitEnable + ";\r\n");
                    fp.WriteLine("	RxEnableBit3=(unsigned short)" + Serial_COM3._usRecOnBitAddress + ";\r\n");
                }
                if (_btRecNoOfBytesSTXEnable == 1)
                {
                    if (_btRecNoOfBytesSTX != 0)
                    {

                        fp.WriteLine("	RXD_STX_ARRAY3[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecSTXFrame0) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY3[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecSTXFrame1) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY3[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecSTXFrame2) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY3[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecSTXFrame3) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY3[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecSTXFrame4) + ";");



                    }


                }

                _btRecAfterBreakOfEnable = Convert.ToInt32(Serial_COM3._btRecAfterBreakOfEnable);
                if (_btRecAfterBreakOfEnable == 1)
                {
                    fp.WriteLine("	RXD_After_break3=" + _btRecAfterBreakOfEnable + ";\r\n");

                    // For port 3, bytes 0x00 and 0x32 at address*2+1 and address*2 give 50, which
                    // is written as 100.
                    if (Serial_COM3._btRecAfterBreakOfType == prefixByteVal)
                    {
                        fp.WriteLine("	Temp  = (Data_Reg_Arry[((" + Serial_COM3._usRecAfterBreakOfAddress + ")*2)+1]);");
                        fp.WriteLine("	Val = (Temp << 8) & (0xff00);");
                        fp.WriteLine("	Temp = (Data_Reg_Arry[((" + Serial_COM3._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                        fp.WriteLine("	Val = (unsigned short)((Val) | (Temp));");

                        fp.WriteLine("	Value_RXD_After_break3=(unsigned short)(((Val)*2));\r\n");
                    }
                    else if (Serial_COM3._btRecAfterBreakOfType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM3._usRecAfterBreakOfAddress + ";");
                        fp.WriteLine("		Value_RXD_After_break3=Val;\r\n");
                    }

                }
                _btRecNoOfByteEnable = Convert.ToInt32(Serial_COM3._btRecNoOfByteEnable);
                if (_btRecNoOfByteEnable == 1)
                {
                    fp.WriteLine("	RXD_No_Bytes3=" + _btRecNoOfByteEnable + ";\r\n");
                    if (Serial_COM3._btRecNoOfByteType == prefixByteVal)
                    {
                        fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM3._usRecNoOfByteAddress + ";");
                        fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                        fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("	RxNoBytes3=(unsigned short)(((Val)*1));\r\n");

                    }
                    else if (Serial_COM3._btRecNoOfByteType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM3._usRecNoOfByteAddress + ";");
                        fp.WriteLine("		RxNoBytes3=Val;\r\n");
                    }
                }
                if (Serial_COM3._btRecStartAddrType == prefixStringVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM3._usRecStartAddress + ";");
                    fp.WriteLine("	RxStartAdd3 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                _btRecNoOfBytesETXEnable = Convert.ToInt32(Serial_COM3._btRecNoOfBytesETXEnable);
                _btRecNoOfBytesETX = Convert.ToInt32(Serial_COM3._btRecNoOfBytesETX);

                fp.WriteLine("	RXD_NoOfETXBytes3=" + _btRecNoOfBytesETX + ";\r\n");
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    fp.WriteLine("	RXD_ETX_F3=" + _btRecNoOfBytesETXEnable + ";");
                    fp.WriteLine("	RXD_NoOfETXBytes3=" + _btRecNoOfBytesETX + ";\r\n");
                }
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    if (_btRecNoOfBytesETX != 0)
                    {

                        fp.WriteLine("	RXD_ETX_ARRAY3[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecETXFrame0) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY3[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecETXFrame1) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY3[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecETXFrame2) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY3[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecETXFrame3) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY3[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM3._usRecETXFrame4) + ";");
                    }
                }

                _btRecChecksumEnable = Convert.ToInt32(Serial_COM3._btRecChecksumEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM3._btRecChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM3._btRecChecksumType2);
                if (_btRecChecksumEnable == 1)
                {
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection3=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	RXD_CRCSelection3=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	RXD_CRCSelection3=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	RXD_CRCSelection3=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection3=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	RXD_NoOfCRCBytes3=1;\r\n");
                    else fp.WriteLine("	RXD_NoOfCRCBytes3=2;\r\n");

                }
                else
                {
                    fp.WriteLine("	RXD_NoOfCRCBytes3=0;\r\n");
                }

                _btRecComplEnable = Convert.ToInt32(Serial_COM3._btRecComplEnable);
                if (_btRecComplEnable == 1)
                {
                    fp.WriteLine("	RXD_COMTD_BIT3=" + _btRecComplEnable + ";\r\n");
                    fp.WriteLine("	RxOutputBit3=(unsigned short)" + Serial_COM3._usRecComplAddress + ";\r\n");
                }
                _btChecksumErrorEnableForTransmit = Convert.ToInt32(Serial_COM3._btRecCheksumErrBitEnable);
                _usChecksumErrorAddressForTransmit = Convert.ToInt32(Serial_COM3._usRecCheksumErrBitAddress);

                if (_btChecksumErrorEnableForTransmit == 1)
                    fp.WriteLine("	Checksum_Error_Bit3 =(unsigned short)" + _usChecksumErrorAddressForTransmit + ";\r\n");
                
            }
                     
            // Port 5's flag is read last. It gates the final Val check, the COM5 settings, the
            // fourth call and the ASCIITxCommPort5 routine.
            Port5_avil = IsASCIIDriverPresentOnPort(Convert.ToByte(5));
       
            // Once any earlier port has declared Val, need stays true and this check is skipped.
            if ( (need == false) &&
                 (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216 
                     || CommonConstants.ProductDataInfo.iProductID == 1218 || 
                        CommonConstants.ProductDataInfo.iProductID == 1236 || CommonConstants.ProductDataInfo.iProductID == 1219 
                        || CommonConstants.ProductDataInfo.iProductID == 1220 || CommonConstants.ProductDataInfo.iProductID == 1217 
                        || CommonConstants.ProductDataInfo.iProductID == 1909 || CommonConstants.ProductDataInfo.iProductID == 1910 
                        || CommonConstants.ProductDataInfo.iProductID == 1221 || CommonConstants.ProductDataInfo.iProductID == 1222 
                        || CommonConstants.ProductDataInfo.iProductID == 1223 || CommonConstants.ProductDataInfo.iProductID == 1224 
                        || CommonConstants.ProductDataInfo.iProductID == 1225 || CommonConstants.ProductDataInfo.iProductID == 1226 
                        || CommonConstants.ProductDataInfo.iProductID == 1227 || CommonConstants.ProductDataInfo.iProductID == 1228 
                        || CommonConstants.ProductDataInfo.iProductID == 1235 || CommonConstants.ProductDataInfo.iProductID == 1229 
                        || CommonConstants.ProductDataInfo.iProductID == 1261 || CommonConstants.ProductDataInfo.iProductID == 1262 
                        || CommonConstants.ProductDataInfo.iProductID == 1263 || CommonConstants.ProductDataInfo.iProductID == 1264 
                        || CommonConstants.ProductDataInfo.iProductID == 1301 || CommonConstants.ProductDataInfo.iProductID == 1302 
                        || CommonConstants.ProductDataInfo.iProductID == 1303 || CommonConstants.ProductDataInfo.iProductID == 1623 
                        || CommonConstants.ProductDataInfo.iProductID == 1624 || 
                        CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
                        && Port5_avil==true)
            {
                // need is still false here only if no earlier port declared Val, so this
                // declaration still comes before the COM5 statements.
                fp.WriteLine("	unsigned short Val;");
                need = true;
            }


            if (Port5_avil)
            {
                fp.WriteLine("	//----------------For COM5----------------------\r\n");
                fp.WriteLine("	//----------------Parameter Settings for COM5----------------------\r\n");
                // Serial_COM5 comes from the first IEC entry for port 5. No lookup exists for port
                // 4, so an entry for port 4 is never converted by this method.
                for (iCounter = 0; iCounter < _serialDriverMgrPortList.Count; iCounter++)
                {
                    if (Convert.ToInt32(_serialDriverMgrPortList[iCounter]) == 5)
                    {
                        CommonConstants.UniversalSerialDriverIEC iecObject = _serialDriverMgrListIEC[iCounter];
                        ConvertTagIDToAddressValues(ref iecObject);
                        Serial_COM5 = ConvertIECToNativeSerialObject(iecObject);
                        break;
                    }
                }
                int _btSettRespToutMSecEnable = Convert.ToInt32(Serial_COM5._btSettRespToutMSecEnable);
                int _btSettRespToutBitEnable = Convert.ToInt32(Serial_COM5._btSettRespToutBitEnable);
                int _btSettIRDelayEnable = Convert.ToInt32(Serial_COM5._btSettIRDelayEnable);
                int _btSettRetryCountEnable = Convert.ToInt32(Serial_COM5._btSettRetryCountEnable);

                fp.WriteLine("	ByteFormat5=" + Serial_COM5._btRxEnableBit + ";");
                fp.WriteLine("	Response_Time5=" + _btSettRespToutMSecEnable + ";");
                fp.WriteLine("	Response_Bit5=" + _btSettRespToutBitEnable + ";");
                fp.WriteLine("	Interframe_Delay5=" + _btSettIRDelayEnable + ";");
                fp.WriteLine("	Retry_Count5=" + _btSettRetryCountEnable + ";\r\n");

                // For port 5, a constant timeout of 40 is below the floor and becomes 80.
                if (_btSettRespToutMSecEnable == 1)
                {
                    if (Serial_COM5._btSettRespToutMSecNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM5._usSettRespToutMSecAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		TimeOut5=Val/10;\r\n");
                    }
                    else if (Serial_COM5._btSettRespToutMSecNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM5._usSettRespToutMSecAddress + ";");
                        fp.WriteLine("		TimeOut5=Val;\r\n");
                    }
                    fp.WriteLine("		if(TimeOut5<80)");
                    fp.WriteLine("		TimeOut5 = 80;");
                }

                if (_btSettRespToutBitEnable == 1)
                {
                    fp.WriteLine("	Value_Response_Bit5=(unsigned short)" + Serial_COM5._usSettRespToutBitAddress + ";");
                }
                if (_btSettIRDelayEnable == 1)
                {
                    if (Serial_COM5._btSettIRDelayNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM5._usSettIRDelayAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Interframe_Delay5=Val;\r\n");
                    }
                    else if (Serial_COM5._btSettIRDelayNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM5._usSettIRDelayAddress + ";");
                        fp.WriteLine("		Value_Interframe_Delay5=Val;\r\n");
                    }

                }
                if (_btSettRetryCountEnable == 1)
                {
                    if (Serial_COM5._btSettRetryCountNoOfBytesType == prefixByteVal)
                    {
                        fp.WriteLine("		Tag_Addr = (unsigned short)" + Serial_COM5._usSettRetryCountAddress + ";");
                        fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("		Value_Retry_Count5=Val;\r\n");
                    }
                    else if (Serial_COM5._btSettRetryCountNoOfBytesType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM5._usSettRetryCountAddress + ";");
                        fp.WriteLine("		Value_Retry_Count5=Val;\r\n");
                    }


                }
                fp.WriteLine("	//----------------TXD Settings for COM5----------------------");
                if (Serial_COM5._btStartAddrType == prefixStringVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM5._usStartAddress + ";");
                    fp.WriteLine("	TxStartAdd5 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                if (Serial_COM5._btNoOfBytesType == prefixByteVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM5._usNoOfBytesAddress + ";");
                    fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("	TxNoBytes5=Val;\r\n");
                }
                else if (Serial_COM5._btNoOfBytesType == 75)
                {
                    fp.WriteLine("	Val=(unsigned short)" + Serial_COM5._usNoOfBytesAddress + ";");
                    fp.WriteLine("	TxNoBytes5=Val;\r\n");
                }

                _btTransSignature = Convert.ToInt32(Serial_COM5._btTransSignature);
                // A signature of 0 clears Serial_COM5's STX and ETX enables and counts. The
                // unconditional count writes then emit 0, and the frame arrays are skipped.
                if (_btTransSignature == 0)
                {
                    Serial_COM5._btNoOfBytesSTXEnable = System.Convert.ToByte(0x00);
                    Serial_COM5._btNoOfBytesETXEnable = System.Convert.ToByte(0x00);

                    Serial_COM5._btNoOfBytesSTX = System.Convert.ToByte((0x00));
                    Serial_COM5._btNoOfBytesETX = System.Convert.ToByte((0x00));

                }
                if (_btTransSignature == 1)
                {
                    fp.WriteLine("	TXD_NoOfSTXBytes5 =" + Serial_COM5._btNoOfBytesSTX + ";");
                    fp.WriteLine("	TXD_NoOfETXBytes5 =" + Serial_COM5._btNoOfBytesETX + ";\r\n");
                }


                _btChecksumTransEnable = Convert.ToInt32(Serial_COM5._btChecksumTransEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM5._btChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM5._btChecksumType2);
                // Port 5 uses the same table. For example, (1,0) gives TXD_CRCSelection5=0 with
                // two CRC bytes.
                if (_btChecksumTransEnable == Convert.ToByte(1))
                {
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection5=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	TXD_CRCSelection5=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	TXD_CRCSelection5=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	TXD_CRCSelection5=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	TXD_CRCSelection5=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	TXD_NoOfCRCBytes5=1;\r\n");
                    else fp.WriteLine("	TXD_NoOfCRCBytes5=2;\r\n");
                }
                else
                {
                    fp.WriteLine("	TXD_NoOfCRCBytes5=0;\r\n");
                }


                _btSilentIntervalSTX = Convert.ToInt32(Serial_COM5._usSilentIntervalSTX);

                fp.WriteLine("	Slient_STX_Time5=" + Convert.ToInt32(Serial_COM5._btSilentIntervalSTXEnable) + ";");
                if (Serial_COM5._btSilentIntervalSTXType == prefixByteVal)
                {
                    fp.WriteLine("		Tag_Addr = (unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("		temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    fp.WriteLine("		reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    fp.WriteLine("		reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    fp.WriteLine("		Val = (reg_lo_hi << 8) + reg_lo_lo;");
                    fp.WriteLine("		Value_Slient_STX_Time5=Val;\r\n");
                }
                else if (Serial_COM5._btSilentIntervalSTXType == 75)
                {
                    fp.WriteLine("		Val=(unsigned short)" + _btSilentIntervalSTX + ";");
                    fp.WriteLine("	Value_Slient_STX_Time5=Val;\r\n");
                }

                _btSilentIntervalETXWordOfAdd = 0;
                _btSilentIntervalETXEnable = 0;
                fp.WriteLine("	Slient_ETX_Time5=" + _btSilentIntervalETXEnable + ";");
                if (_btSilentIntervalETXEnable == 1)
                {
                    fp.WriteLine("	Value_Slient_ETX_Time5=Data_Reg_Arry[" + _btSilentIntervalETXWordOfAdd * 2 + "];");
                    fp.WriteLine("	Value_Slient_ETX_Time5<<=8;");
                    fp.WriteLine("	Value_Slient_ETX_Time5 |=Data_Reg_Arry[" + _btSilentIntervalETXWordOfAdd * 2 + 1 + "];\r\n");

                }
                _btChecksumErrorEnableForTransmit = 0;
                _usChecksumErrorAddressForTransmit = 0;
                if (_btChecksumErrorEnableForTransmit == 1)
                    fp.WriteLine("	Checksum_Error_Bit5 =(unsigned short)" + 0 + ";\r\n");

                _usStartTransAddr = Convert.ToInt32(Serial_COM5._usStartTransAddr);
                _btStartTransEnable = Convert.ToInt32(Serial_COM5._btStartTransEnable);
                fp.WriteLine("	ST_TX_Bit_Enable_5=" + _btStartTransEnable + ";");
                i = Convert.ToInt32(Serial_COM5._usStartTransAddr) / 8;
                j = Convert.ToInt32(Serial_COM5._usStartTransAddr) % 8;
                fp.WriteLine("	Tag_Addr = (unsigned short) " + _usStartTransAddr + ";");
                fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("	Val = *(pBOOL + temp_PrizmTagAddress);");
                fp.WriteLine("	if(Val)");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit5=1;");
                fp.WriteLine("	}");
                fp.WriteLine("	else");
                fp.WriteLine("	{");
                fp.WriteLine("			TransmitEnableBit5=0;");
                fp.WriteLine("	}");
                _usTransComplAddr = Convert.ToInt32(Serial_COM5._usTransComplAddr);
                _btTransComplEnable = Convert.ToInt32(Serial_COM5._btTransComplEnable);
                fp.WriteLine("	TX_Complt_Bit_Enable_5=" + _btTransComplEnable + ";");
                if (_btTransComplEnable == 1) fp.WriteLine("	TxOutputBit5 =(unsigned short)" + _usTransComplAddr + ";\r\n");

                _btNoOfBytesSTX = Convert.ToInt32(Serial_COM5._btNoOfBytesSTX);
                _btNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM5._btNoOfBytesSTXEnable);
                fp.WriteLine("	TXD_NoOfSTXBytes5=" + _btNoOfBytesSTX + ";\r\n");
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesSTXEnable == 1)
                    {
                        if (_btNoOfBytesSTX != 0)
                        {

                            fp.WriteLine("	TXD_STX_ARRAY5[" + 0 + "]=0x" +
                                CommonConstants.convert_From_DecToHex(Serial_COM5._usSTXFrame0) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY5[" + 1 + "]=0x" +
                                CommonConstants.convert_From_DecToHex(Serial_COM5._usSTXFrame1) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY5[" + 2 + "]=0x" +
                                CommonConstants.convert_From_DecToHex(Serial_COM5._usSTXFrame2) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY5[" + 3 + "]=0x" +
                                CommonConstants.convert_From_DecToHex(Serial_COM5._usSTXFrame3) + ";");
                            fp.WriteLine("	TXD_STX_ARRAY5[" + 4 + "]=0x" +
                                CommonConstants.convert_From_DecToHex(Serial_COM5._usSTXFrame4) + ";");


                        }
                    }
                }
                _btNoOfBytesETX = Convert.ToInt32(Serial_COM5._btNoOfBytesETX);
                _btNoOfBytesETXEnable = Convert.ToInt32(Serial_COM5._btNoOfBytesETXEnable);
                fp.WriteLine("	TXD_NoOfETXBytes5=" + _btNoOfBytesETX + ";\r\n");
                if (_btTransSignature == 1)
                {
                    if (_btNoOfBytesETXEnable == 1)
                    {
                        if (_btNoOfBytesETX != 0)
                        {

                            fp.WriteLine("	TXD_ETX_ARRAY5[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usETXFrame0) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY5[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usETXFrame1) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY5[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usETXFrame2) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY5[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usETXFrame3) + ";");
                            fp.WriteLine("	TXD_ETX_ARRAY5[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usETXFrame4) + ";");

                        }
                    }
                }

                fp.WriteLine("	//----------------RXD Settings  For COM5----------------------\r\n");
                _btRecAsByteRecEnable = Convert.ToInt32(Serial_COM5._btRecAsByteRecEnable);
                fp.WriteLine("	ASA_Byte_RXD5=" + _btRecAsByteRecEnable + ";\r\n");
                _btRecNoOfBytesSTXEnable = Convert.ToInt32(Serial_COM5._btRecNoOfBytesSTXEnable);
                _btRecNoOfBytesSTX = Convert.ToInt32(Serial_COM5._btRecNoOfBytesSTX);
                fp.WriteLine("	RXD_NoOfSTXBytes5=" + _btRecNoOfBytesSTX + ";\r\n");

                _btRecOnBitEnable = Convert.ToInt32(Serial_COM5._btRecOnBitEnable);
                if (_btRecOnBitEnable == 1)
                {
                    fp.WriteLine("	RXD_ON_bit5=" + Serial_COM5._btRecOnBitEnable + ";\r\n");
                    fp.WriteLine("	RxEnableBit5=(unsigned short)" + Serial_COM5._usRecOnBitAddress + ";\r\n");
                }
                if (_btRecNoOfBytesSTXEnable == 1)
                {
                    if (_btRecNoOfBytesSTX != 0)
                    {

                        fp.WriteLine("	RXD_STX_ARRAY5[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecSTXFrame0) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY5[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecSTXFrame1) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY5[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecSTXFrame2) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY5[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecSTXFrame3) + ";");
                        fp.WriteLine("	RXD_STX_ARRAY5[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecSTXFrame4) + ";");

                    }


                }

                _btRecAfterBreakOfEnable = Convert.ToInt32(Serial_COM5._btRecAfterBreakOfEnable);
                if (_btRecAfterBreakOfEnable == 1)
                {
                    fp.WriteLine("	RXD_After_break5=" + _btRecAfterBreakOfEnable + ";\r\n");

                    // For port 5, bytes 0x02 and 0x00 at address*2+1 and address*2 give 512, which
                    // is written as 1024.
                    if (Serial_COM5._btRecAfterBreakOfType == prefixByteVal)
                    {
                        fp.WriteLine("	Temp  = (Data_Reg_Arry[((" + Serial_COM5._usRecAfterBreakOfAddress + ")*2)+1]);");
                        fp.WriteLine("	Val = (Temp << 8) & (0xff00);");
                        fp.WriteLine("	Temp = (Data_Reg_Arry[((" + Serial_COM5._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                        fp.WriteLine("	Val = (unsigned short)((Val) | (Temp));");

                        fp.WriteLine("	Value_RXD_After_break5=(unsigned short)(((Val)*2));\r\n");
                    }
                    else if (Serial_COM5._btRecAfterBreakOfType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM5._usRecAfterBreakOfAddress + ";");
                        fp.WriteLine("		Value_RXD_After_break5=Val;\r\n");
                    }

                }
                _btRecNoOfByteEnable = Convert.ToInt32(Serial_COM5._btRecNoOfByteEnable);
                if (_btRecNoOfByteEnable == 1)
                {
                    fp.WriteLine("	RXD_No_Bytes5=" + _btRecNoOfByteEnable + ";\r\n");
                    if (Serial_COM5._btRecNoOfByteType == prefixByteVal)
                    {
                        fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM5._usRecNoOfByteAddress + ";");
                        fp.WriteLine("	temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        fp.WriteLine("	reg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        fp.WriteLine("	reg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        fp.WriteLine("	Val = (reg_lo_hi << 8) + reg_lo_lo;");
                        fp.WriteLine("	RxNoBytes5=(unsigned short)(((Val)*1));\r\n");

                    }
                    else if (Serial_COM5._btRecNoOfByteType == 75)
                    {
                        fp.WriteLine("		Val=(unsigned short)" + Serial_COM5._usRecNoOfByteAddress + ";");
                        fp.WriteLine("		RxNoBytes5=Val;\r\n");
                    }
                }
                if (Serial_COM5._btRecStartAddrType == prefixStringVal)
                {
                    fp.WriteLine("	Tag_Addr = (unsigned short)" + Serial_COM5._usRecStartAddress + ";");
                    fp.WriteLine("	RxStartAdd5 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                _btRecNoOfBytesETXEnable = Convert.ToInt32(Serial_COM5._btRecNoOfBytesETXEnable);
                _btRecNoOfBytesETX = Convert.ToInt32(Serial_COM5._btRecNoOfBytesETX);

                fp.WriteLine("	RXD_NoOfETXBytes5=" + _btRecNoOfBytesETX + ";\r\n");
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    fp.WriteLine("	RXD_ETX_F5=" + _btRecNoOfBytesETXEnable + ";");
                    fp.WriteLine("	RXD_NoOfETXBytes5=" + _btRecNoOfBytesETX + ";\r\n");
                }
                if (_btRecNoOfBytesETXEnable == 1)
                {
                    if (_btRecNoOfBytesETX != 0)
                    {

                        fp.WriteLine("	RXD_ETX_ARRAY5[" + 0 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecETXFrame0) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY5[" + 1 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecETXFrame1) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY5[" + 2 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecETXFrame2) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY5[" + 3 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecETXFrame3) + ";");
                        fp.WriteLine("	RXD_ETX_ARRAY5[" + 4 + "]=0x" +
                            CommonConstants.convert_From_DecToHex(Serial_COM5._usRecETXFrame4) + ";");
                    }
                }

                _btRecChecksumEnable = Convert.ToInt32(Serial_COM5._btRecChecksumEnable);
                _btChecksumType1 = Convert.ToInt32(Serial_COM5._btRecChecksumType1);
                _btChecksumType2 = Convert.ToInt32(Serial_COM5._btRecChecksumType2);
                if (_btRecChecksumEnable == 1)
                {
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection5=2;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 1) fp.WriteLine("	RXD_CRCSelection5=3;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 2) fp.WriteLine("	RXD_CRCSelection5=4;");
                    if (_btChecksumType1 == 0 && _btChecksumType2 == 3) fp.WriteLine("	RXD_CRCSelection5=1;");
                    if (_btChecksumType1 == 1 && _btChecksumType2 == 0) fp.WriteLine("	RXD_CRCSelection5=0;");
                    if (_btChecksumType1 == 0) fp.WriteLine("	RXD_NoOfCRCBytes5=1;\r\n");
                    else fp.WriteLine("	RXD_NoOfCRCBytes5=2;\r\n");

                }
                else
                {
                    fp.WriteLine("	RXD_NoOfCRCBytes5=0;\r\n");
                }

                _btRecComplEnable = Convert.ToInt32(Serial_COM5._btRecComplEnable);
                if (_btRecComplEnable == 1)
                {
                    fp.WriteLine("	RXD_COMTD_BIT5=" + _btRecComplEnable + ";\r\n");
                    fp.WriteLine("	RxOutputBit5=(unsigned short)" + Serial_COM5._usRecComplAddress + ";\r\n");
                }
                // Checksum_Error_Bit5 receives the receive checksum error address only when that
                // bit is enabled. This is the last setting written for the last port.
                _btChecksumErrorEnableForTransmit = Convert.ToInt32(Serial_COM5._btRecCheksumErrBitEnable);
                _usChecksumErrorAddressForTransmit = Convert.ToInt32(Serial_COM5._usRecCheksumErrBitAddress);

                if (_btChecksumErrorEnableForTransmit == 1)
                    fp.WriteLine("	Checksum_Error_Bit5 =(unsigned short)" + _usChecksumErrorAddressForTransmit + ";\r\n");
               
            }


            // The transmit routines are called in port order 1, 2, 3, 5 after all settings are
            // loaded. Retry_Flag is cleared first so that each routine reloads RetryCount from the
            // configured value on a new rising edge.
            if (Port1_avil)
            {
                // These calls are emitted after all four settings blocks, so each transmit routine
                // runs with every active port's settings already loaded for this call.
                fp.WriteLine("	Retry_Flag1=0;\r\n");
                fp.WriteLine("	ASCIITxCommPort1();\r\n");
            }

            if (Port2_avil)
            {
                fp.WriteLine("	Retry_Flag2=0;\r\n");
                fp.WriteLine("	ASCIITxCommPort2();\r\n");
            }

            if (Port3_avil)
            {
                fp.WriteLine("	Retry_Flag3=0;\r\n");
                fp.WriteLine("	ASCIITxCommPort3();\r\n");
            }

            if (Port5_avil)
            {
                fp.WriteLine("	Retry_Flag5=0;\r\n");
                fp.WriteLine("	ASCIITxCommPort5();\r\n");
            }

            // This brace closes ASCIICommunication_Call. The transmit routines and ladder hooks
            // follow as separate C functions.
            fp.WriteLine("}");



            // Each transmit routine runs its body only on a rising edge of TransmitEnableBit, and
            // the previous value is stored at the end. Holding the start tag high therefore sends
            // once.
            if (Port1_avil)
            {


                // When TransmitEnableBit1 rises, ASCIITxCommPort1 copies the port 1 string into
                // ASCII_Data and clears the completion tag. It then either sends the first byte or
                // sets up the silent-interval delay.
                fp.WriteLine("void ASCIITxCommPort1(void)");
                fp.WriteLine("{");
                // FL005 bases get no ASCII_D_E_Buff. Other products get a 255-byte local array of
                // that name in this routine.
                if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) == true)
                {

                }
                else
                {
                    fp.WriteLine("	unsigned char ASCII_D_E_Buff[255];");
                }
                // i is initialised to 0 on every call, so each copy writes ASCII_Data from index
                // 0. RegNo holds the string register number.
                fp.WriteLine("	unsigned int RegNo,i=0;");
                fp.WriteLine("	unsigned char ubStraton_stringlen = 0;");
                fp.WriteLine("	unsigned int  ubCount = 0;");
                fp.WriteLine("	unsigned char *pTemp_String;");
                // Tag_Addr and temp_PrizmTagAddress are declared again here because the ones in
                // ASCIICommunication_Call are local to that function.
                fp.WriteLine("	unsigned long temp_PrizmTagAddress=0;");
                fp.WriteLine("	unsigned short  Tag_Addr;");
                // Across five calls with the start tag at 0, 1, 1, 0 and 1, a send is triggered on
                // the second and fifth calls only.
                fp.WriteLine("	if((TransmitEnableBit1==1) && (PrevTransmitEnableBit1==0))");
                fp.WriteLine("	{");
                // RegNo takes TxStartAdd1, which ASCIICommunication_Call assigns just before
                // calling this routine when the start address is a string tag.
                fp.WriteLine("	RegNo = TxStartAdd1;");
                // Products with native string support index pSTRING by register number directly.
                // Others are offset by one. The bytes are read as length at [1] and data from [2].
                // For example, a length byte of 3 copies pTemp_String[2..4] into ASCII_Data[0..2].
                if (CommonConstants.IsProductSupportStringDataType(CommonConstants.ProductDataInfo.iProductID))
                    fp.WriteLine("	pTemp_String = pSTRING[RegNo];"); else fp.WriteLine("	pTemp_String = pSTRING[RegNo + 1];");
                fp.WriteLine("	ubStraton_stringlen = pTemp_String[1];");
                // The length byte is unsigned char, so at most 255 bytes are copied, which matches
                // the 255-byte ASCII_Data buffer.
                fp.WriteLine("	for (ubCount = 0; ubCount < ubStraton_stringlen; ubCount++)");
                fp.WriteLine("	{");
                fp.WriteLine("	ASCII_Data[i] = pTemp_String[2 + ubCount];");
                fp.WriteLine("	i++;");
                fp.WriteLine("	}");
                // RetryCount1 is reloaded only while Retry_Flag1 is 0. ASCIICommunication_Call
                // writes 0 to Retry_Flag1 right before calling this routine.
                fp.WriteLine("		if(Retry_Flag1==0)");
                fp.WriteLine("		RetryCount1 = Value_Retry_Count1;");
                // A zero byte count suppresses transmission entirely, including the clearing of
                // the completion tag.
                fp.WriteLine("		if(TxNoBytes1!=0)");
                fp.WriteLine("		{");
                // AllowTransmit1 is set to 1 before the completion tag is cleared and before the
                // first byte is sent or deferred.
                fp.WriteLine("			AllowTransmit1=1;");
                i = Convert.ToInt32(Serial_COM1._usTransComplAddr) / 8;
                j = Convert.ToInt32(Serial_COM1._usTransComplAddr) % 8;
                // Port 1 clears the transmit-complete tag before starting, as do ports 2, 3 and 5.
                fp.WriteLine("			Tag_Addr =(unsigned short) " + Serial_COM1._usTransComplAddr + ";");
                // The completion tag is found through the BOOL table in the same way as the start
                // tag. Writing 0 through pBOOL clears it at the start of each send.
                fp.WriteLine("			temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("			*(pBOOL + temp_PrizmTagAddress) = 0;");
                // The switch uses pProductID, while the product checks elsewhere use
                // ProductDataInfo.iProductID. Both branches currently emit the same C apart from
                // where SetDirectionPort1 appears relative to the RxEnableBit test.
                switch (pProductID)
                {
                    // pProductID values in this case list get the first emitted variant. Every
                    // other ID takes the default branch.
                    case 522:
                    case 523:
                    case 525:
                    case 526:
                    case 646:
                    case 647:
                    case 686:
                    case 687:
                    case 721:
                    case 688:
                    case 3503:
                    case 3504:
                    case 3801:
                    case 5706:
                    case 5707:
                    case 5708:
                    case 5709:
                    case 5710:
                    case 5711:
                    case 5712:
                    case 5713:
                        // With no STX silent interval, sending starts at once with the first data
                        // byte or the first STX byte. Otherwise Com1Delay defers it. The interval
                        // is forced to at least 1 and scaled by 10, so a setting of 5 gives
                        // Com1Timespan 50.
                        fp.WriteLine("		if (Slient_STX_Time1 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes1 == 0)");
                        fp.WriteLine("			{");
                        // With no STX bytes, the first data byte is sent directly. Before that,
                        // Drv1Del1S takes TimeOut1, Drv1Timeout is cleared and HiLow1 is reset.
                        fp.WriteLine("					Drv1Del1S = TimeOut1;");
                        fp.WriteLine("					Drv1Timeout = 0x00;");
                        fp.WriteLine("					HiLow1=0;");
                        fp.WriteLine("					SetDirectionPort1();");

                        // The two byte formats emit the same transmit call. If _btRxEnableBit is
                        // neither 0 nor 1, no first byte is sent in this branch.
                        if (Serial_COM1._btRxEnableBit == 0)
                            fp.WriteLine("			ASCII_Transmit1_760(ASCII_Data[0]);");

                        else if (Serial_COM1._btRxEnableBit == 1)
                            fp.WriteLine("			ASCII_Transmit1_760(ASCII_Data[0]);");

                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv1Del1S = TimeOut1;");
                        fp.WriteLine("					Drv1Timeout = 0x00;");

                        fp.WriteLine("					SetDirectionPort1();");
                        // When STX bytes are configured, the first byte sent is TXD_STX_ARRAY1[0].
                        // HiLow1 is not reset on this path.
                        fp.WriteLine("					ASCII_Transmit1_760(TXD_STX_ARRAY1[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        // A silent interval defers the send: Com1Delay is set and Com1Timespan is
                        // computed, and no byte is sent in this call.
                        fp.WriteLine("			Com1Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time1==0)");
                        fp.WriteLine("				Value_Slient_STX_Time1=1;");
                        // An interval of 0 is first raised to 1, giving Com1Timespan 10.
                        // Com1Timespan is unsigned short, so an interval of 6554 gives
                        // 65540-65536=4.
                        fp.WriteLine("			Com1Timespan = Value_Slient_STX_Time1 * 10;");
                        fp.WriteLine("		}");
                        break;
                    default:
                        // The default variant places SetDirectionPort1 inside the byte-format
                        // checks. With a byte format other than 0 or 1, neither the direction call
                        // nor a first byte is emitted.
                        fp.WriteLine("		if (Slient_STX_Time1 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes1 == 0)");
                        fp.WriteLine("			{");
                        fp.WriteLine("					Drv1Del1S = TimeOut1;");
                        fp.WriteLine("					Drv1Timeout = 0x00;");
                        fp.WriteLine("					HiLow1=0;");

                        if (Serial_COM1._btRxEnableBit == 0)
                        {
                            fp.WriteLine("					SetDirectionPort1();");
                            fp.WriteLine("					ASCII_Transmit1_760(ASCII_Data[0]);");

                        }
                        else if (Serial_COM1._btRxEnableBit == 1)
                        {
                            fp.WriteLine("					SetDirectionPort1();");
                            fp.WriteLine("					ASCII_Transmit1_760(ASCII_Data[0]);");

                        }

                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv1Del1S = TimeOut1;");
                        fp.WriteLine("					Drv1Timeout = 0x00;");

                        fp.WriteLine("					SetDirectionPort1();");
                        fp.WriteLine("					ASCII_Transmit1_760(TXD_STX_ARRAY1[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        fp.WriteLine("			Com1Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time1==0)");
                        fp.WriteLine("				Value_Slient_STX_Time1=1;");
                        fp.WriteLine("			Com1Timespan = Value_Slient_STX_Time1 * 10;");
                        fp.WriteLine("		}");
                        break;

                }
                // These two braces close the nonzero-count test and then the edge test.
                fp.WriteLine("		}");
                fp.WriteLine("	}\r\n");
                // PrevTransmitEnableBit1 is updated after the edge test on every call, including
                // calls that send nothing. That is what makes the next rising edge detectable.
                fp.WriteLine("	PrevTransmitEnableBit1=TransmitEnableBit1;");
                fp.WriteLine("}\r\n");

                // The ladder hook is emitted empty but must exist, because it is declared for
                // every port with an ASCII driver.
                fp.WriteLine("void EXEC_ASCIICOM1_LADDER(void)");
                fp.WriteLine("{");

                fp.WriteLine("}");
            }

            if (Port2_avil)
            {


                // ASCIITxCommPort2 follows the same steps with port 2's globals. Its local
                // declarations are written without a leading tab, which affects layout only.
                fp.WriteLine("void ASCIITxCommPort2(void)");
                fp.WriteLine("{");
                if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) == true)
                {
                }
                else
                {
                    fp.WriteLine("unsigned char ASCII_D_E_Buff[255];");
                }
                fp.WriteLine("unsigned int RegNo,i=0;");
                fp.WriteLine("unsigned char ubStraton_stringlen = 0;");
                fp.WriteLine("unsigned int  ubCount = 0;");
                fp.WriteLine("unsigned char *pTemp_String;");
                fp.WriteLine("	unsigned long temp_PrizmTagAddress=0;");
                fp.WriteLine("	unsigned short  Tag_Addr;");
                fp.WriteLine("	if((TransmitEnableBit2==1) && (PrevTransmitEnableBit2==0))");
                fp.WriteLine("	{");
                // With string data type support, pSTRING is indexed by RegNo, and otherwise by
                // RegNo + 1. A register of 4 therefore reads pSTRING[4] or pSTRING[5].
                fp.WriteLine("	RegNo = TxStartAdd2;");
                if (CommonConstants.IsProductSupportStringDataType(CommonConstants.ProductDataInfo.iProductID))
                    fp.WriteLine("	pTemp_String = pSTRING[RegNo];"); else fp.WriteLine("	pTemp_String = pSTRING[RegNo + 1];");
                fp.WriteLine("	ubStraton_stringlen = pTemp_String[1];");
                fp.WriteLine("	for (ubCount = 0; ubCount < ubStraton_stringlen; ubCount++)");
                fp.WriteLine("	{");
                fp.WriteLine("	ASCII_Data[i] = pTemp_String[2 + ubCount];");
                fp.WriteLine("	i++;");
                fp.WriteLine("	}");
                fp.WriteLine("		if(Retry_Flag2==0)");
                fp.WriteLine("		RetryCount2 = Value_Retry_Count2;");
                // A TxNoBytes2 of 0 skips AllowTransmit2, the completion clear and the first byte.
                // By then the string has already been copied into ASCII_Data.
                fp.WriteLine("		if(TxNoBytes2!=0)");
                fp.WriteLine("		{");
                fp.WriteLine("			AllowTransmit2=1;");
                i = Convert.ToInt32(Serial_COM2._usTransComplAddr) / 8;
                j = Convert.ToInt32(Serial_COM2._usTransComplAddr) % 8;
                // Port 2's completion tag address is emitted from Serial_COM2, the object loaded
                // in the COM2 settings block.
                fp.WriteLine("			Tag_Addr =(unsigned short) " + Serial_COM2._usTransComplAddr + ";");
                fp.WriteLine("			temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("			*(pBOOL + temp_PrizmTagAddress) = 0;");
                switch (pProductID)
                {
                    case 522:
                    case 523:
                    case 525:
                    case 526:
                    case 646:
                    case 647:
                    case 686:
                    case 687:
                    case 721:
                    case 688:
                    case 3503:
                    case 3504:
                    case 3801:
                    case 5706:
                    case 5707:
                    case 5708:
                    case 5709:
                    case 5710:
                    case 5711:
                    case 5712:
                    case 5713:
                        // As on port 1, with no silent interval and no STX bytes, ASCII_Data[0] is
                        // sent through ASCII_Transmit2_760 after the direction is set.
                        fp.WriteLine("		if (Slient_STX_Time2 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes2 == 0)");
                        fp.WriteLine("			{");
                        fp.WriteLine("					Drv2Del1S = TimeOut2;");
                        fp.WriteLine("					Drv2Timeout = 0x00;");
                        fp.WriteLine("					HiLow2=0;");
                        fp.WriteLine("					SetDirectionPort2();");

                        if (Serial_COM2._btRxEnableBit == 0)

                            fp.WriteLine("			ASCII_Transmit2_760(ASCII_Data[0]);");
                        else if (Serial_COM2._btRxEnableBit == 1)
                        {

                            fp.WriteLine("			ASCII_Transmit2_760(ASCII_Data[0]);");
                        }
                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv2Del1S = TimeOut2;");
                        fp.WriteLine("					Drv2Timeout = 0x00;");

                        fp.WriteLine("					SetDirectionPort2();");
                        fp.WriteLine("					ASCII_Transmit2_760(TXD_STX_ARRAY2[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        // A port 2 silent interval of 12 gives Com2Timespan 120, and no byte is
                        // sent in this call.
                        fp.WriteLine("			Com2Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time2==0)");
                        fp.WriteLine("				Value_Slient_STX_Time2=1;");
                        fp.WriteLine("			Com2Timespan = Value_Slient_STX_Time2 * 10;");
                        fp.WriteLine("		}");
                        break;
                    default:
                        fp.WriteLine("		if (Slient_STX_Time2 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes2 == 0)");
                        fp.WriteLine("			{");
                        fp.WriteLine("					Drv2Del1S = TimeOut2;");
                        fp.WriteLine("					Drv2Timeout = 0x00;");
                        fp.WriteLine("					HiLow2=0;");
                        if (Serial_COM2._btRxEnableBit == 0)
                        {
                            fp.WriteLine("					SetDirectionPort2();");
                            fp.WriteLine("			ASCII_Transmit2_760(ASCII_Data[0]);");

                        }
                        else if (Serial_COM2._btRxEnableBit == 1)
                        {
                            fp.WriteLine("					SetDirectionPort2();");
                            fp.WriteLine("			ASCII_Transmit2_760(ASCII_Data[0]);");

                        }
                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv2Del1S = TimeOut2;");
                        fp.WriteLine("					Drv2Timeout = 0x00;");

                        fp.WriteLine("					SetDirectionPort2();");
                        fp.WriteLine("					ASCII_Transmit2_760(TXD_STX_ARRAY2[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        fp.WriteLine("			Com2Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time2==0)");
                        fp.WriteLine("				Value_Slient_STX_Time2=1;");
                        fp.WriteLine("			Com2Timespan = Value_Slient_STX_Time2 * 10;");
                        fp.WriteLine("		}");
                        break;

                }
                fp.WriteLine("		}");
                fp.WriteLine("	}\r\n");
                // PrevTransmitEnableBit2 is stored after the edge test, so the next call sees only
                // a new rising edge.
                fp.WriteLine("	PrevTransmitEnableBit2=TransmitEnableBit2;");
                fp.WriteLine("}\r\n");

                fp.WriteLine("void EXEC_ASCIICOM2_LADDER(void)");
                fp.WriteLine("{");

                fp.WriteLine("}");
            }

            if (Port3_avil)
            {
                // ASCIITxCommPort3 zero-fills ASCII_Data before copying the string. In the default
                // branch with byte format 1, it also steps TxStartAdd3 around the first transmit.
                fp.WriteLine("void ASCIITxCommPort3(void)");
                fp.WriteLine("{");
                if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) == true)
                {

                }
                else
                {
                    fp.WriteLine("unsigned char ASCII_D_E_Buff[255];");
                }
                fp.WriteLine("unsigned int RegNo,i=0;");
                fp.WriteLine("unsigned char ubStraton_stringlen = 0;");
                fp.WriteLine("unsigned int  ubCount = 0;");
                fp.WriteLine("unsigned char *pTemp_String;");
                fp.WriteLine("	unsigned long temp_PrizmTagAddress=0;");
                fp.WriteLine("	unsigned short  Tag_Addr;");
                fp.WriteLine("	if((TransmitEnableBit3==1) && (PrevTransmitEnableBit3==0))");
                fp.WriteLine("	{");
                // RegNo is read from TxStartAdd3 before the optional increment in the default
                // branch. That increment therefore does not change which string is copied.
                fp.WriteLine("	RegNo = TxStartAdd3;");
                if (CommonConstants.IsProductSupportStringDataType(CommonConstants.ProductDataInfo.iProductID))
                    fp.WriteLine("	pTemp_String = pSTRING[RegNo];"); else fp.WriteLine("	pTemp_String = pSTRING[RegNo + 1];");
                fp.WriteLine("	ubStraton_stringlen = pTemp_String[1];");
                // Only port 3 zero-fills ASCII_Data up to TxNoBytes3 before copying, so bytes
                // beyond the string length are sent as 0x00. A TxNoBytes3 above 255 would write
                // past the 255-byte buffer.
                fp.WriteLine("	for (ubCount = 0; ubCount < TxNoBytes3; ubCount++)");
                fp.WriteLine("	{");
                fp.WriteLine("	ASCII_Data[ubCount] = 0x00;");
                fp.WriteLine("	}");
                // The string copy starts again at index 0 through i and overwrites the zeros. With
                // TxNoBytes3 of 8 and a 5-byte string, ASCII_Data[5] to [7] stay 0.
                fp.WriteLine("	for (ubCount = 0; ubCount < ubStraton_stringlen; ubCount++)");
                fp.WriteLine("	{");
                fp.WriteLine("	ASCII_Data[i] = pTemp_String[2 + ubCount];");
                fp.WriteLine("	i++;");
                fp.WriteLine("	}");
                fp.WriteLine("		if(Retry_Flag3==0)");
                fp.WriteLine("		RetryCount3 = Value_Retry_Count3;");
                fp.WriteLine("		if(TxNoBytes3!=0)");
                fp.WriteLine("		{");
                fp.WriteLine("			AllowTransmit3=1;");

                i = Convert.ToInt32(Serial_COM3._usTransComplAddr) / 8;
                j = Convert.ToInt32(Serial_COM3._usTransComplAddr) % 8;
                // Port 3's completion tag address comes from Serial_COM3, loaded in the COM3
                // settings block.
                fp.WriteLine("			Tag_Addr =(unsigned short) " + Serial_COM3._usTransComplAddr + ";");
                fp.WriteLine("			temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("			*(pBOOL + temp_PrizmTagAddress) = 0;");
                switch (pProductID)
                {
                    case 522:
                    case 523:
                    case 525:
                    case 526:
                    case 646:
                    case 647:
                    case 686:
                    case 687:
                    case 721:
                    case 688:
                    case 3503:
                    case 3504:
                    case 3801:
                    case 5706:
                    case 5707:
                    case 5708:
                    case 5709:
                    case 5710:
                    case 5711:
                    case 5712:
                    case 5713:
                        fp.WriteLine("		if (Slient_STX_Time3 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes3 == 0)");
                        fp.WriteLine("			{");
                        fp.WriteLine("					Drv3Del1S = TimeOut3;");
                        fp.WriteLine("					Drv3Timeout = 0x00;");
                        fp.WriteLine("					HiLow3=0;");
                        // In this case list, SetDirectionPort3 is emitted before the byte-format
                        // check, whether or not a first byte follows.
                        fp.WriteLine("					SetDirectionPort3();");

                        if (Serial_COM3._btRxEnableBit == 0)
                            fp.WriteLine("			ASCII_Transmit3_760(ASCII_Data[0]);");
                        else if (Serial_COM3._btRxEnableBit == 1)
                        {

                            fp.WriteLine("			ASCII_Transmit3_760(ASCII_Data[0]);");
                        }
                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv3Del1S = TimeOut3;");
                        fp.WriteLine("					Drv3Timeout = 0x00;");

                        fp.WriteLine("					SetDirectionPort3();");
                        fp.WriteLine("					ASCII_Transmit3_760(TXD_STX_ARRAY3[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        // For port 3, a deferred send with an interval of 7 gives Com3Timespan 70.
                        fp.WriteLine("			Com3Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time3==0)");
                        fp.WriteLine("				Value_Slient_STX_Time3=1;");
                        fp.WriteLine("			Com3Timespan = Value_Slient_STX_Time3 * 10;");
                        fp.WriteLine("		}");
                        break;
                    default:
                        fp.WriteLine("		if (Slient_STX_Time3 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes3 == 0)");
                        fp.WriteLine("			{");
                        fp.WriteLine("					Drv3Del1S = TimeOut3;");
                        fp.WriteLine("					Drv3Timeout = 0x00;");
                        fp.WriteLine("					HiLow3=0;");
                        if (Serial_COM3._btRxEnableBit == 0)
                        {
                            fp.WriteLine("					SetDirectionPort3();");
                            fp.WriteLine("			ASCII_Transmit3_760(ASCII_Data[0]);");

                        }
                        else if (Serial_COM3._btRxEnableBit == 1)
                        {
                            // In the default branch, byte format 1 temporarily increments
                            // TxStartAdd3 around the first transmit call and restores it
                            // afterwards.
                            fp.WriteLine("					TxStartAdd3++;");
                            fp.WriteLine("					SetDirectionPort3();");
                            fp.WriteLine("			ASCII_Transmit3_760(ASCII_Data[0]);");
                            fp.WriteLine("					TxStartAdd3--;");
                        }


                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv3Del1S = TimeOut3;");
                        fp.WriteLine("					Drv3Timeout = 0x00;");
                        // In the default branch, port 3's STX path sets direction and sends
                        // TXD_STX_ARRAY3[0], like the other ports.
                        fp.WriteLine("					SetDirectionPort3();");
                        fp.WriteLine("					ASCII_Transmit3_760(TXD_STX_ARRAY3[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        fp.WriteLine("			Com3Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time3==0)");
                        fp.WriteLine("				Value_Slient_STX_Time3=1;");
                        fp.WriteLine("			Com3Timespan = Value_Slient_STX_Time3 * 10;");
                        fp.WriteLine("		}");
                        break;

                }
                fp.WriteLine("		}");
                fp.WriteLine("	}\r\n");
                // PrevTransmitEnableBit3 is stored on every call, after the edge test.
                fp.WriteLine("	PrevTransmitEnableBit3=TransmitEnableBit3;");
                fp.WriteLine("}\r\n");

                fp.WriteLine("void EXEC_ASCIICOM3_LADDER(void)");
                fp.WriteLine("{");

                fp.WriteLine("}");
            }

            if (Port5_avil)
            {
                // ASCIITxCommPort5 follows the port 1 pattern with port 5's globals. It has no
                // zero fill and does not change TxStartAdd5.
                fp.WriteLine("void ASCIITxCommPort5(void)");
                fp.WriteLine("{");
                if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) == true)
                {

                }
                else
                {
                    fp.WriteLine("unsigned char ASCII_D_E_Buff[255];");
                }
                fp.WriteLine("unsigned int RegNo,i=0;");
                fp.WriteLine("unsigned char ubStraton_stringlen = 0;");
                fp.WriteLine("unsigned int  ubCount = 0;");
                fp.WriteLine("unsigned char *pTemp_String;");
                fp.WriteLine("	unsigned long temp_PrizmTagAddress=0;");
                fp.WriteLine("	unsigned short  Tag_Addr;");
                fp.WriteLine("	if((TransmitEnableBit5==1) && (PrevTransmitEnableBit5==0))");
                fp.WriteLine("	{");
                fp.WriteLine("	RegNo = TxStartAdd5;");
                if (CommonConstants.IsProductSupportStringDataType(CommonConstants.ProductDataInfo.iProductID))
                    fp.WriteLine("	pTemp_String = pSTRING[RegNo];"); else fp.WriteLine("	pTemp_String = pSTRING[RegNo + 1];");
                fp.WriteLine("	ubStraton_stringlen = pTemp_String[1];");
                // Port 5 copies without a zero fill. Bytes of ASCII_Data past the string length
                // keep whatever an earlier copy left there.
                fp.WriteLine("	for (ubCount = 0; ubCount < ubStraton_stringlen; ubCount++)");
                fp.WriteLine("	{");
                fp.WriteLine("	ASCII_Data[i] = pTemp_String[2 + ubCount];");
                fp.WriteLine("	i++;");
                fp.WriteLine("	}");
                fp.WriteLine("		if(Retry_Flag5==0)");
                fp.WriteLine("		RetryCount5 = Value_Retry_Count5;");
                fp.WriteLine("		if(TxNoBytes5!=0)");
                fp.WriteLine("		{");
                fp.WriteLine("			AllowTransmit5=1;");
                i = Convert.ToInt32(Serial_COM5._usTransComplAddr) / 8;
                j = Convert.ToInt32(Serial_COM5._usTransComplAddr) % 8;
                fp.WriteLine("			Tag_Addr =(unsigned short) " + Serial_COM5._usTransComplAddr + ";");
                fp.WriteLine("			temp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                fp.WriteLine("			*(pBOOL + temp_PrizmTagAddress) = 0;");
                switch (pProductID)
                {
                    case 522:
                    case 523:
                    case 525:
                    case 526:
                    case 646:
                    case 647:
                    case 686:
                    case 687:
                    case 721:
                    case 688:
                    case 3503:
                    case 3504:
                    case 3801:
                    case 5706:
                    case 5707:
                    case 5708:
                    case 5709:
                    case 5710:
                    case 5711:
                    case 5712:
                    case 5713:
                        fp.WriteLine("		if (Slient_STX_Time5 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes5 == 0)");
                        fp.WriteLine("			{");
                        fp.WriteLine("					Drv5Del1S = TimeOut5;");
                        fp.WriteLine("					Drv5Timeout = 0x00;");
                        fp.WriteLine("					HiLow5=0;");
                        fp.WriteLine("					SetDirectionPort5();");

                        if (Serial_COM5._btRxEnableBit == 0)
                            fp.WriteLine("			ASCII_Transmit5_760(ASCII_Data[0]);");
                        else if (Serial_COM5._btRxEnableBit == 1)
                        {

                            fp.WriteLine("			ASCII_Transmit5_760(ASCII_Data[0]);");
                        }
                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv5Del1S = TimeOut5;");
                        fp.WriteLine("					Drv5Timeout = 0x00;");

                        fp.WriteLine("					SetDirectionPort5();");
                        fp.WriteLine("					ASCII_Transmit5_760(TXD_STX_ARRAY5[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        // For port 5, an interval of 0 is raised to 1, and Com5Timespan becomes
                        // 10.
                        fp.WriteLine("			Com5Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time5==0)");
                        fp.WriteLine("				Value_Slient_STX_Time5=1;");
                        fp.WriteLine("			Com5Timespan = Value_Slient_STX_Time5 * 10;");
                        fp.WriteLine("		}");
                        break;
                    default:
                        fp.WriteLine("		if (Slient_STX_Time5 == 0)");
                        fp.WriteLine("		{	");
                        fp.WriteLine("			if (TXD_NoOfSTXBytes5 == 0)");
                        fp.WriteLine("			{");
                        fp.WriteLine("					Drv5Del1S = TimeOut5;");
                        fp.WriteLine("					Drv5Timeout = 0x00;");
                        fp.WriteLine("					HiLow5=0;");
                        // In the default variant, a byte format other than 0 or 1 leaves this path
                        // with neither a direction call nor a first byte.
                        if (Serial_COM5._btRxEnableBit == 0)
                        {
                            fp.WriteLine("					SetDirectionPort5();");
                            fp.WriteLine("			ASCII_Transmit5_760(ASCII_Data[0]);");

                        }
                        else if (Serial_COM5._btRxEnableBit == 1)
                        {
                            fp.WriteLine("					SetDirectionPort5();");
                            fp.WriteLine("			ASCII_Transmit5_760(ASCII_Data[0]);");

                        }

                        fp.WriteLine("			}");

                        fp.WriteLine("			else");
                        fp.WriteLine("			{");

                        fp.WriteLine("					Drv5Del1S = TimeOut5;");
                        fp.WriteLine("					Drv5Timeout = 0x00;");

                        fp.WriteLine("					SetDirectionPort5();");
                        fp.WriteLine("					ASCII_Transmit5_760(TXD_STX_ARRAY5[0]);");
                        fp.WriteLine("			}");

                        fp.WriteLine("		}");

                        fp.WriteLine("		else");
                        fp.WriteLine("		{");
                        fp.WriteLine("			Com5Delay = 1;");
                        fp.WriteLine("			if(Value_Slient_STX_Time5==0)");
                        fp.WriteLine("				Value_Slient_STX_Time5=1;");
                        fp.WriteLine("			Com5Timespan = Value_Slient_STX_Time5 * 10;");
                        fp.WriteLine("		}");
                        break;

                }
                fp.WriteLine("		}");
                fp.WriteLine("	}\r\n");
                // Storing PrevTransmitEnableBit5 after the edge test is the last statement of
                // ASCIITxCommPort5.
                fp.WriteLine("	PrevTransmitEnableBit5=TransmitEnableBit5;");
                fp.WriteLine("}\r\n");

                // The port 5 ladder hook is emitted with an empty body, like the others, and only
                // when port 5 is active.
                fp.WriteLine("void EXEC_ASCIICOM5_LADDER(void)");
                fp.WriteLine("{");

                fp.WriteLine("}");
            }

            // The file is closed only on this path. Closing is what flushes the buffered text to
            // disk.
            fp.Close();

            // The result is the byte form of SimulationErrorType.NONE. A caller that checks the
            // result compares against that numeric value.
            return Convert.ToByte(SimulationErrorType.NONE);

         
        }
     }
}
