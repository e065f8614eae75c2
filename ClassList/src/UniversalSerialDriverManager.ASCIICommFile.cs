using System;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;

namespace ClassList
{
    public partial class UniversalSerialDriverManager
    {
        /// <summary>
        /// Writes ASCIIComm.c, the C source the controller firmware uses for ASCII serial traffic
        /// on up to three ports, into HIO\Object\&lt;product folder&gt; under the current working
        /// directory. IEC ladder projects are handed to other generators. Returns
        /// SimulationErrorType.NONE on every path that reaches the end; file or lookup failures
        /// surface as exceptions, not as a return code.
        /// </summary>
        public byte CreateASCIICommunicationFile_New(int pProductID)
        {
            // The IEC test reads a process-wide flag, and the 992 test reads
            // CommonConstants.ProductIdentifier rather than pProductID, so the choice of generator
            // follows global state. Whichever IEC generator runs, its return value is handed
            // straight back and none of the code below executes.
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                // Product 992 gets a generator of its own under IEC ladder; every other IEC
                // product uses the common IEC generator.
                if (992 == CommonConstants.ProductIdentifier)
                    return CreateASCIICommunicationFile_NewIEC_COM4SerialPort(pProductID);
                else
                    return CreateASCIICommunicationFile_NewIEC(pProductID);
            }
            else
            {
                // The three in-use flags are overwritten by fresh IsASCIIDriverPresentOnPort calls
                // before each port's section. Their false start value therefore matters only for
                // the early product check, which skips the lookup for some products.
                bool bCom1InUse = false;
                bool bCom2InUse = false;
                bool bCom3InUse = false;
                // Each port starts with a freshly constructed settings object. If no entry for
                // that port number is found in the configuration lists, the fields read later come
                // from this object's defaults and never from another port's entry.
                CommonConstants.UniversalSerialDriver universalSerialDriverCommPort1 = new CommonConstants.UniversalSerialDriver();
                CommonConstants.UniversalSerialDriver universalSerialDriverCommPort2 = new CommonConstants.UniversalSerialDriver();
                CommonConstants.UniversalSerialDriver universalSerialDriverCommPort3 = new CommonConstants.UniversalSerialDriver();
                // Recbyte and Transbyte have sixteen slots, but only the first eight are filled
                // and only indexes 0 to 7 are ever read, because every index comes from an address
                // modulo 8.
                int[] Recbyte = new int[16];
                int[] Transbyte = new int[16];
                // nRec0 and nRec1 carry the response-timeout enable flags of COM1 and COM2; COM3
                // uses the scratch q for the same role, because other names are free by then.
                int nRec0 = 0, nRec1 = 0;
                // Recbyte[n] is the single-bit mask for bit n of a byte, used to test one coil.
                // For example, coil address 13 is byte 13/8 = 1 and mask Recbyte[13%8] =
                // Recbyte[5] = 0x20.
                Recbyte[0] = 0x0001; Recbyte[1] = 0x0002; Recbyte[2] = 0x0004; Recbyte[3] = 0x0008;
                // The masks go into the C text as decimal numbers, so coil 13 produces the test
                // (InternalCoil[1])&(32) rather than a hex literal. The generated C accepts either
                // form, so the output stays readable only as long as the decimal form is kept.
                Recbyte[4] = 0x0010; Recbyte[5] = 0x0020; Recbyte[6] = 0x0040; Recbyte[7] = 0x0080;

                // Transbyte[n] is the inverse of Recbyte[n] within one byte, so ANDing with it
                // clears exactly that coil bit. For example, Transbyte[5] = 0xDF clears bit 5 and
                // keeps the other seven.
                Transbyte[0] = 0x00FE; Transbyte[1] = 0x00FD; Transbyte[2] = 0x00FB; Transbyte[3] = 0x00F7;
                // Transbyte values are also written in decimal, so clearing coil 13 emits & (223).
                // Both tables are read only with an index of address % 8, which keeps every lookup
                // between 0 and 7 whatever the configured address.
                Transbyte[4] = 0x00EF; Transbyte[5] = 0x00DF; Transbyte[6] = 0x00BF; Transbyte[7] = 0x007F;
                // These short integers are scratch slots reused for unrelated settings from one
                // block to the next. Read each value right where it is assigned and never carry it
                // across a block.
                int i1, j, l, m, v1, v2, q, r, s1, t1, u, v, w, x, y, z, aa, ab, ac;
                // ProductName is assigned on both branches, so its empty start value never reaches
                // the output path.
                string ProductName = "";
                // Flexi panels keep their objects under a folder name rather than under the
                // product name, so the output path depends on this choice.
                if (CommonConstants.IsProductFlexiPanels(pProductID))
                    ProductName = CommonConstants.GetFolderName(pProductID);
                else
                    ProductName = CommonConstants.GetProductName(pProductID);

                // The path is built from the process working directory, so the file lands
                // somewhere else if the working directory has been changed before this call.
                string Dir = System.IO.Directory.GetCurrentDirectory();
                // Dir has no trailing separator, which is why the file name is appended with its
                // own backslash. File.CreateText does not create folders, so a missing
                // HIO\Object\<product> folder raises DirectoryNotFoundException before any text is
                // written.
                Dir = Dir + "\\HIO\\Object\\" + ProductName;
                // File.CreateText overwrites any existing ASCIIComm.c. The writer is closed only
                // at the very end, so an exception part-way through leaves a truncated file and an
                // open handle.
                StreamWriter strmWriter = File.CreateText(Dir + "\\ASCIIComm.c");
                // Everything from here to ASCIICommunication_Call is emitted as file-scope
                // declarations. The names must match the symbols defined in the firmware's own
                // sources, or the firmware link fails.
                strmWriter.WriteLine("extern unsigned char AllowTransmit1,AllowTransmit2,AllowTransmit3;");
                // Data_Reg_Arry is indexed as bytes throughout the generated code, two bytes per
                // 16-bit register, and InternalCoil as bytes that each hold eight coils. These two
                // are the only memory areas that the generated statements read or write.
                strmWriter.WriteLine("extern unsigned char *Data_Reg_Arry;");
                strmWriter.WriteLine("extern unsigned char *InternalCoil;");
                strmWriter.WriteLine("extern unsigned char *Sys_Reg_Arry;");
                strmWriter.WriteLine("extern unsigned char *InputCoil;");
                strmWriter.WriteLine("extern unsigned char *OutputCoil;");
                strmWriter.WriteLine("extern unsigned char *Config_MW_Register;");
                strmWriter.WriteLine("extern unsigned char *TimerRegister;");
                strmWriter.WriteLine("extern unsigned char *CounterRegister;");
                strmWriter.WriteLine("extern unsigned char *SystemCoil;");
                strmWriter.WriteLine("extern unsigned char *CounterCoil;");
                strmWriter.WriteLine("extern unsigned char *TimerCoil;");
                strmWriter.WriteLine("extern unsigned char *IndexRegister;");
                // The transmit-enable bits and their previous values are defined here rather than
                // declared extern. The generated Tx routines compare the two to find a rising edge
                // of the start bit.
                strmWriter.WriteLine("unsigned char TransmitEnableBit1,PrevTransmitEnableBit1;");
                strmWriter.WriteLine("unsigned char TransmitEnableBit2,PrevTransmitEnableBit2;");
                strmWriter.WriteLine("unsigned char TransmitEnableBit3,PrevTransmitEnableBit3;");
                // TempPtr1 and SpShPtr1 are the only pointer pair defined in this file, and every
                // port's index-register reads share them.
                strmWriter.WriteLine("unsigned short *TempPtr1,*SpShPtr1;");
                // These per-port variables are declared extern and assigned in
                // ASCIICommunication_Call. TxStartAddN and RxStartAddN receive byte offsets into
                // Data_Reg_Arry, TxNoBytesN and RxNoBytesN receive byte counts, and TxOutputBitN,
                // RxOutputBitN and RxEnableBitN receive coil numbers taken straight from the
                // configuration.
                strmWriter.WriteLine("extern unsigned short TxOutputBit1,RxOutputBit1,RxEnableBit1,TxNoBytesType1,TxNoBytes1,RxNoBytesType1,RxNoBytes1,TxStartAddType1,TxStartAdd1,RxStartAddType1,RxStartAdd1;");
                strmWriter.WriteLine("extern unsigned short TxOutputBit2,RxOutputBit2,RxEnableBit2,TxNoBytesType2,TxNoBytes2,RxNoBytesType2,RxNoBytes2,TxStartAddType2,TxStartAdd2,RxStartAddType2,RxStartAdd2;");
                strmWriter.WriteLine("extern unsigned short TxOutputBit3,RxOutputBit3,RxEnableBit3,TxNoBytesType3,TxNoBytes3,RxNoBytesType3,RxNoBytes3,TxStartAddType3,TxStartAdd3,RxStartAddType3,RxStartAdd3;");
                // The prototypes let ASCIICommunication_Call call the Tx routines before their
                // definitions further down. Those definitions and the ladder hooks are written
                // only for ports in use, and ASCIICommunication_Call calls only those same ports,
                // so every call it makes has a body in this file.
                strmWriter.WriteLine("void ASCIICommunication_Call(void);");
                strmWriter.WriteLine("void ASCIITxCommPort1(void);");
                strmWriter.WriteLine("void ASCIITxCommPort2(void);");
                strmWriter.WriteLine("void ASCIITxCommPort3(void);");
                strmWriter.WriteLine("void EXEC_ASCIICOM1_LADDER(void);");
                strmWriter.WriteLine("void EXEC_ASCIICOM2_LADDER(void);");
                strmWriter.WriteLine("void EXEC_ASCIICOM3_LADDER(void);");
                strmWriter.WriteLine("extern void write_serial_byte1(const unsigned char b);");
                strmWriter.WriteLine("extern void write_serial_byte2(const unsigned char b);");
                // The generated Tx routines hand their first outgoing byte, either a data byte or
                // the first STX byte, to ASCII_Transmit1_760 or ASCII_Transmit2_760, right after
                // calling SetDirectionPortN where they send at once.
                strmWriter.WriteLine("extern void ASCII_Transmit1_760(unsigned char );");
                strmWriter.WriteLine("extern void ASCII_Transmit2_760(unsigned char );");
                strmWriter.WriteLine("extern void SetDirectionPort1(void);");
                strmWriter.WriteLine("extern void SetDirectionPort2(void);");
                strmWriter.WriteLine("extern void SetDirectionPort3(void);");
                // The TXD_ counts and CRC fields for each port are assigned in
                // ASCIICommunication_Call. The Tx routines test TXD_NoOfSTXBytesN to choose
                // between sending the first STX byte and the first data byte, so this count steers
                // the very first byte of each send.
                strmWriter.WriteLine("extern unsigned short TXD_NoOfSTXBytes1,TXD_NoOfETXBytes1,TXD_CRCSelection1,TXD_NoOfCRCBytes1,Value_Slient_STX_Time1,Value_Slient_ETX_Time1;");
                strmWriter.WriteLine("extern unsigned short TXD_NoOfSTXBytes2,TXD_NoOfETXBytes2,TXD_CRCSelection2,TXD_NoOfCRCBytes2,Value_Slient_STX_Time2,Value_Slient_ETX_Time2;");
                strmWriter.WriteLine("extern unsigned short TXD_NoOfSTXBytes3,TXD_NoOfETXBytes3,TXD_CRCSelection3,TXD_NoOfCRCBytes3,Value_Slient_STX_Time3,Value_Slient_ETX_Time3;");
                // Of these, the method assigns Slient_STX_TimeN, Slient_ETX_TimeN,
                // Checksum_Error_BitN and the transmit CRC fields. Slient_STX_TimeN receives the
                // silent-interval enable flag, and the Tx routines take the ComNDelay path
                // whenever that flag is non-zero.
                strmWriter.WriteLine("extern unsigned short Signature1,TXD_STX_F1,TXD_ETX_F1,RXD_ETX_F1,TXD_Checksum_method1,RXD_Checksum_method1,Slient_STX_Time1,Slient_ETX_Time1,Checksum_Error_Bit1,STX_TXD_BIT1,TXD_COMTD_BIT1;");
                strmWriter.WriteLine("extern unsigned short Signature2,TXD_STX_F2,RXD_STX_F2,TXD_ETX_F2,RXD_ETX_F2,TXD_Checksum_method2,RXD_Checksum_method2,Slient_STX_Time2,Slient_ETX_Time2,Checksum_Error_Bit2,STX_TXD_BIT2,TXD_COMTD_BIT2;");
                strmWriter.WriteLine("extern unsigned short Signature3,TXD_STX_F3,RXD_STX_F3,TXD_ETX_F3,RXD_ETX_F3,TXD_Checksum_method3,RXD_Checksum_method3,Slient_STX_Time3,Slient_ETX_Time3,Checksum_Error_Bit3,STX_TXD_BIT3,TXD_COMTD_BIT3;");
                // Receive-side flags such as RXD_After_breakN, RXD_No_BytesN and RXD_COMTD_BITN
                // are written only when their option is enabled, and then always as 1, so a
                // disabled option leaves them at whatever the firmware already holds.
                // ASA_Byte_RXDN is written on every call.
                strmWriter.WriteLine("extern unsigned short ASA_Byte_RXD1,RXD_STX_F1,RXD_ON_bit1,RXD_After_break1,Value_RXD_After_break1,RXD_No_Bytes1,RXD_ETX_F1,RXD_COMTD_BIT1,Value_RXD_COMPT1,RXD_CRCSelection1,RXD_NoOfCRCBytes1,RXD_NoOfSTXBytes1,RXD_NoOfETXBytes1;");
                strmWriter.WriteLine("extern unsigned short ASA_Byte_RXD2,RXD_STX_F2,RXD_ON_bit2,RXD_After_break2,Value_RXD_After_break2,RXD_No_Bytes2,RXD_ETX_F2,RXD_COMTD_BIT2,RXD_CRCSelection2,RXD_NoOfCRCBytes2,RXD_NoOfSTXBytes2,RXD_NoOfETXBytes2;");
                strmWriter.WriteLine("extern unsigned short ASA_Byte_RXD3,RXD_STX_F3,RXD_ON_bit3,RXD_After_break3,Value_RXD_After_break3,RXD_No_Bytes3,RXD_ETX_F3,RXD_COMTD_BIT3,RXD_CRCSelection3,RXD_NoOfCRCBytes3,RXD_NoOfSTXBytes3,RXD_NoOfETXBytes3;");
                // Response_TimeN, Response_BitN, Interframe_DelayN and Retry_CountN get the 0-or-1
                // enable flags. The Value_ partners, and TimeOutN for the response timeout, get
                // the configured values, and only when the matching flag is 1.
                strmWriter.WriteLine("extern unsigned short Response_Time1,Value_Response_Time1,Response_Bit1,Value_Response_Bit1,Interframe_Delay1,Value_Interframe_Delay1,Retry_Count1,Value_Retry_Count1;");
                // The trailing "\r\n" and the doubled semicolon only add a blank line and an empty
                // statement to the C output; the declaration is unchanged.
                strmWriter.WriteLine("extern unsigned short Response_Time2,Value_Response_Time2,Response_Bit2,Value_Response_Bit2,Interframe_Delay2,Value_Interframe_Delay2,Retry_Count2,Value_Retry_Count2;\r\n"); ;
                strmWriter.WriteLine("extern unsigned short Response_Time3,Value_Response_Time3,Response_Bit3,Value_Response_Bit3,Interframe_Delay3,Value_Interframe_Delay3,Retry_Count3,Value_Retry_Count3;\r\n"); ;
                // Each framing array holds five bytes, which is why exactly five frame bytes are
                // written whenever framing is enabled, whatever byte count was configured.
                strmWriter.WriteLine("extern unsigned char TXD_STX_ARRAY1[5],TXD_ETX_ARRAY1[5],RXD_STX_ARRAY1[5],RXD_ETX_ARRAY1[5];");
                strmWriter.WriteLine("extern unsigned char TXD_STX_ARRAY2[5],TXD_ETX_ARRAY2[5],RXD_STX_ARRAY2[5],RXD_ETX_ARRAY2[5];\r\n");
                strmWriter.WriteLine("extern unsigned char TXD_STX_ARRAY3[5],TXD_ETX_ARRAY3[5],RXD_STX_ARRAY3[5],RXD_ETX_ARRAY3[5];\r\n");
                strmWriter.WriteLine("extern unsigned short Toggle_STX_ETX;");
                // ComNDelay is set to 1, and ComNTimespan loaded, by the Tx routine of port N only
                // when that port's silent interval is enabled; no statement in the generated file
                // sets them back.
                strmWriter.WriteLine("extern unsigned char Com1Delay; //if you want to use delay in driver make this flag = 1;");
                strmWriter.WriteLine("extern unsigned char Com2Delay; //if you want to use delay in driver make this flag = 1;");
                strmWriter.WriteLine("extern unsigned char Com3Delay; //if you want to use delay in driver make this flag = 1;");
                strmWriter.WriteLine("extern unsigned char EXEC_PLC_ASCII1,EXEC_PLC_ASCII2,EXEC_PLC_ASCII3;");
                strmWriter.WriteLine("extern unsigned short Com1Timespan; // com1 driver delay time = 255 * 100 usec");
                strmWriter.WriteLine("extern unsigned short Com2Timespan; // com2 driver delay time = 255 * 100 usec");
                strmWriter.WriteLine("extern unsigned short Com3Timespan; // com2 driver delay time = 255 * 100 usec");
                // DrvNDel1S is loaded from TimeOutN, and DrvNTimeout is cleared to 0, at the start
                // of every immediate send, on both the STX path and the data-byte path.
                strmWriter.WriteLine("extern unsigned short Del1S,Drv1Del1S,Drv2Del1S,TimeOut1,Drv1Timeout,Drv2Timeout,TimeOut2;");
                strmWriter.WriteLine("extern unsigned short Drv3Del1S,Drv3Timeout,TimeOut3;");
                // ByteFormatN receives the port's _btRxEnableBit, the same field that decides, at
                // generation time, whether the Tx routine sends the odd byte of the first register
                // before the even one.
                strmWriter.WriteLine("extern unsigned char ByteFormat1;");
                strmWriter.WriteLine("extern unsigned char ByteFormat2;");
                strmWriter.WriteLine("extern unsigned char ByteFormat3;");
                strmWriter.WriteLine("extern unsigned char HiLow;");
                // Retry_FlagN is cleared in ASCIICommunication_Call immediately before each
                // ASCIITxCommPortN call, and each Tx routine reloads RetryCountN from
                // Value_Retry_CountN only while the flag is 0.
                strmWriter.WriteLine("extern unsigned char Retry_Flag1,Retry_Flag2,Retry_Flag3;");
                // HiLow1..3 are defined here, while HiLow is only declared extern, so both must
                // exist in the firmware.
                strmWriter.WriteLine("unsigned char HiLow1,HiLow2,HiLow3;");
                strmWriter.WriteLine("extern unsigned char RetryCount1,RetryCount2,RetryCount3;");
                // ST_TX_Bit_Enable_N and TX_Complt_Bit_Enable_N are assigned on every call of
                // ASCIICommunication_Call from the port's enable settings.
                strmWriter.WriteLine("extern unsigned char ST_TX_Bit_Enable_1,TX_Complt_Bit_Enable_1;");
                strmWriter.WriteLine("extern unsigned char ST_TX_Bit_Enable_2,TX_Complt_Bit_Enable_2;");
                strmWriter.WriteLine("extern unsigned char ST_TX_Bit_Enable_3,TX_Complt_Bit_Enable_3;");

                // Opens the body of ASCIICommunication_Call. Local C variable declarations have to
                // come first, so the Temp and Val declarations that follow must be written before
                // any statement.
                strmWriter.WriteLine("void ASCIICommunication_Call(void)");
                // The closing brace of this function is written only after all three ports'
                // settings and their Tx calls. Every statement emitted until then therefore runs
                // each time ASCIICommunication_Call runs, so register-sourced settings are re-read
                // on each call.
                strmWriter.WriteLine("{");
                // For this group of products the body declares only Temp here, and Val is declared
                // further down, once per port, only when a port really uses the ASCII driver. Keep
                // this list in step with the three lists that follow, or Val ends up undeclared or
                // declared twice.
                if ((CommonConstants.ProductDataInfo.iProductID == 1215)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1216)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1218)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1236)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1219)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1220)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1217)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1909)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1221)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1910)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1222)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1223)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1224)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1225)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1226)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1227)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1301)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1302)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1623)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1624)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1228)//FPXH-C16
                    || (CommonConstants.ProductDataInfo.iProductID == 1235)//FPXH-C16                    
                    || (CommonConstants.ProductDataInfo.iProductID == 1229)
                    || (CommonConstants.ProductDataInfo.iProductID == 1303)
                    || (CommonConstants.ProductDataInfo.iProductID == 1261)
                    || (CommonConstants.ProductDataInfo.iProductID == 1262)
                    || (CommonConstants.ProductDataInfo.iProductID == 1263)
                    || (CommonConstants.ProductDataInfo.iProductID == 1264)
                    || (CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)))
                {
                    // Temp is the scratch byte used to rebuild 16-bit register values in the
                    // generated code.
                    strmWriter.WriteLine("\tunsigned int Temp;");
                }
                else if ((1259 == CommonConstants.ProductIdentifier) ||
                   (CommonConstants.ProductIdentifier == 1265) ||
                    (CommonConstants.ProductIdentifier == 1260))
                {
                }
                else
                {
                    // For FL005 base and GWY_K22 products, Temp starts out holding the numeric
                    // value of IOTableDeviceType.INTERNAL_RELAY, as written in this C#.
                    if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductGWY_K22(CommonConstants.ProductDataInfo.iProductID))
                    {
                        strmWriter.WriteLine("\tunsigned int Temp;");
                        // Casting the enum to int puts its number, not its name, into the C text,
                        // so the C side needs no definition of IOTableDeviceType.
                        strmWriter.WriteLine("\tTemp=" + (int)IOTableDeviceType.INTERNAL_RELAY + ";");
                    }
                    else
                        strmWriter.WriteLine("\tunsigned int Temp;");
                    // For these products Val is declared only if at least one port uses the ASCII
                    // driver; every other product always gets Val.
                    if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) ||
                        (CommonConstants.ProductDataInfo.iProductID == 2003) ||
                        CommonConstants.IsProductSupportedFP3020series(pProductID) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1171) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1172) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1174) ||
                        CommonConstants.IsProductGWY_K22(CommonConstants.ProductDataInfo.iProductID) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1173) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1176) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1175) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1581) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1582) ||
                        (CommonConstants.ProductDataInfo.iProductID == 1583))
                    {
                        // Port numbers are passed as bytes 1, 2 and 3 to match the port keys held
                        // in _serialDriverMgrPortList.
                        bCom1InUse = IsASCIIDriverPresentOnPort(System.Convert.ToByte(1));
                        // For this product group the early lookups only decide whether Val is
                        // declared here. The flags are looked up again before each port's section,
                        // and both lookups read the same lists, so the declaration and the later
                        // uses of Val agree.
                        bCom2InUse = IsASCIIDriverPresentOnPort(System.Convert.ToByte(2));
                        bCom3InUse = IsASCIIDriverPresentOnPort(System.Convert.ToByte(3));
                        if (bCom1InUse || bCom2InUse || bCom3InUse)
                        {
                            // One declaration covers all three ports, because Val is a local of
                            // ASCIICommunication_Call shared by every port's statements.
                            strmWriter.WriteLine("\tunsigned short Val;");
                        }
                    }
                    else
                        strmWriter.WriteLine("\tunsigned short Val;");
                }

                    // The indentation from here down is one level off: this code runs for every
                    // non-IEC product, whatever branch was taken above, including 1259, 1260 and
                    // 1265.
                    bCom1InUse = IsASCIIDriverPresentOnPort(System.Convert.ToByte(1));
                    // bVariableTypeFlag records that Val has already been declared inside the
                    // body, so the COM2 and COM3 checks do not declare it a second time.
                    bool bVariableTypeFlag = false;
                    // The product list here has to match the list at the top of the body: for
                    // those products this is where Val gets declared when COM1 is in use.
                    if (bCom1InUse && ((CommonConstants.ProductDataInfo.iProductID == 1215)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1216)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1218)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1236)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1219)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1220)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1217)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1909)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1910)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1221)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1222)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1223)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1224)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1225)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1226)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1227)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1301)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1302)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1303)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1623)//FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1624) //FPXH
                    || (CommonConstants.ProductDataInfo.iProductID == 1228)//FPXH-C16
                    || (CommonConstants.ProductDataInfo.iProductID == 1235)//FPXH-C16
                    || (CommonConstants.ProductDataInfo.iProductID == 1229)
                    || (CommonConstants.ProductDataInfo.iProductID == 1261)
                    || (CommonConstants.ProductDataInfo.iProductID == 1262)
                    || (CommonConstants.ProductDataInfo.iProductID == 1263)
                    || (CommonConstants.ProductDataInfo.iProductID == 1264)
                    || (CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))))
                    {
                        // For the product group listed at the top of the body, this is the first
                        // place Val is declared. Only the Temp declaration precedes it, so it
                        // still comes before any statement of the function.
                        strmWriter.WriteLine("\tunsigned short Val;");
                        bVariableTypeFlag = true;
                    }
                    
                    // These section markers end up as C comments in the generated file and have no
                    // effect at run time.
                    strmWriter.WriteLine("\t//----------------For COM1----------------------\r\n");
                    // These two COM1 markers are written even when COM1 is unused. They are C
                    // comments, not statements, so they do not affect where a later Val
                    // declaration may appear.
                    strmWriter.WriteLine("\t//----------------Variable INT----------------------\r\n");
                    // Everything in this block becomes statements of ASCIICommunication_Call. The
                    // settings are therefore reassigned on every call, and settings sourced from
                    // registers follow those registers' current contents.
                    if (bCom1InUse)
                    {
                        // Picks the first configuration whose port number is 1. If none matches,
                        // the freshly built default object stays in place, and its default fields
                        // are written out as the settings.
                        for (j = 0; j < _serialDriverMgrPortList.Count; j++)
                        {
                            // The match relies on _serialDriverMgrPortList and
                            // _serialDriverMgrList being parallel: entry j of the first names the
                            // port of entry j of the second. The loop stops at the first entry for
                            // port 1, so any later entry for the same port is ignored.
                            if (System.Convert.ToInt32(_serialDriverMgrPortList[j]) == 1)
                            {
                                universalSerialDriverCommPort1 = _serialDriverMgrList[j];
                                break;
                            }
                        }

                        // Each enable flag is 0 or 1. The matching C flag is always written, while
                        // the value blocks that follow are emitted only when the flag is exactly
                        // 1.
                        nRec0 = System.Convert.ToInt32(universalSerialDriverCommPort1._btSettRespToutMSecEnable);
                        // v1, x and aa hold the response-bit, interframe-delay and retry-count
                        // enables for COM1. x and aa are reused further down for unrelated values,
                        // so the tests that read them as enables must stay above those
                        // reassignments.
                        v1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btSettRespToutBitEnable);
                        x = System.Convert.ToInt32(universalSerialDriverCommPort1._btSettIRDelayEnable);
                        aa = System.Convert.ToInt32(universalSerialDriverCommPort1._btSettRetryCountEnable);

                        // ByteFormat1 takes _btRxEnableBit. The same field later decides which
                        // byte of a register word is sent first.
                        strmWriter.WriteLine("\tByteFormat1=" + universalSerialDriverCommPort1._btRxEnableBit + ";");
                        // Response_Time1 receives the enable flag, not a time. The time itself
                        // goes to TimeOut1 below, and only when the flag is 1.
                        strmWriter.WriteLine("\tResponse_Time1=" + nRec0 + ";");
                        strmWriter.WriteLine("\tResponse_Bit1=" + v1 + ";");
                        strmWriter.WriteLine("\tInterframe_Delay1=" + x + ";");
                        strmWriter.WriteLine("\tRetry_Count1=" + aa + ";\r\n");
                        strmWriter.WriteLine("\t////----------------Parameter for Settings----------------------\r\n");
                        // Every settings value has three sources: a 16-bit data register, a
                        // constant stored in the address field, or an index register pointing at
                        // the data register to use. Any other type code writes no assignment, and
                        // the firmware variable keeps its previous value.
                        if (nRec0 == 1)
                        {
                            // Each setting compares its type byte with DataRegisterGroup values
                            // cast to Byte. Only the 16-bit data register, constant and index
                            // register codes are recognised, and the enable flag alone decides
                            // whether any block is emitted.
                            if (universalSerialDriverCommPort1._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                // Data registers are stored low byte first, two bytes per
                                // register. Register 100 is bytes 200 (low) and 201 (high), and
                                // the word is (byte201<<8)|byte200.
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usSettRespToutMSecAddress + ")*2)+1]);");
                                // Worked example for register 100 holding 500: byte 201 is 0x01
                                // and byte 200 is 0xF4. Val = (0x01<<8)&0xFF00 = 0x0100, and OR
                                // 0xF4 gives 0x01F4, which is 500. Each mask limits its part to
                                // its own byte of the result.
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usSettRespToutMSecAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                // A timeout read from a data register is divided by 10, for
                                // example 500 becomes 50, whereas the constant and index-register
                                // forms are used as they are. This converts milliseconds to the
                                // firmware tick only on this one path.
                                strmWriter.WriteLine("\t\tTimeOut1=Val/10;\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                // For the constant source, the address field holds the value
                                // itself, not an address.
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort1._usSettRespToutMSecAddress + ";");
                                strmWriter.WriteLine("\t\tTimeOut1=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                // Index register: the word at the configured register gives the
                                // number of a second register, and that register holds the value.
                                // TempPtr1 is a byte offset of address*2, and *TempPtr1*2 is the
                                // second register's byte offset. The read goes through an unsigned
                                // short pointer, so it uses the target's native byte order and
                                // alignment.
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort1._usSettRespToutMSecAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tTimeOut1=Val;\r\n");
                            }
                            // Clamps the response timeout to at least 80 ticks after any source.
                            // The clamp also raises a timeout of 0 to 80.
                            strmWriter.WriteLine("\t\tif(TimeOut1<80)");
                            strmWriter.WriteLine("\t\tTimeOut1 = 80;");
                        }
                        // The response bit cannot come from a register, so its coil number is
                        // fixed in the generated text and changes only when the file is generated
                        // again.
                        if (v1 == 1)
                        {
                            // The response bit is stored as a coil number, not read from a
                            // register.
                            strmWriter.WriteLine("\tValue_Response_Bit1=(unsigned short)" + universalSerialDriverCommPort1._usSettRespToutBitAddress + ";");
                        }
                        if (x == 1)
                        {
                            // The interframe delay takes the same three sources as the timeout,
                            // but its value is neither divided nor clamped, so a register holding
                            // 500 gives Value_Interframe_Delay1 = 500.
                            if (universalSerialDriverCommPort1._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usSettIRDelayAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usSettIRDelayAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay1=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort1._usSettIRDelayAddress + ";");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay1=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort1._usSettIRDelayAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay1=Val;\r\n");
                            }

                        }
                        if (aa == 1)
                        {
                            // Retry count follows the same three-source pattern with no floor. A
                            // register holding 0 gives Value_Retry_Count1 = 0, which the Tx
                            // routine then copies into RetryCount1 on a rising edge.
                            if (universalSerialDriverCommPort1._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                // The extra "\r\n" here only inserts a blank line between the two
                                // byte reads; the emitted C statements are the same as in the
                                // other data-register reads.
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usSettRetryCountAddress + ")*2)+1]);\r\n");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usSettRetryCountAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\t\tValue_Retry_Count1=Val;\r\n");

                            }
                            else if (universalSerialDriverCommPort1._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort1._usSettRetryCountAddress + ";");
                                strmWriter.WriteLine("\t\tValue_Retry_Count1=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort1._usSettRetryCountAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tValue_Retry_Count1=Val;\r\n");
                            }
                        }
                        // Transmit buffer start. A direct register becomes a byte offset
                        // (register*2); an index register is read at run time and then doubled.
                        // Constant is not handled here, so TxStartAdd1 keeps its earlier value.
                        strmWriter.WriteLine("\t//----------------TXD Settings for COM1----------------------\r\n");
                        // Worked example: register 100 as the start gives TxStartAdd1 = 200, the
                        // byte offset of that register's low byte, which is the index the Tx
                        // routine passes to Data_Reg_Arry.
                        if (universalSerialDriverCommPort1._btStartAddrType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\tTxStartAdd1=(unsigned short)(((" + universalSerialDriverCommPort1._usStartAddress + ")*2));");
                        }
                        else if (universalSerialDriverCommPort1._btStartAddrType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            // This index-register path reads the pointer register byte by byte,
                            // low byte first, rather than through TempPtr1. If register 50 holds
                            // 300, TxStartAdd1 becomes 600, the byte offset of register 300.
                            strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usStartAddress + ")*2)+1]);");
                            strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usStartAddress + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\tTxStartAdd1=(unsigned short)(((Val)*2));");
                        }


                        // TxNoBytes1 is the number of bytes to send. When it is 0, the generated
                        // Tx routine skips starting the transmission.
                        if (universalSerialDriverCommPort1._btNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            // A register source takes the count from the register's current
                            // content on each call, so a 12 there sets TxNoBytes1 to 12 and the
                            // count can change between calls.
                            strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usNoOfBytesAddress + ")*2)+1]);");
                            strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usNoOfBytesAddress + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\tTxNoBytes1=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort1._btNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                        {
                            // For a constant, the number stored in the address field is the byte
                            // count itself, so 8 emits TxNoBytes1=8 on every call.
                            strmWriter.WriteLine("\tVal=(unsigned short)" + universalSerialDriverCommPort1._usNoOfBytesAddress + ";");
                            strmWriter.WriteLine("\tTxNoBytes1=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort1._btNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort1._usNoOfBytesAddress * 2) + ");");
                            strmWriter.WriteLine("\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                            strmWriter.WriteLine("\tVal=*SpShPtr1;");
                            strmWriter.WriteLine("\tTxNoBytes1=Val;\r\n");
                        }
                        // r holds the transmission signature and is reused below to decide whether
                        // the STX and ETX arrays are written, so it must not be overwritten before
                        // then.
                        r = System.Convert.ToInt32(universalSerialDriverCommPort1._btTransSignature);

                        // COM1 writes its transmit STX and ETX counts only here. With any other
                        // signature, TXD_NoOfSTXBytes1 and TXD_NoOfETXBytes1 keep whatever value
                        // the firmware already holds, whereas ports 2 and 3 also write their
                        // counts unconditionally later on.
                        if (r == (Byte)TransmissionSignature.STX_ETX_BASED_TRANSMISSION) // STX ETX 
                        {
                            strmWriter.WriteLine("\tTXD_NoOfSTXBytes1 =" + universalSerialDriverCommPort1._btNoOfBytesSTX + ";");
                            strmWriter.WriteLine("\tTXD_NoOfETXBytes1 =" + universalSerialDriverCommPort1._btNoOfBytesETX + ";\r\n");
                        }
                        // s1 is the transmit checksum enable, and t1 and u are the two type
                        // fields. Every checksum test must stay above the point where s1 and u are
                        // reassigned for the silent interval and the ETX settings.
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btChecksumTransEnable);
                        t1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btChecksumType1);
                        u = System.Convert.ToInt32(universalSerialDriverCommPort1._btChecksumType2);
                        // Maps the two checksum type fields onto the firmware's CRC selection
                        // codes: add+ is 2, add- is 3, add two's complement is 4, add one's
                        // complement is 1, and XOR is 0. Any other combination writes no selection
                        // and leaves the previous code in place.
                        if (s1 == System.Convert.ToByte(1)) //checksum 
                        {
                            if (t1 == 0 && u == 0) // add+
                                strmWriter.WriteLine("\tTXD_CRCSelection1=2;");
                            if (t1 == 0 && u == 1) // add-
                                strmWriter.WriteLine("\tTXD_CRCSelection1=3;");
                            if (t1 == 0 && u == 2)// add2's comp
                                strmWriter.WriteLine("\tTXD_CRCSelection1=4;");
                            if (t1 == 0 && u == 3)//add1's comp
                                strmWriter.WriteLine("\tTXD_CRCSelection1=1;");
                            if (t1 == 1 && u == 0)//Xor
                                strmWriter.WriteLine("\tTXD_CRCSelection1=0;");
                            // Checksum width follows only the first type field: 0 means one
                            // checksum byte, anything else means two, even when no selection code
                            // was written.
                            if (t1 == 0) //8Bit
                                strmWriter.WriteLine("\tTXD_NoOfCRCBytes1=1;\r\n");
                            else// 16 bit
                                strmWriter.WriteLine("\tTXD_NoOfCRCBytes1=2;\r\n");

                        }
                        else
                        {
                            // A checksum byte count of 0 is what switches checksum sending off in
                            // the firmware.
                            strmWriter.WriteLine("\tTXD_NoOfCRCBytes1=0;\r\n");
                        }

                        // u is reused here for the silent-interval register address, which ends
                        // its earlier checksum role.
                        u = System.Convert.ToInt32(universalSerialDriverCommPort1._usSilentIntervalSTX);
                        // Slient_STX_Time1 receives the enable flag, and the Tx routine takes the
                        // Com1Delay path when it is non-zero. The value load below is chosen by
                        // the type field alone, so it is emitted even when the flag is 0.
                        strmWriter.WriteLine("\tSlient_STX_Time1=" + System.Convert.ToInt32(universalSerialDriverCommPort1._btSilentIntervalSTXEnable) + ";");
                        if (universalSerialDriverCommPort1._btSilentIntervalSTXType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + u + ")*2)+1]);");
                            strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + u + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\t\tValue_Slient_STX_Time1=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort1._btSilentIntervalSTXType == (Byte)DataRegisterGroup.CONSTANT)
                        {
                            // For a constant, u is the interval itself, so 5 emits
                            // Value_Slient_STX_Time1=5, which the Tx routine later turns into
                            // Com1Timespan = 50.
                            strmWriter.WriteLine("\t\tVal=(unsigned short)" + u + ";");
                            strmWriter.WriteLine("\tValue_Slient_STX_Time1=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort1._btSilentIntervalSTXType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (u * 2) + ");");
                            strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                            strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                            strmWriter.WriteLine("\t\tValue_Slient_STX_Time1=Val;\r\n");
                        }
                        // ETX silent time is fixed off. q and s1 are forced to 0, so the block
                        // below runs only if DATA_REGISTER_BYTE_16_BIT_UNSIGNED equals 0, and then
                        // it reads register 0.
                        q = 0; 
                        s1 = 0;                       
                        strmWriter.WriteLine("\tSlient_ETX_Time1=" + (Byte)0 + ";");
                        if (s1 == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + q + ")*2)+1]);");
                            strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + q + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\t\tValue_Slient_ETX_Time1=Val;\r\n");
                        }
                        // m is fixed at 0, so this checksum-error line is never written; the real
                        // one comes from the receive settings further down.
                        m = 0;
                        if (m == 1)
                            strmWriter.WriteLine("\tChecksum_Error_Bit1 =(unsigned short)" + (Byte)0 + ";\r\n");
                        l = System.Convert.ToInt32(universalSerialDriverCommPort1._usStartTransAddr);
                        q = System.Convert.ToInt32(universalSerialDriverCommPort1._btStartTransEnable);
                        // The start coil is sampled into TransmitEnableBit1 just below whatever q
                        // holds, so within the generated code this flag does not gate the send.
                        strmWriter.WriteLine("\tST_TX_Bit_Enable_1=" + q + ";");
                        // Start-transmit coil: address/8 picks the InternalCoil byte and address%8
                        // picks the mask. Coil 13 tests InternalCoil[1] & 32. The C value is
                        // re-read on every call.
                        i1 = System.Convert.ToInt32(universalSerialDriverCommPort1._usStartTransAddr) / 8;
                        v2 = System.Convert.ToInt32(universalSerialDriverCommPort1._usStartTransAddr) % 8;
                        // TransmitEnableBit1 is rewritten on every call from the coil's current
                        // state, which gives ASCIITxCommPort1 a fresh sample to compare with
                        // PrevTransmitEnableBit1.
                        strmWriter.WriteLine("\tVal=(InternalCoil[" + i1 + "])&(" + Recbyte[v2] + ");");
                        strmWriter.WriteLine("\tif(Val)");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\t\tTransmitEnableBit1=1;");
                        strmWriter.WriteLine("\t}");
                        strmWriter.WriteLine("\telse");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\t\tTransmitEnableBit1=0;");
                        strmWriter.WriteLine("\t}");
                        // The transmit-complete coil number is written only when that output is
                        // enabled, but the Tx routine always clears the bit at _usTransComplAddr.
                        y = System.Convert.ToInt32(universalSerialDriverCommPort1._usTransComplAddr);
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btTransComplEnable);
                        strmWriter.WriteLine("\tTX_Complt_Bit_Enable_1=" + s1 + ";");
                        // TxOutputBit1 is set only when the complete output is enabled; with it
                        // disabled, the firmware's previous TxOutputBit1 stays in place.
                        if (s1 == 1)
                            strmWriter.WriteLine("\tTxOutputBit1 =(unsigned short)" + y + ";\r\n");
                        // z and w carry the transmit STX count and its enable. Here the count
                        // matters only as zero or non-zero, because the array writes below always
                        // fill all five slots.
                        z = System.Convert.ToInt32(universalSerialDriverCommPort1._btNoOfBytesSTX);
                        w = System.Convert.ToInt32(universalSerialDriverCommPort1._btNoOfBytesSTXEnable);
                        // Literal 1 has to equal TransmissionSignature.STX_ETX_BASED_TRANSMISSION
                        // as used earlier. The STX bytes are written only when framing is enabled
                        // and the count is non-zero.
                        if (r == 1) //STX ETX Base
                        {
                            // Each frame value is written as 0x followed by the digits returned
                            // from convert_From_DecToHex, so that helper has to return bare
                            // hexadecimal digits for the literal to be valid C.
                            if (w == 1 && z != 0)
                            {
                                // All five frame slots are written whatever the configured count;
                                // the firmware uses the first TXD_NoOfSTXBytes1 of them.
                                strmWriter.WriteLine("\tTXD_STX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usSTXFrame0) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usSTXFrame1) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usSTXFrame2) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usSTXFrame3) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usSTXFrame4) + ";");
                            }
                        }

                        // ab and x now hold the transmit ETX count and enable; the
                        // interframe-delay meaning of x was last used in the settings block above.
                        ab = System.Convert.ToInt32(universalSerialDriverCommPort1._btNoOfBytesETX);
                        x = System.Convert.ToInt32(universalSerialDriverCommPort1._btNoOfBytesETXEnable);
                        if (r == 1) //STX ETX Base
                        {

                            if (x == 1 && ab != 0)
                            {
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usETXFrame0) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usETXFrame1) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usETXFrame2) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usETXFrame3) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usETXFrame4) + ";");
                            }
                        }
                        strmWriter.WriteLine("\t//----------------RXD Settings  For COM1----------------------\r\n");
                        // Receive settings start here. The scratch variables are reassigned, so
                        // none of the transmit meanings carry over.
                        v = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecAsByteRecEnable);
                        // ASA_Byte_RXD1 is written on every call, unlike most of the other receive
                        // flags, which are written only when their option is on.
                        strmWriter.WriteLine("\tASA_Byte_RXD1=" + v + ";\r\n");
                        // q is the receive STX enable and s1 the receive STX count. s1 is
                        // reassigned for the after-break flag right after the STX array check, so
                        // that check must stay where it is.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecNoOfBytesSTXEnable);
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecNoOfBytesSTX);
                        // The receive STX count is always written, even when receive STX framing
                        // is disabled.
                        strmWriter.WriteLine("\tRXD_NoOfSTXBytes1=" + s1 + ";\r\n");
                        t1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecOnBitEnable);
                        if (t1 == 1)
                        {
                            // Inside this block the flag is 1, so RXD_ON_bit1 is always set to 1,
                            // and RxEnableBit1 gets the coil number as a constant fixed in the
                            // text.
                            strmWriter.WriteLine("\tRXD_ON_bit1=" + universalSerialDriverCommPort1._btRecOnBitEnable + ";\r\n");
                            strmWriter.WriteLine("\tRxEnableBit1=(unsigned short)" + universalSerialDriverCommPort1._usRecOnBitAddress + ";\r\n");
                        }
                        // Receive STX bytes need both the enable and a non-zero count. With either
                        // missing, RXD_STX_ARRAY1 keeps its earlier contents, although
                        // RXD_NoOfSTXBytes1 above is still written.
                        if (q == 1 && s1 != 0)
                        {
                            strmWriter.WriteLine("\tRXD_STX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecSTXFrame0) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecSTXFrame1) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecSTXFrame2) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecSTXFrame3) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecSTXFrame4) + ";");
                        }

                        // For the data-register and index-register sources, the after-break value
                        // is doubled; the constant source is not. The index-register branch also
                        // reads the register directly, just as the data-register branch does,
                        // rather than going through it as an index.
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecAfterBreakOfEnable);
                        if (s1 == 1)
                        {
                            strmWriter.WriteLine("\tRXD_After_break1=" + s1 + ";\r\n");
                            if (universalSerialDriverCommPort1._btRecAfterBreakOfType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecAfterBreakOfAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                // Worked example: a register holding 5 gives
                                // Value_RXD_After_break1 = 10 on this path and on the
                                // index-register path, while a constant 5 gives 5.
                                strmWriter.WriteLine("\tValue_RXD_After_break1=(unsigned short)(((Val)*2));\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btRecAfterBreakOfType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort1._usRecAfterBreakOfAddress + ";");
                                strmWriter.WriteLine("\t\tValue_RXD_After_break1=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btRecAfterBreakOfType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecAfterBreakOfAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tValue_RXD_After_break1=(unsigned short)(((Val)*2));\r\n");
                            }
                        }

                        // q is now the receive byte-count enable; its earlier meaning, the receive
                        // STX enable, was last used in the STX array check.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecNoOfByteEnable);
                        if (q == 1)
                        {
                            strmWriter.WriteLine("\tRXD_No_Bytes1=" + q + ";\r\n");
                            if (universalSerialDriverCommPort1._btRecNoOfByteType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecNoOfByteAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecNoOfByteAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                // Multiplying by 1 leaves the receive byte count as the plain
                                // register value, unlike the start addresses, which are doubled.
                                strmWriter.WriteLine("\tRxNoBytes1=(unsigned short)(((Val)*1));\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btRecNoOfByteType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                // A constant receive count of 16 emits RxNoBytes1=16, and no path
                                // for the receive count doubles its value.
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort1._usRecNoOfByteAddress + ";");
                                strmWriter.WriteLine("\t\tRxNoBytes1=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort1._btRecNoOfByteType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort1._usRecNoOfByteAddress * 2) + ");");
                                strmWriter.WriteLine("\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\tRxNoBytes1=Val;\r\n");
                            }
                        }
                        // RxStartAdd1 is always set from the address first. An index-register type
                        // then overwrites it with the value read at run time, and any other type
                        // keeps this default.
                        strmWriter.WriteLine("\tRxStartAdd1=(unsigned short)(((" + universalSerialDriverCommPort1._usRecStartAddress + ")*2));\r\n");
                        // For a data-register type, this repeats the default assignment just
                        // written, so the result is the same offset, for example 80 for register
                        // 40.
                        if (universalSerialDriverCommPort1._btRecStartAddrType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\tRxStartAdd1=(unsigned short)(((" + universalSerialDriverCommPort1._usRecStartAddress + ")*2));");
                        }
                        else if (universalSerialDriverCommPort1._btRecStartAddrType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            // As for the transmit start, the index path reads the pointer register
                            // low byte first and doubles it, so register 40 holding 120 overwrites
                            // the default with 240.
                            strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecStartAddress + ")*2)+1]);");
                            strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort1._usRecStartAddress + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\tRxStartAdd1=(unsigned short)(((Val)*2));");
                        }
                        // q and u now hold the receive ETX enable and count; u's transmit-side
                        // roles ended above.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecNoOfBytesETXEnable);
                        u = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecNoOfBytesETX);
                        // The receive ETX count is always written, and written a second time when
                        // ETX is enabled. The repeated assignment changes nothing.
                        strmWriter.WriteLine("\tRXD_NoOfETXBytes1=" + u + ";\r\n");
                        if (q == 1)
                        {
                            strmWriter.WriteLine("\tRXD_ETX_F1=" + q + ";");
                            strmWriter.WriteLine("\tRXD_NoOfETXBytes1=" + u + ";\r\n");
                        }
                        // Receive ETX bytes, like the receive STX bytes, are written only when the
                        // enable is 1 and the count is non-zero; otherwise RXD_ETX_ARRAY1 keeps
                        // its earlier contents.
                        if (q == 1 && u != 0)
                        {
                            strmWriter.WriteLine("\tRXD_ETX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecETXFrame0) + ";");
                            strmWriter.WriteLine("\tRXD_ETX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecETXFrame1) + ";");
                            strmWriter.WriteLine("\tRXD_ETX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecETXFrame2) + ";");
                            strmWriter.WriteLine("\tRXD_ETX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecETXFrame3) + ";");
                            strmWriter.WriteLine("\tRXD_ETX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort1._usRecETXFrame4) + ";");
                        }
                        // Receive checksum uses the same code mapping and width rule as transmit.
                        t1 = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecChecksumEnable);
                        u = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecChecksumType1);
                        aa = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecChecksumType2);
                        // When t1 is not 1, RXD_NoOfCRCBytes1=0 is emitted and RXD_CRCSelection1
                        // is left untouched. For example, types 0 and 1 select code 3 with one
                        // checksum byte.
                        if (t1 == 1) //checksum 
                        {
                            if (u == 0 && aa == 0) // add+
                                strmWriter.WriteLine("\tRXD_CRCSelection1=2;");
                            if (u == 0 && aa == 1) // add-
                                strmWriter.WriteLine("\tRXD_CRCSelection1=3;");
                            if (u == 0 && aa == 2)// add2's comp
                                strmWriter.WriteLine("\tRXD_CRCSelection1=4;");
                            if (u == 0 && aa == 3)//add1's comp
                                strmWriter.WriteLine("\tRXD_CRCSelection1=1;");
                            if (u == 1 && aa == 0)//Xor
                                strmWriter.WriteLine("\tRXD_CRCSelection1=0;");
                            if (u == 0) //8 Bit
                                strmWriter.WriteLine("\tRXD_NoOfCRCBytes1=1;\r\n");
                            else//16 Bit
                                strmWriter.WriteLine("\tRXD_NoOfCRCBytes1=2;\r\n");

                        }
                        else
                        {
                            strmWriter.WriteLine("\tRXD_NoOfCRCBytes1=0;\r\n");
                        }
                        // aa is reused once more, now for the receive-complete enable.
                        // RXD_COMTD_BIT1 and RxOutputBit1 are written together, and only when it
                        // is 1.
                        aa = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecComplEnable);
                        if (aa == 1)
                        {
                            strmWriter.WriteLine("\tRXD_COMTD_BIT1=" + aa + ";\r\n");
                            strmWriter.WriteLine("\tRxOutputBit1=(unsigned short)" + universalSerialDriverCommPort1._usRecComplAddress + ";\r\n");
                        }
                        // Only the receive side writes Checksum_Error_Bit1, as a coil number and
                        // only when enabled.
                        m = System.Convert.ToInt32(universalSerialDriverCommPort1._btRecCheksumErrBitEnable);
                        ab = System.Convert.ToInt32(universalSerialDriverCommPort1._usRecCheksumErrBitAddress);
                        if (m == 1)
                            strmWriter.WriteLine("\tChecksum_Error_Bit1 =(unsigned short)" + ab + ";\r\n");
                    }
                    
                    // COM2's in-use flag is refreshed here, after all of COM1 has been written. It
                    // gates COM2's Val declaration, settings block, Tx call and Tx routine.
                    bCom2InUse = IsASCIIDriverPresentOnPort(System.Convert.ToByte(2));

                    // Declares Val for COM2 only if COM1 did not already do so. The generated
                    // declaration then follows COM1 statements, which needs a C compiler that
                    // accepts declarations after statements.
                    if (!bVariableTypeFlag && bCom2InUse && (CommonConstants.ProductDataInfo.iProductID == 1215
                    || CommonConstants.ProductDataInfo.iProductID == 1216
                    || CommonConstants.ProductDataInfo.iProductID == 1218
                    || CommonConstants.ProductDataInfo.iProductID == 1236
                    || CommonConstants.ProductDataInfo.iProductID == 1219
                    || CommonConstants.ProductDataInfo.iProductID == 1220
                    || CommonConstants.ProductDataInfo.iProductID == 1217
                    || CommonConstants.ProductDataInfo.iProductID == 1909
                    || CommonConstants.ProductDataInfo.iProductID == 1910
                    || CommonConstants.ProductDataInfo.iProductID == 1221
                    || CommonConstants.ProductDataInfo.iProductID == 1222
                    || CommonConstants.ProductDataInfo.iProductID == 1223
                    || CommonConstants.ProductDataInfo.iProductID == 1224
                    || CommonConstants.ProductDataInfo.iProductID == 1225
                    || CommonConstants.ProductDataInfo.iProductID == 1226
                    || CommonConstants.ProductDataInfo.iProductID == 1227
                    || CommonConstants.ProductDataInfo.iProductID == 1301
                    || CommonConstants.ProductDataInfo.iProductID == 1302
                    || CommonConstants.ProductDataInfo.iProductID == 1623
                    || CommonConstants.ProductDataInfo.iProductID == 1624
                    || CommonConstants.ProductDataInfo.iProductID == 1228
                    || CommonConstants.ProductDataInfo.iProductID == 1235
                    || CommonConstants.ProductDataInfo.iProductID == 1229
                    || CommonConstants.ProductDataInfo.iProductID == 1303
                    || CommonConstants.ProductDataInfo.iProductID == 1261
                    || CommonConstants.ProductDataInfo.iProductID == 1262
                    || CommonConstants.ProductDataInfo.iProductID == 1263
                    || CommonConstants.ProductDataInfo.iProductID == 1264
                    || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)))
                    {
                        // This declaration is emitted only when COM1 is unused for a listed
                        // product, since a used COM1 sets bVariableTypeFlag. In that case the body
                        // so far holds only the Temp declaration and C comments.
                        strmWriter.WriteLine("\tunsigned short Val;");
                        bVariableTypeFlag = true;
                    }
                    // Unlike COM1's markers, the COM2 marker comments are written only when the
                    // port is in use.
                    if (bCom2InUse)
                    {
                        strmWriter.WriteLine("\t//----------------For COM2----------------------\r\n");
                        strmWriter.WriteLine("\t//----------------Parameter Settings for COM2----------------------\r\n");

                        // As for COM1: with no configuration on port 2, the defaults are written
                        // out.
                        for (j = 0; j < _serialDriverMgrPortList.Count; j++)
                        {
                            // As for COM1, the first entry for port 2 wins, and the two lists are
                            // read at the same index j.
                            if (System.Convert.ToInt32(_serialDriverMgrPortList[j]) == 2)
                            {
                                universalSerialDriverCommPort2 = _serialDriverMgrList[j];
                                break;
                            }
                        }

                        // nRec1, v1, y and ac are COM2's enables for response timeout, response
                        // bit, interframe delay and retry count. v1 and ac are reused later in
                        // this block, so their tests must stay above those reassignments.
                        nRec1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btSettRespToutMSecEnable);
                        v1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btSettRespToutBitEnable);
                        y = System.Convert.ToInt32(universalSerialDriverCommPort2._btSettIRDelayEnable);
                        ac = System.Convert.ToInt32(universalSerialDriverCommPort2._btSettRetryCountEnable);

                        // ByteFormat2 and the four flag assignments follow COM1's pattern with
                        // values from the port 2 configuration, and the value blocks below again
                        // run only for flags equal to 1.
                        strmWriter.WriteLine("\tByteFormat2=" + universalSerialDriverCommPort2._btRxEnableBit + ";");
                        strmWriter.WriteLine("\tResponse_Time2=" + nRec1 + ";");
                        strmWriter.WriteLine("\tResponse_Bit2=" + v1 + ";");
                        strmWriter.WriteLine("\tInterframe_Delay2=" + y + ";");
                        strmWriter.WriteLine("\tRetry_Count2=" + ac + ";\r\n");
                        if (nRec1 == 1)
                        {
                            if (universalSerialDriverCommPort2._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usSettRespToutMSecAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usSettRespToutMSecAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                // The data-register timeout is divided by 10 here too, so 1000 in
                                // the register becomes 100, which is above the floor of 80.
                                strmWriter.WriteLine("\t\tTimeOut2=Val/10;\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort2._usSettRespToutMSecAddress + ";");
                                strmWriter.WriteLine("\t\tTimeOut2=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                // This index-register read reuses TempPtr1 and SpShPtr1 after
                                // COM1. The statements run one after another, and COM1's results
                                // were already copied into their targets, so overwriting the
                                // pointers here is harmless.
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort2._usSettRespToutMSecAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tTimeOut2=Val;\r\n");
                            }
                            // The same floor of 80 applies to TimeOut2 after every source,
                            // including a constant or index-register value of 0.
                            strmWriter.WriteLine("\t\tif(TimeOut2<80)");
                            strmWriter.WriteLine("\t\tTimeOut2 = 80;");
                        }
                        if (v1 == 1)
                        {
                            // Value_Response_Bit2 holds a coil number fixed at generation time,
                            // just as for COM1.
                            strmWriter.WriteLine("\tValue_Response_Bit2=(unsigned short)" + universalSerialDriverCommPort2._usSettRespToutBitAddress + ";");
                        }
                        if (y == 1)
                        {
                            // The COM2 interframe delay is used as read, with no division and no
                            // floor.
                            if (universalSerialDriverCommPort2._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usSettIRDelayAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usSettIRDelayAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay2=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort2._usSettIRDelayAddress + ";");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay2=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort2._usSettIRDelayAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay2=Val;\r\n");
                            }
                        }
                        if (ac == 1)
                        {
                            // The COM2 retry count comes from the same three sources with no
                            // floor; its value reaches RetryCount2 only through the Tx routine on
                            // a rising edge.
                            if (universalSerialDriverCommPort2._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usSettRetryCountAddress + ")*2)+1]);\r\n");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usSettRetryCountAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\t\tValue_Retry_Count2=Val;\r\n");

                            }
                            else if (universalSerialDriverCommPort2._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort2._usSettRetryCountAddress + ";");
                                strmWriter.WriteLine("\t\tValue_Retry_Count2=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort2._usSettRetryCountAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tValue_Retry_Count2=Val;\r\n");
                            }
                        }
                        strmWriter.WriteLine("\t//----------------TXD Settings for COM2----------------------");
                        // COM2's transmit start has no constant branch either, so a constant type
                        // leaves TxStartAdd2 untouched, while register 100 gives 200.
                        if (universalSerialDriverCommPort2._btStartAddrType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\tTxStartAdd2=(unsigned short)(((" + universalSerialDriverCommPort2._usStartAddress + ")*2));");
                        }
                        else if (universalSerialDriverCommPort2._btStartAddrType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usStartAddress + ")*2)+1]);");
                            strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usStartAddress + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\tTxStartAdd2=(unsigned short)(((Val)*2));");
                        }

                        // TxNoBytes2 is loaded in the same three ways as for COM1, and a value of
                        // 0 makes ASCIITxCommPort2 skip the send for that edge.
                        if (universalSerialDriverCommPort2._btNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usNoOfBytesAddress + ")*2)+1]);");
                            strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usNoOfBytesAddress + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\tTxNoBytes2=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort2._btNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                        {
                            strmWriter.WriteLine("\tVal=(unsigned short)" + universalSerialDriverCommPort2._usNoOfBytesAddress + ";");
                            strmWriter.WriteLine("\tTxNoBytes2=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort2._btNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort2._usNoOfBytesAddress * 2) + ");");
                            strmWriter.WriteLine("\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                            strmWriter.WriteLine("\tVal=*SpShPtr1;");
                            strmWriter.WriteLine("\tTxNoBytes2=Val;\r\n");
                        }
                        // w holds the COM2 signature until it is reused for the STX enable further
                        // down. The later STX and ETX array checks therefore read the signature
                        // from the configuration object again.
                        w = System.Convert.ToInt32(universalSerialDriverCommPort2._btTransSignature);

                        // A signature of 0 (none) clears the framing fields on the shared
                        // configuration object itself, so the change persists after this method
                        // returns.
                        if (w == 0)  // for none
                        {
                            universalSerialDriverCommPort2._btNoOfBytesSTXEnable = System.Convert.ToByte(0);
                            universalSerialDriverCommPort2._btNoOfBytesETXEnable = System.Convert.ToByte(0);
                            universalSerialDriverCommPort2._btNoOfBytesSTX = System.Convert.ToByte(0);
                            universalSerialDriverCommPort2._btNoOfBytesETX = System.Convert.ToByte(0);
                        }

                        // With STX/ETX framing, the counts are written here and again,
                        // unconditionally, after the transmit-complete settings. Both writes use
                        // the same configuration fields, so the second one repeats the first.
                        if (w == (Byte)TransmissionSignature.STX_ETX_BASED_TRANSMISSION) // STX ETX Based 
                        {
                            strmWriter.WriteLine("\tTXD_NoOfSTXBytes2 =" + universalSerialDriverCommPort2._btNoOfBytesSTX + ";");
                            strmWriter.WriteLine("\tTXD_NoOfETXBytes2 =" + universalSerialDriverCommPort2._btNoOfBytesETX + ";\r\n");

                        }
                        // The COM2 transmit checksum mapping matches COM1 exactly; for example,
                        // types 0 and 2 select code 4 with one checksum byte.
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btChecksumTransEnable);
                        t1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btChecksumType1);
                        u = System.Convert.ToInt32(universalSerialDriverCommPort2._btChecksumType2);
                        if (s1 == System.Convert.ToByte(1)) //checksum 
                        {
                            if (t1 == 0 && u == 0) // add+
                                strmWriter.WriteLine("\tTXD_CRCSelection2=2;");
                            if (t1 == 0 && u == 1) // add-
                                strmWriter.WriteLine("\tTXD_CRCSelection2=3;");
                            if (t1 == 0 && u == 2)// add2's comp
                                strmWriter.WriteLine("\tTXD_CRCSelection2=4;");
                            if (t1 == 0 && u == 3)//add1's comp
                                strmWriter.WriteLine("\tTXD_CRCSelection2=1;");
                            if (t1 == 1 && u == 0)//Xor
                                strmWriter.WriteLine("\tTXD_CRCSelection2=0;");
                            if (t1 == 0) 
                                strmWriter.WriteLine("\tTXD_NoOfCRCBytes2=1;\r\n");
                            else //16 Bit   
                                strmWriter.WriteLine("\tTXD_NoOfCRCBytes2=2;\r\n");

                        }
                        else
                        {
                            strmWriter.WriteLine("\tTXD_NoOfCRCBytes2=0;\r\n");
                        }
                        // u is reused for the COM2 silent-interval address. With a constant type
                        // it is the interval itself, so 3 gives Value_Slient_STX_Time2 = 3 and
                        // later Com2Timespan = 30.
                        u = System.Convert.ToInt32(universalSerialDriverCommPort2._usSilentIntervalSTX);
                        strmWriter.WriteLine("\tSlient_STX_Time2=" + System.Convert.ToInt32(universalSerialDriverCommPort2._btSilentIntervalSTXEnable) + ";");
                        if (universalSerialDriverCommPort2._btSilentIntervalSTXType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + u + ")*2)+1]);");
                            strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + u + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\t\tValue_Slient_STX_Time2=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort2._btSilentIntervalSTXType == (Byte)DataRegisterGroup.CONSTANT)
                        {
                            strmWriter.WriteLine("\t\tVal=(unsigned short)" + u + ";");
                            strmWriter.WriteLine("\tValue_Slient_STX_Time2=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort2._btSilentIntervalSTXType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (u * 2) + ");");
                            strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                            strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                            strmWriter.WriteLine("\t\tValue_Slient_STX_Time2=Val;\r\n");
                        }
                        // u, v1 and v2 are zeroed, so Slient_ETX_Time2 is always written as 0 and
                        // the block under the v1 test is never emitted.
                        u = 0;
                        v1 = 0;
                        v2 = 0;
                        strmWriter.WriteLine("\tSlient_ETX_Time2=" + v1 + ";");
                        if (v1 == 1)
                        {
                            strmWriter.WriteLine("\tValue_Slient_ETX_Time2=Data_Reg_Arry[" + (u * 2) + "];");
                            strmWriter.WriteLine("\tValue_Slient_ETX_Time2<<=8;");
                            strmWriter.WriteLine("\tValue_Slient_ETX_Time2 |=Data_Reg_Arry[" + ((u * 2) + 1) + "];\r\n");
                        }
                        // m is fixed at 0, so no Checksum_Error_Bit2 assignment comes from the
                        // transmit side; the receive settings below supply it.
                        m = 0;
                        if (m == 1)
                            strmWriter.WriteLine("\tChecksum_Error_Bit2 =(unsigned short)" + (Byte)0 + ";\r\n");
                        l = System.Convert.ToInt32(universalSerialDriverCommPort2._usStartTransAddr);
                        q = System.Convert.ToInt32(universalSerialDriverCommPort2._btStartTransEnable);
                        // As for COM1, the port 2 start coil is sampled on every call whatever
                        // ST_TX_Bit_Enable_2 holds, so coil 20 tests InternalCoil[2] & 16.
                        strmWriter.WriteLine("\tST_TX_Bit_Enable_2=" + q + ";");
                        i1 = System.Convert.ToInt32(universalSerialDriverCommPort2._usStartTransAddr) / 8;
                        v2 = System.Convert.ToInt32(universalSerialDriverCommPort2._usStartTransAddr) % 8;
                        strmWriter.WriteLine("\tVal=(InternalCoil[" + i1 + "])&(" + Recbyte[v2] + ");");
                        strmWriter.WriteLine("\tif(Val)");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\t\tTransmitEnableBit2=1;");
                        strmWriter.WriteLine("\t}");
                        strmWriter.WriteLine("\telse");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\t\tTransmitEnableBit2=0;");
                        strmWriter.WriteLine("\t}");
                        // z takes the transmit-complete coil number. ASCIITxCommPort2 clears that
                        // coil when a send starts, even when TX_Complt_Bit_Enable_2 is 0.
                        z = System.Convert.ToInt32(universalSerialDriverCommPort2._usTransComplAddr);
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btTransComplEnable);
                        strmWriter.WriteLine("\tTX_Complt_Bit_Enable_2=" + s1 + ";");
                        if (s1 == 1)
                            strmWriter.WriteLine("\tTxOutputBit2 =(unsigned short)" + z + ";\r\n");
                        aa = System.Convert.ToInt32(universalSerialDriverCommPort2._btNoOfBytesSTX);
                        w = System.Convert.ToInt32(universalSerialDriverCommPort2._btNoOfBytesSTXEnable);
                        // COM2 writes the STX and ETX counts a second time, unconditionally, so
                        // with no framing the counts come out as the zeros set above.
                        strmWriter.WriteLine("\tTXD_NoOfSTXBytes2=" + aa + ";\r\n");
                        // The signature is read from the object again here because w now holds the
                        // STX enable.
                        if (System.Convert.ToInt32(universalSerialDriverCommPort2._btTransSignature) == 1)
                        {
                            if (w == 1 && aa != 0)
                            {
                                strmWriter.WriteLine("\tTXD_STX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usSTXFrame0) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usSTXFrame1) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usSTXFrame2) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usSTXFrame3) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usSTXFrame4) + ";");
                            }
                        }
                        // ac and x now hold the ETX count and enable. The ETX array needs
                        // signature 1, enable 1 and a non-zero count.
                        ac = System.Convert.ToInt32(universalSerialDriverCommPort2._btNoOfBytesETX);
                        x = System.Convert.ToInt32(universalSerialDriverCommPort2._btNoOfBytesETXEnable);
                        strmWriter.WriteLine("\tTXD_NoOfETXBytes2=" + ac + ";\r\n");
                        if (System.Convert.ToInt32(universalSerialDriverCommPort2._btTransSignature) == 1)
                        {
                            if (x == 1 && ac != 0)
                            {
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usETXFrame0) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usETXFrame1) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usETXFrame2) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usETXFrame3) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usETXFrame4) + ";");
                            }
                        }
                        strmWriter.WriteLine("\t//----------------RXD Settings  For COM2----------------------\r\n");
                        // The COM2 receive settings follow COM1's order and rules, starting with
                        // ASA_Byte_RXD2, which is written on every call.
                        v = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecAsByteRecEnable);
                        strmWriter.WriteLine("\tASA_Byte_RXD2=" + v + ";\r\n");
                        // q and s1 are the receive STX enable and count, and RXD_NoOfSTXBytes2 is
                        // written whatever the enable holds.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecNoOfBytesSTXEnable);
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecNoOfBytesSTX);
                        strmWriter.WriteLine("\tRXD_NoOfSTXBytes2=" + s1 + ";\r\n");
                        t1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecOnBitEnable);
                        if (t1 == 1)
                        {
                            strmWriter.WriteLine("\tRXD_ON_bit2=" + universalSerialDriverCommPort2._btRecOnBitEnable + ";\r\n");
                            strmWriter.WriteLine("\tRxEnableBit2=(unsigned short)" + universalSerialDriverCommPort2._usRecOnBitAddress + ";\r\n");
                        }
                        if (q == 1 && s1 != 0)
                        {
                            strmWriter.WriteLine("\tRXD_STX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecSTXFrame0) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecSTXFrame1) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecSTXFrame2) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecSTXFrame3) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecSTXFrame4) + ";");
                        }
                        // After-break for COM2: a register holding 7 gives Value_RXD_After_break2
                        // = 14, while a constant 7 gives 7.
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecAfterBreakOfEnable);
                        if (s1 == 1)
                        {
                            strmWriter.WriteLine("\tRXD_After_break2=" + s1 + ";\r\n");
                            if (universalSerialDriverCommPort2._btRecAfterBreakOfType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecAfterBreakOfAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tValue_RXD_After_break2=(unsigned short)(((Val)*2));\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btRecAfterBreakOfType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort2._usRecAfterBreakOfAddress + ";");
                                strmWriter.WriteLine("\t\tValue_RXD_After_break2=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btRecAfterBreakOfType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecAfterBreakOfAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tValue_RXD_After_break2=(unsigned short)(((Val)*2));\r\n");
                            }
                        }
                        // The COM2 receive byte count is used without doubling on every path, and
                        // it is written only when the option is on.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecNoOfByteEnable);
                        if (q == 1)
                        {
                            strmWriter.WriteLine("\tRXD_No_Bytes2=" + q + ";\r\n");
                            if (universalSerialDriverCommPort2._btRecNoOfByteType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecNoOfByteAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecNoOfByteAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tRxNoBytes2=(unsigned short)(((Val)*1));\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btRecNoOfByteType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort2._usRecNoOfByteAddress + ";");
                                strmWriter.WriteLine("\t\tRxNoBytes2=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort2._btRecNoOfByteType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                // Port 2 shares the TempPtr1 and SpShPtr1 pair defined at file scope.
                                strmWriter.WriteLine("\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort2._usRecNoOfByteAddress * 2) + ");");
                                strmWriter.WriteLine("\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\tRxNoBytes2=Val;\r\n");
                            }
                        }
                            // On COM2 and COM3 RxStartAdd gets no default, so a type other than
                            // the two handled here leaves its previous value in place.
                            if (universalSerialDriverCommPort2._btRecStartAddrType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                // Register 30 gives RxStartAdd2 = 60. The index path below reads
                                // the pointer register byte by byte and doubles its content.
                                strmWriter.WriteLine("\tRxStartAdd2=(unsigned short)(((" + universalSerialDriverCommPort2._usRecStartAddress + ")*2));");
                            }
                            else if (universalSerialDriverCommPort2._btRecStartAddrType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecStartAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort2._usRecStartAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tRxStartAdd2=(unsigned short)(((Val)*2));");
                            }

                            // For the COM2 receive ETX, the count is always written, the flag and
                            // the count are written again when enabled, and the array bytes need
                            // the enable and a non-zero count.
                            q = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecNoOfBytesETXEnable);
                            u = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecNoOfBytesETX);
                            strmWriter.WriteLine("\tRXD_NoOfETXBytes2=" + u + ";\r\n");
                            if (q == 1)
                            {
                                strmWriter.WriteLine("\tRXD_ETX_F2=" + q + ";");
                                strmWriter.WriteLine("\tRXD_NoOfETXBytes2=" + u + ";\r\n");
                            }
                            if (q == 1 && u != 0)
                            {
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecETXFrame0) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecETXFrame1) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecETXFrame2) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecETXFrame3) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort2._usRecETXFrame4) + ";");
                            }
                            // The COM2 receive checksum uses the same mapping as transmit, and its
                            // width follows the first type field alone.
                            t1 = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecChecksumEnable);
                            u = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecChecksumType1);
                            aa = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecChecksumType2);
                            if (t1 == 1) //checksum 
                            {
                                if (u == 0 && aa == 0) // add+
                                    strmWriter.WriteLine("\tRXD_CRCSelection2=2;");
                                if (u == 0 && aa == 1) // add-
                                    strmWriter.WriteLine("\tRXD_CRCSelection2=3;");
                                if (u == 0 && aa == 2)// add2's comp
                                    strmWriter.WriteLine("\tRXD_CRCSelection2=4;");
                                if (u == 0 && aa == 3)//add1's comp
                                    strmWriter.WriteLine("\tRXD_CRCSelection2=1;");
                                if (u == 1 && aa == 0)//Xor
                                    strmWriter.WriteLine("\tRXD_CRCSelection2=0;");
                                if (u == 0)
                                    strmWriter.WriteLine("\tRXD_NoOfCRCBytes2=1;\r\n");
                                else
                                    strmWriter.WriteLine("\tRXD_NoOfCRCBytes2=2;\r\n");

                            }
                            else
                            {
                                strmWriter.WriteLine("\tRXD_NoOfCRCBytes2=0;\r\n");
                            }
                            // aa is reused here for the COM2 receive-complete enable;
                            // RXD_COMTD_BIT2 and RxOutputBit2 are written only when it is 1.
                            aa = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecComplEnable);
                            if (aa == 1)
                            {
                                strmWriter.WriteLine("\tRXD_COMTD_BIT2=" + aa + ";\r\n");
                                strmWriter.WriteLine("\tRxOutputBit2=(unsigned short)" + universalSerialDriverCommPort2._usRecComplAddress + ";\r\n");
                            }
                            // x is reused for the checksum-error enable, and ab holds the coil
                            // number that is written when it is 1.
                            x = System.Convert.ToInt32(universalSerialDriverCommPort2._btRecCheksumErrBitEnable);
                            ab = System.Convert.ToInt32(universalSerialDriverCommPort2._usRecCheksumErrBitAddress);
                            if (x == 1)
                                strmWriter.WriteLine("\tChecksum_Error_Bit2 =(unsigned short)" + ab + ";\r\n");
                    }
                    
                    // COM3's flag is refreshed after COM2 is fully written. It gates COM3's Val
                    // declaration, settings, Tx call and Tx routine.
                    bCom3InUse = IsASCIIDriverPresentOnPort(System.Convert.ToByte(3));

                    // This product list matches the ones for COM1 and COM2, so a port-3-only
                    // setup still gets its Val declaration.
                    if (!bVariableTypeFlag && bCom3InUse && (CommonConstants.ProductDataInfo.iProductID == 1215
                    || CommonConstants.ProductDataInfo.iProductID == 1221
                    || CommonConstants.ProductDataInfo.iProductID == 1222
                    || CommonConstants.ProductDataInfo.iProductID == 1223
                    || CommonConstants.ProductDataInfo.iProductID == 1224
                    || CommonConstants.ProductDataInfo.iProductID == 1225
                    || CommonConstants.ProductDataInfo.iProductID == 1227
                    || CommonConstants.ProductDataInfo.iProductID == 1624
                    || CommonConstants.ProductDataInfo.iProductID == 1216
                    || CommonConstants.ProductDataInfo.iProductID == 1218
                    || CommonConstants.ProductDataInfo.iProductID == 1236
                    || CommonConstants.ProductDataInfo.iProductID == 1219
                    || CommonConstants.ProductDataInfo.iProductID == 1220
                    || CommonConstants.ProductDataInfo.iProductID == 1217
                    || CommonConstants.ProductDataInfo.iProductID == 1623
                    || CommonConstants.ProductDataInfo.iProductID == 1226
                    || CommonConstants.ProductDataInfo.iProductID == 1909
                    || CommonConstants.ProductDataInfo.iProductID == 1910
                    || CommonConstants.ProductDataInfo.iProductID == 1301
                    || CommonConstants.ProductDataInfo.iProductID == 1302
                    || CommonConstants.ProductDataInfo.iProductID == 1303
                    || CommonConstants.ProductDataInfo.iProductID == 1228
                    || CommonConstants.ProductDataInfo.iProductID == 1235
                    || CommonConstants.ProductDataInfo.iProductID == 1229
                    || CommonConstants.ProductDataInfo.iProductID == 1261
                    || CommonConstants.ProductDataInfo.iProductID == 1262
                    || CommonConstants.ProductDataInfo.iProductID == 1263
                    || CommonConstants.ProductDataInfo.iProductID == 1264
                    || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)))
                    {
                        // Unlike COM2, the flag is not set here; nothing later reads it.
                        strmWriter.WriteLine("\tunsigned short Val;");
                    }
                    // These COM3 marker comments are written even when port 3 is unused.
                    strmWriter.WriteLine("\t//----------------For COM3----------------------\r\n");
                    strmWriter.WriteLine("\t//----------------Variable INT----------------------\r\n");
                    // COM3 settings are written only when the port is in use. Its scratch
                    // variables take different roles from COM1 and COM2, so read each one from its
                    // own assignment in this block.
                    if (bCom3InUse)
                    {
                        // For COM_3
                        for (j = 0; j < _serialDriverMgrPortList.Count; j++)
                        {
                            // As for the other ports, the first entry for port 3 wins, and the two
                            // lists are read at the same index.
                            if (System.Convert.ToInt32(_serialDriverMgrPortList[j]) == 3)
                            {
                                universalSerialDriverCommPort3 = _serialDriverMgrList[j];
                                break;
                            }
                        }                        
                        // q, w, z and ac are COM3's enables for response timeout, response bit,
                        // interframe delay and retry count.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort3._btSettRespToutMSecEnable);
                        w = System.Convert.ToInt32(universalSerialDriverCommPort3._btSettRespToutBitEnable);
                        z = System.Convert.ToInt32(universalSerialDriverCommPort3._btSettIRDelayEnable);
                        ac = System.Convert.ToInt32(universalSerialDriverCommPort3._btSettRetryCountEnable);

                        strmWriter.WriteLine("\tByteFormat3=" + universalSerialDriverCommPort3._btRxEnableBit + ";");
                        strmWriter.WriteLine("\tResponse_Time3=" + q + ";");
                        strmWriter.WriteLine("\tResponse_Bit3=" + w + ";");
                        strmWriter.WriteLine("\tInterframe_Delay3=" + z + ";");
                        strmWriter.WriteLine("\tRetry_Count3=" + ac + ";\r\n");
                        // For the COM3 response timeout, the data-register path divides by 10 and
                        // every path is clamped to at least 80, so a register holding 300 gives 30
                        // and then 80.
                        if (q == 1)
                        {
                            if (universalSerialDriverCommPort3._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usSettRespToutMSecAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usSettRespToutMSecAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\t\tTimeOut3=Val/10;\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort3._usSettRespToutMSecAddress + ";");
                                strmWriter.WriteLine("\t\tTimeOut3=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btSettRespToutMSecNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort3._usSettRespToutMSecAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tTimeOut3=Val;\r\n");
                            }
                            strmWriter.WriteLine("\t\tif(TimeOut3<80)");
                            strmWriter.WriteLine("\t\tTimeOut3 = 80;");
                        }
                        if (w == 1)
                        {
                            strmWriter.WriteLine("\tValue_Response_Bit3=(unsigned short)" + universalSerialDriverCommPort3._usSettRespToutBitAddress + ";");
                        }
                        // The COM3 interframe delay is used as read, with no scaling and no floor.
                        if (z == 1)
                        {
                            if (universalSerialDriverCommPort3._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usSettIRDelayAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usSettIRDelayAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay3=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort3._usSettIRDelayAddress + ";");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay3=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btSettIRDelayNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort3._usSettIRDelayAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tValue_Interframe_Delay3=Val;\r\n");
                            }
                        }
                        // The COM3 retry count comes from the same three sources with no floor.
                        if (ac == 1)
                        {
                            if (universalSerialDriverCommPort3._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usSettRetryCountAddress + ")*2)+1]);\r\n");
                                strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usSettRetryCountAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\t\tValue_Retry_Count3=Val;\r\n");

                            }
                            else if (universalSerialDriverCommPort3._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort3._usSettRetryCountAddress + ";");
                                strmWriter.WriteLine("\t\tValue_Retry_Count3=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btSettRetryCountNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort3._usSettRetryCountAddress * 2) + ");");
                                strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\t\tValue_Retry_Count3=Val;\r\n");
                            }
                        }
                        strmWriter.WriteLine("\t//----------------TXD Settings for COM3----------------------");
                        // Transmit start for COM3: register 100 gives 200, the index path doubles
                        // the pointer register's content, and a constant type leaves TxStartAdd3
                        // unchanged.
                        if (universalSerialDriverCommPort3._btStartAddrType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\tTxStartAdd3=(unsigned short)(((" + universalSerialDriverCommPort3._usStartAddress + ")*2));");
                        }
                        else if (universalSerialDriverCommPort3._btStartAddrType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usStartAddress + ")*2)+1]);");
                            strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usStartAddress + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\tTxStartAdd3=(unsigned short)(((Val)*2));");
                        }
                        // TxNoBytes3 comes from the three sources, and 0 makes ASCIITxCommPort3
                        // skip the send.
                        if (universalSerialDriverCommPort3._btNoOfBytesType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usNoOfBytesAddress + ")*2)+1]);");
                            strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usNoOfBytesAddress + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\tTxNoBytes3=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort3._btNoOfBytesType == (Byte)DataRegisterGroup.CONSTANT)
                        {
                            strmWriter.WriteLine("\tVal=(unsigned short)" + universalSerialDriverCommPort3._usNoOfBytesAddress + ";");
                            strmWriter.WriteLine("\tTxNoBytes3=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort3._btNoOfBytesType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort3._usNoOfBytesAddress * 2) + ");");
                            strmWriter.WriteLine("\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                            strmWriter.WriteLine("\tVal=*SpShPtr1;");
                            strmWriter.WriteLine("\tTxNoBytes3=Val;\r\n");
                        }
                        x = System.Convert.ToInt32(universalSerialDriverCommPort3._btTransSignature);

                        // x holds the COM3 signature until it is reused further down for the ETX
                        // enable. The STX array check has to stay above that reassignment.
                        if (x == 0) //none
                        {
                            universalSerialDriverCommPort3._btNoOfBytesSTXEnable = System.Convert.ToByte(0);
                            universalSerialDriverCommPort3._btNoOfBytesETXEnable = System.Convert.ToByte(0);
                            universalSerialDriverCommPort3._btNoOfBytesSTX = System.Convert.ToByte(0);
                            universalSerialDriverCommPort3._btNoOfBytesETX = System.Convert.ToByte(0);
                        }
                        // COM3 writes its STX and ETX counts here under framing and again
                        // unconditionally after the transmit-complete settings, as COM2 does.
                        if (x == 1) //STX ETX BASED
                        {
                            strmWriter.WriteLine("\tTXD_NoOfSTXBytes3 =" + universalSerialDriverCommPort3._btNoOfBytesSTX + ";");
                            strmWriter.WriteLine("\tTXD_NoOfETXBytes3 =" + universalSerialDriverCommPort3._btNoOfBytesETX + ";\r\n");

                        }
                        // The COM3 transmit checksum uses the same codes; for example, types 1 and
                        // 0 select XOR, code 0, with two checksum bytes.
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort3._btChecksumTransEnable);
                        t1 = System.Convert.ToInt32(universalSerialDriverCommPort3._btChecksumType1);
                        u = System.Convert.ToInt32(universalSerialDriverCommPort3._btChecksumType2);
                        if (s1 == System.Convert.ToByte(1))
                        {
                            if (t1 == 0 && u == 0) // add+
                                strmWriter.WriteLine("\tTXD_CRCSelection3=2;");
                            if (t1 == 0 && u == 1) // add-
                                strmWriter.WriteLine("\tTXD_CRCSelection3=3;");
                            if (t1 == 0 && u == 2)// add2's comp
                                strmWriter.WriteLine("\tTXD_CRCSelection3=4;");
                            if (t1 == 0 && u == 3)//add1's comp
                                strmWriter.WriteLine("\tTXD_CRCSelection3=1;");
                            if (t1 == 1 && u == 0)//Xor
                                strmWriter.WriteLine("\tTXD_CRCSelection3=0;");
                            if (t1 == 0) //8 Bit
                                strmWriter.WriteLine("\tTXD_NoOfCRCBytes3=1;\r\n");
                            else// 16 bit
                                strmWriter.WriteLine("\tTXD_NoOfCRCBytes3=2;\r\n");

                        }
                        else
                        {
                            strmWriter.WriteLine("\tTXD_NoOfCRCBytes3=0;\r\n");
                        }
                        // u carries the COM3 silent-interval address, or the interval itself for a
                        // constant type.
                        u = System.Convert.ToInt32(universalSerialDriverCommPort3._usSilentIntervalSTX);
                        strmWriter.WriteLine("\tSlient_STX_Time3=" + System.Convert.ToInt32(universalSerialDriverCommPort3._btSilentIntervalSTXEnable) + ";");
                        if (universalSerialDriverCommPort3._btSilentIntervalSTXType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                        {
                            strmWriter.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + u + ")*2)+1]);");
                            strmWriter.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                            strmWriter.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + u + ")*2)]) & (0x00ff);");
                            strmWriter.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                            strmWriter.WriteLine("\t\tValue_Slient_STX_Time3=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort3._btSilentIntervalSTXType == (Byte)DataRegisterGroup.CONSTANT)
                        {
                            strmWriter.WriteLine("\t\tVal=(unsigned short)" + u + ";");
                            strmWriter.WriteLine("\tValue_Slient_STX_Time3=Val;\r\n");
                        }
                        else if (universalSerialDriverCommPort3._btSilentIntervalSTXType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                        {
                            strmWriter.WriteLine("\t\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (u * 2) + ");");
                            strmWriter.WriteLine("\t\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                            strmWriter.WriteLine("\t\tVal=*SpShPtr1;");
                            strmWriter.WriteLine("\t\tValue_Slient_STX_Time3=Val;\r\n");
                        }
                        // u and v2 are zeroed, so Slient_ETX_Time3 is always written as 0 and its
                        // register read is never emitted.
                        u = 0;
                        v2 = 0;
                        strmWriter.WriteLine("\tSlient_ETX_Time3=" + v2 + ";");
                        if (v2 == 1)
                        {
                            strmWriter.WriteLine("\tValue_Slient_ETX_Time3=Data_Reg_Arry[" + (u * 2) + "];");
                            strmWriter.WriteLine("\tValue_Slient_ETX_Time3<<=8;");
                            strmWriter.WriteLine("\tValue_Slient_ETX_Time3 |=Data_Reg_Arry[" + ((u * 2) + 1) + "];\r\n");
                        }
                        // As for the other ports, m is 0, and no transmit-side Checksum_Error_Bit3
                        // is written.
                        m = 0;
                        if (m == 1)
                            strmWriter.WriteLine("\tChecksum_Error_Bit3 =(unsigned short)" + (Byte)0 + ";\r\n");
                        l = System.Convert.ToInt32(universalSerialDriverCommPort3._usStartTransAddr);
                        q = System.Convert.ToInt32(universalSerialDriverCommPort3._btStartTransEnable);
                        // The COM3 start coil is sampled on every call, so coil 7 tests
                        // InternalCoil[0] & 128.
                        strmWriter.WriteLine("\tST_TX_Bit_Enable_3=" + q + ";");
                        i1 = System.Convert.ToInt32(universalSerialDriverCommPort3._usStartTransAddr) / 8;
                        v2 = System.Convert.ToInt32(universalSerialDriverCommPort3._usStartTransAddr) % 8;
                        strmWriter.WriteLine("\tVal=(InternalCoil[" + i1 + "])&(" + Recbyte[v2] + ");");
                        strmWriter.WriteLine("\tif(Val)");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\t\tTransmitEnableBit3=1;");
                        strmWriter.WriteLine("\t}");
                        strmWriter.WriteLine("\telse");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\t\tTransmitEnableBit3=0;");
                        strmWriter.WriteLine("\t}");
                        // aa takes the transmit-complete coil number, and TxOutputBit3 is written
                        // only when that output is enabled.
                        aa = System.Convert.ToInt32(universalSerialDriverCommPort3._usTransComplAddr);
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort3._btTransComplEnable);
                        strmWriter.WriteLine("\tTX_Complt_Bit_Enable_3=" + s1 + ";");
                        if (s1 == 1)
                            strmWriter.WriteLine("\tTxOutputBit3 =(unsigned short)" + aa + ";\r\n");
                        // ab and w hold the STX count and enable, while x still holds the
                        // signature for the STX array test below.
                        ab = System.Convert.ToInt32(universalSerialDriverCommPort3._btNoOfBytesSTX);
                        w = System.Convert.ToInt32(universalSerialDriverCommPort3._btNoOfBytesSTXEnable);
                        strmWriter.WriteLine("\tTXD_NoOfSTXBytes3=" + ab + ";\r\n");
                        if (x == 1)
                        {
                            if (w == 1 && ab != 0)
                            {
                                strmWriter.WriteLine("\tTXD_STX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usSTXFrame0) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usSTXFrame1) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usSTXFrame2) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usSTXFrame3) + ";");
                                strmWriter.WriteLine("\tTXD_STX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usSTXFrame4) + ";");
                            }
                        }
                        // After this reassignment x is the ETX enable, so the ETX array check
                        // reads the signature from the object again.
                        ac = System.Convert.ToInt32(universalSerialDriverCommPort3._btNoOfBytesETX);
                        x = System.Convert.ToInt32(universalSerialDriverCommPort3._btNoOfBytesETXEnable);
                        strmWriter.WriteLine("\tTXD_NoOfETXBytes3=" + ac + ";\r\n");
                        if (System.Convert.ToInt32(universalSerialDriverCommPort3._btTransSignature) == 1)
                        {
                            if (x == 1 && ac != 0)
                            {
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usETXFrame0) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usETXFrame1) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usETXFrame2) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usETXFrame3) + ";");
                                strmWriter.WriteLine("\tTXD_ETX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usETXFrame4) + ";");
                            }
                        }
                        strmWriter.WriteLine("\t//----------------RXD Settings  For COM3----------------------\r\n");
                        // The COM3 receive settings mirror the other ports, and ASA_Byte_RXD3 is
                        // written on every call.
                        v = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecAsByteRecEnable);
                        strmWriter.WriteLine("\tASA_Byte_RXD3=" + v + ";\r\n");
                        // q and z are the receive STX enable and count, and v1, free again, takes
                        // the receive-on enable.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecNoOfBytesSTXEnable);
                        z = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecNoOfBytesSTX);
                        strmWriter.WriteLine("\tRXD_NoOfSTXBytes3=" + z + ";\r\n");
                        v1 = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecOnBitEnable);
                        if (v1 == 1)
                        {
                            strmWriter.WriteLine("\tRXD_ON_bit3=" + universalSerialDriverCommPort3._btRecOnBitEnable + ";\r\n");
                            strmWriter.WriteLine("\tRxEnableBit3=(unsigned short)" + universalSerialDriverCommPort3._usRecOnBitAddress + ";\r\n");
                        }
                        if (q == 1 && z != 0)
                        {
                            strmWriter.WriteLine("\tRXD_STX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecSTXFrame0) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecSTXFrame1) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecSTXFrame2) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecSTXFrame3) + ";");
                            strmWriter.WriteLine("\tRXD_STX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecSTXFrame4) + ";");
                        }
                        // After-break for COM3 is doubled on both register paths and used as it
                        // stands for a constant.
                        s1 = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecAfterBreakOfEnable);
                        if (s1 == 1)
                        {
                            strmWriter.WriteLine("\tRXD_After_break3=" + s1 + ";\r\n");
                            if (universalSerialDriverCommPort3._btRecAfterBreakOfType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecAfterBreakOfAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tValue_RXD_After_break3=(unsigned short)(((Val)*2));\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btRecAfterBreakOfType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort3._usRecAfterBreakOfAddress + ";");
                                strmWriter.WriteLine("\t\tValue_RXD_After_break3=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btRecAfterBreakOfType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecAfterBreakOfAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tValue_RXD_After_break3=(unsigned short)(((Val)*2));\r\n");
                            }
                        }
                        // The COM3 receive byte count is written only when enabled and is never
                        // doubled.
                        q = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecNoOfByteEnable);
                        if (q == 1)
                        {
                            strmWriter.WriteLine("\tRXD_No_Bytes3=" + q + ";\r\n");
                            if (universalSerialDriverCommPort3._btRecNoOfByteType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecNoOfByteAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecNoOfByteAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tRxNoBytes3=(unsigned short)(((Val)*1));\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btRecNoOfByteType == (Byte)DataRegisterGroup.CONSTANT)
                            {
                                strmWriter.WriteLine("\t\tVal=(unsigned short)" + universalSerialDriverCommPort3._usRecNoOfByteAddress + ";");
                                strmWriter.WriteLine("\t\tRxNoBytes3=Val;\r\n");
                            }
                            else if (universalSerialDriverCommPort3._btRecNoOfByteType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\tTempPtr1=(unsigned short *)(Data_Reg_Arry+" + (universalSerialDriverCommPort3._usRecNoOfByteAddress * 2) + ");");
                                strmWriter.WriteLine("\tSpShPtr1=(unsigned short *)(Data_Reg_Arry+((*TempPtr1)*" + 2 + "));\r\n");
                                strmWriter.WriteLine("\tVal=*SpShPtr1;");
                                strmWriter.WriteLine("\tRxNoBytes3=Val;\r\n");
                            }
                        }
                            // Register 25 gives RxStartAdd3 = 50, and the index path doubles the
                            // content of the pointer register.
                            if (universalSerialDriverCommPort3._btRecStartAddrType == (Byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED)
                            {
                                strmWriter.WriteLine("\tRxStartAdd3=(unsigned short)(((" + universalSerialDriverCommPort3._usRecStartAddress + ")*2));");
                            }
                            else if (universalSerialDriverCommPort3._btRecStartAddrType == (Byte)DataRegisterGroup.INDEX_REGISTER)
                            {
                                strmWriter.WriteLine("\tTemp  = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecStartAddress + ")*2)+1]);");
                                strmWriter.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                                strmWriter.WriteLine("\tTemp = (Data_Reg_Arry[((" + universalSerialDriverCommPort3._usRecStartAddress + ")*2)]) & (0x00ff);");
                                strmWriter.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");
                                strmWriter.WriteLine("\tRxStartAdd3=(unsigned short)(((Val)*2));");
                            }
                            // The COM3 receive ETX follows the same rules as the other ports:
                            // count always written, array only with enable and a non-zero count.
                            q = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecNoOfBytesETXEnable);
                            u = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecNoOfBytesETX);
                            strmWriter.WriteLine("\tRXD_NoOfETXBytes3=" + u + ";\r\n");
                            if (q == 1)
                            {
                                strmWriter.WriteLine("\tRXD_ETX_F3=" + q + ";");
                                strmWriter.WriteLine("\tRXD_NoOfETXBytes3=" + u + ";\r\n");
                            }
                            if (q == 1 && u != 0)
                            {
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecETXFrame0) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecETXFrame1) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecETXFrame2) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecETXFrame3) + ";");
                                strmWriter.WriteLine("\tRXD_ETX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex(universalSerialDriverCommPort3._usRecETXFrame4) + ";");
                            }
                            // The COM3 receive checksum mapping is the same as on transmit.
                            t1 = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecChecksumEnable);
                            u = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecChecksumType1);
                            aa = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecChecksumType2);
                            if (t1 == 1) //checksum 
                            {
                                if (u == 0 && aa == 0) 
                                    strmWriter.WriteLine("\tRXD_CRCSelection3=2;");
                                if (u == 0 && aa == 1)
                                    strmWriter.WriteLine("\tRXD_CRCSelection3=3;");
                                if (u == 0 && aa == 2)
                                    strmWriter.WriteLine("\tRXD_CRCSelection3=4;");
                                if (u == 0 && aa == 3)
                                    strmWriter.WriteLine("\tRXD_CRCSelection3=1;");
                                if (u == 1 && aa == 0)
                                    strmWriter.WriteLine("\tRXD_CRCSelection3=0;");
                                if (u == 0) 
                                    strmWriter.WriteLine("\tRXD_NoOfCRCBytes3=1;\r\n");
                                else 
                                    strmWriter.WriteLine("\tRXD_NoOfCRCBytes3=2;\r\n");

                            }
                            else
                            {
                                strmWriter.WriteLine("\tRXD_NoOfCRCBytes3=0;\r\n");
                            }
                            // The COM3 receive-complete flag and coil are written together, only
                            // when enabled.
                            aa = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecComplEnable);
                            if (aa == 1)
                            {
                                strmWriter.WriteLine("\tRXD_COMTD_BIT3=" + aa + ";\r\n");
                                strmWriter.WriteLine("\tRxOutputBit3=(unsigned short)" + universalSerialDriverCommPort3._usRecComplAddress + ";\r\n");
                            }
                            // The COM3 checksum-error coil is written only when its enable is 1.
                            x = System.Convert.ToInt32(universalSerialDriverCommPort3._btRecCheksumErrBitEnable);
                            ab = System.Convert.ToInt32(universalSerialDriverCommPort3._usRecCheksumErrBitAddress);
                            if (x == 1)
                                strmWriter.WriteLine("\tChecksum_Error_Bit3 =(unsigned short)" + ab + ";\r\n");
                    }
                    // Each in-use port clears its retry flag before the Tx call, so every cycle
                    // reloads RetryCount from Value_Retry_Count. Order matters: the flag must be
                    // cleared before the call that reads it.
                    if (bCom1InUse)
                    {
                        // The Tx calls come after all three ports' settings, so each routine sees
                        // the values just assigned, and the routines run in port order within one
                        // call.
                        strmWriter.WriteLine("\tRetry_Flag1=0;\r\n");
                        strmWriter.WriteLine("\tASCIITxCommPort1();\r\n");
                    }
                    if (bCom2InUse)
                    {
                        strmWriter.WriteLine("\tRetry_Flag2=0;\r\n");
                        // Port 2's call follows port 1's, so within one call of
                        // ASCIICommunication_Call the sends start in the order 1, 2, 3.
                        strmWriter.WriteLine("\tASCIITxCommPort2();\r\n");
                    }
                    if (bCom3InUse)
                    {
                        strmWriter.WriteLine("\tRetry_Flag3=0;\r\n");
                        strmWriter.WriteLine("\tASCIITxCommPort3();\r\n");
                    }
                    // This brace closes ASCIICommunication_Call. The Tx routines and ladder hooks
                    // follow as separate functions, defined after their only caller, which the
                    // prototypes at the top allow.
                    strmWriter.WriteLine("}");

                    // Each Tx routine starts a send only on the rising edge of its start coil, and
                    // it updates the previous-value copy on every call.
                    if (bCom1InUse)
                    {
                        // ASCIITxCommPort1 is defined only when COM1 is in use, which matches the
                        // only call to it, and values it embeds, such as the coil byte and mask,
                        // are fixed from the port 1 configuration at generation time.
                        strmWriter.WriteLine("void ASCIITxCommPort1(void)");
                        strmWriter.WriteLine("{");
                        // Rising-edge example: while the start coil stays on, TransmitEnableBit1
                        // is 1 on every call, but PrevTransmitEnableBit1 is also 1 after the
                        // first, so the send starts once; the coil must drop to 0 and rise again
                        // for another send.
                        strmWriter.WriteLine("\tif((TransmitEnableBit1==1) && (PrevTransmitEnableBit1==0))");
                        strmWriter.WriteLine("\t{");
                        // This if has no braces, so only the RetryCount1 assignment depends on it,
                        // and the TxNoBytes1 test below runs on every rising edge.
                        strmWriter.WriteLine("\t\tif(Retry_Flag1==0)");
                        strmWriter.WriteLine("\t\tRetryCount1 = Value_Retry_Count1;");
                        // With TxNoBytes1 at 0, AllowTransmit1 is not set, the complete coil is
                        // not cleared, and no byte is sent for this edge.
                        strmWriter.WriteLine("\t\tif(TxNoBytes1!=0)");
                        strmWriter.WriteLine("\t\t{");
                        strmWriter.WriteLine("\t\t\tAllowTransmit1=1;");
                        // Clears the transmit-complete coil at the start of a send, using the
                        // inverse mask: coil 13 is ANDed as InternalCoil[1] & 223.
                        i1 = System.Convert.ToInt32(universalSerialDriverCommPort1._usTransComplAddr) / 8;
                        v2 = System.Convert.ToInt32(universalSerialDriverCommPort1._usTransComplAddr) % 8;
                        // The byte index and mask here are fixed in the text from
                        // _usTransComplAddr, which is read even when the transmit-complete output
                        // is disabled.
                        strmWriter.WriteLine("\t\t\tInternalCoil[" + i1 + "]=(InternalCoil[" + i1 + "]) & (" + Transbyte[v2] + ");");
                        // These product IDs send the first data byte the same way whatever the
                        // byte order. Other products, with byte format 1, step to the odd byte
                        // first and then step back.
                        if (pProductID == 522 || pProductID == 523 || pProductID == 525 || pProductID == 526 ||
                            pProductID == 646 || pProductID == 647 || pProductID == 686 || pProductID == 687 ||
                            pProductID == 688 || pProductID == 721 ||
                            pProductID == 3503 || pProductID == 3504 || pProductID == 3801 ||
                            (pProductID >= 5706 && pProductID <= 5713))
                        {
                            // With no silent interval, the first byte goes out at once: either the
                            // first data byte or the first STX byte. Otherwise the send is
                            // deferred through Com1Delay and Com1Timespan.
                            strmWriter.WriteLine("\t\tif (Slient_STX_Time1 == 0)");
                            // For these products SetDirectionPort1 is written before the
                            // byte-format choice, so the direction call is emitted whatever format
                            // is configured.
                            strmWriter.WriteLine("\t\t{\t");
                            // With no STX bytes configured, the first data byte goes out directly;
                            // otherwise TXD_STX_ARRAY1[0] is sent first.
                            strmWriter.WriteLine("\t\t\tif (TXD_NoOfSTXBytes1 == 0)");
                            strmWriter.WriteLine("\t\t\t{");
                            // Both immediate-send paths load Drv1Del1S from TimeOut1 and clear
                            // Drv1Timeout before the first byte, so every send starts with the
                            // same values of these two.
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                            // HiLow1 is reset only when a data byte goes out first; the STX path
                            // leaves it as it is.
                            strmWriter.WriteLine("\t\t\t\t\tHiLow1=0;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                            // On these products the first data byte is the even byte at
                            // TxStartAdd1 for either byte format. A format other than 0 or 1 emits
                            // no first byte, although SetDirectionPort1 has already been written
                            // above.
                            if (universalSerialDriverCommPort1._btRxEnableBit == 0)
                                strmWriter.WriteLine("\t\t\tASCII_Transmit1_760(Data_Reg_Arry[((TxStartAdd1))]);");
                            else if (universalSerialDriverCommPort1._btRxEnableBit == 1)
                                strmWriter.WriteLine("\t\t\tASCII_Transmit1_760(Data_Reg_Arry[((TxStartAdd1))]);");
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t\telse");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                            // The STX path sets the direction and sends the first framing byte
                            // without touching HiLow1 or TxStartAdd1.
                            strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit1_760(TXD_STX_ARRAY1[0]);");
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t}");
                            strmWriter.WriteLine("\t\telse");
                            strmWriter.WriteLine("\t\t{");
                            // With a silent interval set, no byte is sent here. Com1Delay and
                            // Com1Timespan are set instead, and AllowTransmit1 has already been
                            // set above.
                            strmWriter.WriteLine("\t\t\tCom1Delay = 1;");
                            strmWriter.WriteLine("\t\t\tif(Value_Slient_STX_Time1==0)"); // If silent time is 0, then mnimum driver level delay is provided
                            strmWriter.WriteLine("\t\t\t\tValue_Slient_STX_Time1=1;");
                            // A silent interval of 0 is raised to 1 so a minimum delay applies; it
                            // is then scaled by 10, so 5 gives a Com1Timespan of 50.
                            strmWriter.WriteLine("\t\t\tCom1Timespan = Value_Slient_STX_Time1 * 10;");
                            strmWriter.WriteLine("\t\t}");
                        }
                        else
                        {
                            // Other products take the same shape, but the direction call moves
                            // inside the byte-format choice so that it can come before the shifted
                            // send.
                            strmWriter.WriteLine("\t\tif (Slient_STX_Time1 == 0)");
                            strmWriter.WriteLine("\t\t{\t");
                            strmWriter.WriteLine("\t\t\tif (TXD_NoOfSTXBytes1 == 0)");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tHiLow1=0;");
                            // On this path a byte format other than 0 or 1 emits neither
                            // SetDirectionPort1 nor a first byte.
                            if (universalSerialDriverCommPort1._btRxEnableBit == 0)
                            {
                                strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                                strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit1_760(Data_Reg_Arry[((TxStartAdd1))]);");
                            }
                            else if (universalSerialDriverCommPort1._btRxEnableBit == 1)
                            {
                                // Byte format 1 sends the odd byte of the first register before
                                // the even one. The address is restored afterwards so the firmware
                                // still sees the even start offset.
                                strmWriter.WriteLine("\t\t\t\t\tTxStartAdd1++;");
                                // With TxStartAdd1 = 200, byte 201 is sent, which is the high byte
                                // of register 100 under the low-byte-first layout the settings
                                // reads use, and TxStartAdd1 is back to 200 afterwards.
                                strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                                strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit1_760(Data_Reg_Arry[((TxStartAdd1))]);");
                                strmWriter.WriteLine("\t\t\t\t\tTxStartAdd1--;");
                            }
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t\telse");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                            strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit1_760(TXD_STX_ARRAY1[0]);");
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t}");
                            strmWriter.WriteLine("\t\telse");
                            strmWriter.WriteLine("\t\t{");
                            // This is the same deferred path as for the listed products: a silent
                            // value of 0 becomes 1, giving Com1Timespan = 10.
                            strmWriter.WriteLine("\t\t\tCom1Delay = 1;");
                            strmWriter.WriteLine("\t\t\tif(Value_Slient_STX_Time1==0)"); // If silent time is 0, then mnimum driver level delay is provided
                            strmWriter.WriteLine("\t\t\t\tValue_Slient_STX_Time1=1;");
                            strmWriter.WriteLine("\t\t\tCom1Timespan = Value_Slient_STX_Time1 * 10;");
                            strmWriter.WriteLine("\t\t}");
                        }
                        // These braces close the TxNoBytes1 test and then the rising-edge test.
                        strmWriter.WriteLine("\t\t}");
                        strmWriter.WriteLine("\t}\r\n");
                        // The previous value is updated on every call, outside the edge test, so a
                        // coil that stays on does not start the send again.
                        strmWriter.WriteLine("\tPrevTransmitEnableBit1=TransmitEnableBit1;");
                        strmWriter.WriteLine("}\r\n");
                        // The ladder hook is written with an empty body so the prototype declared
                        // above links.
                        strmWriter.WriteLine("void EXEC_ASCIICOM1_LADDER(void)");
                        strmWriter.WriteLine("{");
                        strmWriter.WriteLine("}");
                    }

                    if (bCom2InUse)
                    {
                        // ASCIITxCommPort2 repeats port 1's routine with port 2's variables and
                        // functions; only its complete-coil index and mask and its byte-format
                        // choice come from the port 2 configuration.
                        strmWriter.WriteLine("void ASCIITxCommPort2(void)");
                        strmWriter.WriteLine("{");
                        strmWriter.WriteLine("\tif((TransmitEnableBit2==1) && (PrevTransmitEnableBit2==0))");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\tif(Retry_Flag2==0)");
                        strmWriter.WriteLine("\t\tRetryCount2 = Value_Retry_Count2;");
                        strmWriter.WriteLine("\t\tif(TxNoBytes2!=0)");
                        strmWriter.WriteLine("\t\t{");
                        strmWriter.WriteLine("\t\t\tAllowTransmit2=1;");
                        // The (int) cast gives the same integer division and remainder that port 1
                        // gets through Convert.ToInt32, picking the InternalCoil byte and the
                        // Transbyte mask; for example, address 9 gives byte 1 and mask 253.
                        i1 = (int)universalSerialDriverCommPort2._usTransComplAddr / 8;
                        v2 = (int)universalSerialDriverCommPort2._usTransComplAddr % 8;
                        strmWriter.WriteLine("\t\t\tInternalCoil[" + i1 + "]=(InternalCoil[" + i1 + "]) & (" + Transbyte[v2] + ");");

                        // The product list is the same as for port 1, so both ports of a product
                        // take the same branch.
                        if (pProductID == 522 || pProductID == 523 || pProductID == 525 || pProductID == 526 ||
                            pProductID == 646 || pProductID == 647 || pProductID == 686 || pProductID == 687 ||
                            pProductID == 688 || pProductID == 721 ||
                            pProductID == 3503 || pProductID == 3504 || pProductID == 3801 ||
                            (pProductID >= 5706 && pProductID <= 5713))
                        {
                            strmWriter.WriteLine("\t\tif (Slient_STX_Time2 == 0)");
                            strmWriter.WriteLine("\t\t{\t");
                            strmWriter.WriteLine("\t\t\tif (TXD_NoOfSTXBytes2 == 0)");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tHiLow2=0;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                            // For these products both byte formats emit the same even-byte send,
                            // after the SetDirectionPort2 call written above.
                            if (universalSerialDriverCommPort2._btRxEnableBit == 0)
                                strmWriter.WriteLine("\t\t\tASCII_Transmit2_760(Data_Reg_Arry[((TxStartAdd2))]);");
                            else if (universalSerialDriverCommPort2._btRxEnableBit == 1)
                            {
                                strmWriter.WriteLine("\t\t\tASCII_Transmit2_760(Data_Reg_Arry[((TxStartAdd2))]);");
                            }
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t\telse");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                            strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit2_760(TXD_STX_ARRAY2[0]);");
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t}");
                            strmWriter.WriteLine("\t\telse");
                            strmWriter.WriteLine("\t\t{");
                            // On the COM2 deferred path a silent value of 4 gives Com2Timespan =
                            // 40, and a value of 0 is raised to 1 first, giving 10.
                            strmWriter.WriteLine("\t\t\tCom2Delay = 1;");
                            strmWriter.WriteLine("\t\t\tif(Value_Slient_STX_Time2==0)"); // If silent time is 0, then mnimum driver level delay is provided
                            strmWriter.WriteLine("\t\t\t\tValue_Slient_STX_Time2=1;");
                            strmWriter.WriteLine("\t\t\tCom2Timespan = Value_Slient_STX_Time2 * 10;");
                            strmWriter.WriteLine("\t\t}");
                        }
                        else
                        {
                            strmWriter.WriteLine("\t\tif (Slient_STX_Time2 == 0)");
                            strmWriter.WriteLine("\t\t{\t");
                            strmWriter.WriteLine("\t\t\tif (TXD_NoOfSTXBytes2 == 0)");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tHiLow2=0;");
                            // Outside the listed products, format 1 sends the odd byte first by
                            // stepping TxStartAdd2 up and back.
                            if (universalSerialDriverCommPort2._btRxEnableBit == 0)
                            {
                                strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                                strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit2_760(Data_Reg_Arry[((TxStartAdd2))]);");
                            }
                            else if (universalSerialDriverCommPort2._btRxEnableBit == 1)
                            {
                                // With TxStartAdd2 = 60, byte 61 goes out first, and TxStartAdd2
                                // is restored to 60 afterwards.
                                strmWriter.WriteLine("\t\t\t\t\tTxStartAdd2++;");
                                strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                                strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit2_760(Data_Reg_Arry[((TxStartAdd2))]);");
                                strmWriter.WriteLine("\t\t\t\t\tTxStartAdd2--;");
                            }
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t\telse");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                            strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit2_760(TXD_STX_ARRAY2[0]);");
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t}");
                            strmWriter.WriteLine("\t\telse");
                            strmWriter.WriteLine("\t\t{");
                            strmWriter.WriteLine("\t\t\tCom2Delay = 1;");
                            strmWriter.WriteLine("\t\t\tif(Value_Slient_STX_Time2==0)"); // If silent time is 0, then mnimum driver level delay is provided
                            strmWriter.WriteLine("\t\t\t\tValue_Slient_STX_Time2=1;");
                            strmWriter.WriteLine("\t\t\tCom2Timespan = Value_Slient_STX_Time2 * 10;");
                            strmWriter.WriteLine("\t\t}");
                        }
                        strmWriter.WriteLine("\t\t}");
                        strmWriter.WriteLine("\t}\r\n");
                        // As for port 1, the previous value is updated on every call, outside the
                        // edge test.
                        strmWriter.WriteLine("\tPrevTransmitEnableBit2=TransmitEnableBit2;");
                        strmWriter.WriteLine("}\r\n");
                        // This empty ladder hook for port 2 is defined only when the port is in
                        // use, matching its prototype at the top of the file.
                        strmWriter.WriteLine("void EXEC_ASCIICOM2_LADDER(void)");
                        strmWriter.WriteLine("{");
                        strmWriter.WriteLine("}");
                    }

                    if (bCom3InUse)
                    {
                        // Port 3's routine repeats the other two with its own variables, calling
                        // SetDirectionPort3 and ASCII_Transmit3_760.
                        strmWriter.WriteLine("void ASCIITxCommPort3(void)");
                        strmWriter.WriteLine("{");
                        strmWriter.WriteLine("\tif((TransmitEnableBit3==1) && (PrevTransmitEnableBit3==0))");
                        strmWriter.WriteLine("\t{");
                        strmWriter.WriteLine("\t\tif(Retry_Flag3==0)");
                        strmWriter.WriteLine("\t\tRetryCount3 = Value_Retry_Count3;");
                        strmWriter.WriteLine("\t\tif(TxNoBytes3!=0)");
                        strmWriter.WriteLine("\t\t{");
                        strmWriter.WriteLine("\t\t\tAllowTransmit3=1;");
                        // The byte and mask for port 3's complete coil are fixed at generation
                        // time; address 9 gives InternalCoil[1] & (253).
                        i1 = (int)universalSerialDriverCommPort3._usTransComplAddr / 8;
                        v2 = (int)universalSerialDriverCommPort3._usTransComplAddr % 8;
                        strmWriter.WriteLine("\t\t\tInternalCoil[" + i1 + "]=(InternalCoil[" + i1 + "]) & (" + Transbyte[v2] + ");");


                        // The product list is the same as for ports 1 and 2.
                        if (pProductID == 522 || pProductID == 523 || pProductID == 525 || pProductID == 526 ||
                            pProductID == 646 || pProductID == 647 || pProductID == 686 || pProductID == 687 ||
                            pProductID == 688 || pProductID == 721 ||
                            pProductID == 3503 || pProductID == 3504 || pProductID == 3801 ||
                            (pProductID >= 5706 && pProductID <= 5713))
                        {
                            strmWriter.WriteLine("\t\tif (Slient_STX_Time3 == 0)");
                            strmWriter.WriteLine("\t\t{\t");
                            strmWriter.WriteLine("\t\t\tif (TXD_NoOfSTXBytes3 == 0)");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tHiLow3=0;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                            // ASCII_Transmit3_760 is not among the extern prototypes written at
                            // the top of the file.
                            if (universalSerialDriverCommPort3._btRxEnableBit == 0)
                                strmWriter.WriteLine("\t\t\tASCII_Transmit3_760(Data_Reg_Arry[((TxStartAdd3))]);");
                            else if (universalSerialDriverCommPort3._btRxEnableBit == 1)
                            {
                                strmWriter.WriteLine("\t\t\tASCII_Transmit3_760(Data_Reg_Arry[((TxStartAdd3))]);");
                            }
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t\telse");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                            strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit3_760(TXD_STX_ARRAY3[0]);");
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t}");
                            strmWriter.WriteLine("\t\telse");
                            strmWriter.WriteLine("\t\t{");
                            // On the COM3 deferred path, Com3Timespan is Value_Slient_STX_Time3 *
                            // 10, with 0 first raised to 1.
                            strmWriter.WriteLine("\t\t\tCom3Delay = 1;");
                            strmWriter.WriteLine("\t\t\tif(Value_Slient_STX_Time3==0)"); // If silent time is 0, then mnimum driver level delay is provided
                            strmWriter.WriteLine("\t\t\t\tValue_Slient_STX_Time3=1;");
                            strmWriter.WriteLine("\t\t\tCom3Timespan = Value_Slient_STX_Time3 * 10;");
                            strmWriter.WriteLine("\t\t}");
                        }
                        else
                        {
                            // For products outside the list, COM3 uses format 1 to step
                            // TxStartAdd3 up and back around the first send.
                            strmWriter.WriteLine("\t\tif (Slient_STX_Time3 == 0)");
                            strmWriter.WriteLine("\t\t{\t");
                            strmWriter.WriteLine("\t\t\tif (TXD_NoOfSTXBytes3 == 0)");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tHiLow3=0;");
                            // For byte format 0 on these products, COM3 sets the direction and
                            // sends the first data byte, as ports 1 and 2 do.
                            if (universalSerialDriverCommPort3._btRxEnableBit == 0)
                            {
                                strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                                strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit3_760(Data_Reg_Arry[((TxStartAdd3))]);");
                            }
                            else if (universalSerialDriverCommPort3._btRxEnableBit == 1)
                            {
                                // With TxStartAdd3 = 0, byte 1 goes out first, and the offset
                                // returns to 0 afterwards.
                                strmWriter.WriteLine("\t\t\t\t\tTxStartAdd3++;");
                                strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                                strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit3_760(Data_Reg_Arry[((TxStartAdd3))]);");
                                strmWriter.WriteLine("\t\t\t\t\tTxStartAdd3--;");
                            }
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t\telse");
                            strmWriter.WriteLine("\t\t\t{");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                            strmWriter.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                            strmWriter.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                            strmWriter.WriteLine("\t\t\t\t\tASCII_Transmit3_760(TXD_STX_ARRAY3[0]);");
                            strmWriter.WriteLine("\t\t\t}");
                            strmWriter.WriteLine("\t\t}");
                            strmWriter.WriteLine("\t\telse");
                            strmWriter.WriteLine("\t\t{");
                            strmWriter.WriteLine("\t\t\tCom3Delay = 1;");
                            strmWriter.WriteLine("\t\t\tif(Value_Slient_STX_Time3==0)"); // If silent time is 0, then mnimum driver level delay is provided
                            strmWriter.WriteLine("\t\t\t\tValue_Slient_STX_Time3=1;");
                            strmWriter.WriteLine("\t\t\tCom3Timespan = Value_Slient_STX_Time3 * 10;");
                            strmWriter.WriteLine("\t\t}");
                        }
                        strmWriter.WriteLine("\t\t}");
                        strmWriter.WriteLine("\t}\r\n");
                        // The port 3 previous value is updated on every call, outside the edge
                        // test.
                        strmWriter.WriteLine("\tPrevTransmitEnableBit3=TransmitEnableBit3;");
                        strmWriter.WriteLine("}\r\n");
                        // This empty ladder hook for port 3 is defined only when the port is in
                        // use.
                        strmWriter.WriteLine("void EXEC_ASCIICOM3_LADDER(void)");
                        strmWriter.WriteLine("{");
                        strmWriter.WriteLine("}");
                    }
                    // The file is closed only on this path.
                    strmWriter.Close();
                    // The writer is closed before this return, so the file is fully flushed to
                    // disk by the time the caller receives NONE.
                    return (Byte)SimulationErrorType.NONE;
            }
        }
    }
}
