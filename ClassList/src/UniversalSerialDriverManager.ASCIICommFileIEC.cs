/*
 * Writes the C source file ASCIIComm.c for a product's ASCII serial communication on up to three
 * ports, into HIO\Object\<product folder> under the process's current directory.
 * IsASCIIDriverPresentOnPort decides which ports are handled. For each present port, the first
 * matching entry in the parallel lists _serialDriverMgrPortList and _serialDriverMgrListIEC is
 * passed through ConvertTagIDToAddressValues and then ConvertIECToNativeSerialObject, and its
 * fields become C assignments. The output runs in a fixed order: declarations, then the
 * ASCIICommunication_Call body (locals, per-port settings, transmit calls), then a transmit
 * routine and an empty ladder hook per present port. Most product checks read
 * ProductDataInfo.iProductID, while the folder lookup and the transmit switches use pProductID.
 */
#region "Imports"
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
#endregion "Imports"
namespace ClassList
{
    public partial class UniversalSerialDriverManager
    {
        /// <summary>
        /// This writes ASCIIComm.c for the product: declarations, one settings function that fills
        /// each present port's variables, and a transmit routine per present port. The return value
        /// is always SimulationErrorType.NONE when the method completes.
        /// </summary>
        public byte CreateASCIICommunicationFile_NewIEC(int pProductID)
        {
            // Presence flags for ports 1, 2 and 3. They start false and are first set for the
            // buffer declarations. They are queried again before the local declarations and before
            // each port section, so each decision uses the driver list as it stands at that point.
            bool portAASCIIDriverPresent = false;
            bool portBASCIIDriverPresent = false;
            bool portCASCIIDriverPresent = false;
            // These hold the settings for port 1; sObject1 serves port 2 and sObject2 serves port
            // 3. Each starts as a new instance, so its fields can be read even when no list entry
            // matches the port. The instance is replaced by the converted entry when a match is
            // found.
            CommonConstants.UniversalSerialDriver sObject = new CommonConstants.UniversalSerialDriver();
            CommonConstants.UniversalSerialDriver sObject1 = new CommonConstants.UniversalSerialDriver();
            CommonConstants.UniversalSerialDriver sObject2 = new CommonConstants.UniversalSerialDriver();
            // Each enable mask has a single bit set, 1 << n, and each disable mask is its
            // complement within a byte, 255 - (1 << n). For n = 3, that gives 8 and 247. Only
            // indices 0 to 7 are filled, and the rest stay 0.
            int[] icIntSerialEnableBits = new int[16], icIntSerialDisableBits = new int[16]; int portAWTRIG123_2 = 0, portAWTRIG123_3 = 0;
            icIntSerialEnableBits[0] = 1;
            icIntSerialEnableBits[1] = 2;
            icIntSerialEnableBits[2] = 4;
            icIntSerialEnableBits[3] = 8;
            icIntSerialEnableBits[4] = 16;
            icIntSerialEnableBits[5] = 32;
            icIntSerialEnableBits[6] = 64;
            icIntSerialEnableBits[7] = 128;
            icIntSerialDisableBits[0] = 254;
            icIntSerialDisableBits[1] = 253;
            icIntSerialDisableBits[2] = 251;
            icIntSerialDisableBits[3] = 247;
            icIntSerialDisableBits[4] = 239;
            icIntSerialDisableBits[5] = 223;
            icIntSerialDisableBits[6] = 191;
            icIntSerialDisableBits[7] = 127;
            string productFolder = "";
            // FlexiPanel products use their folder name and other products use the product name.
            // Either way, it must match the folder under HIO\Object.
            if (CommonConstants.IsProductFlexiPanels(pProductID))
                productFolder = CommonConstants.GetFolderName(pProductID);
            else
                productFolder = CommonConstants.GetProductName(pProductID);

            // The output path is relative to the process's current directory, not to the
            // executable's directory.
            string strPath = Directory.GetCurrentDirectory();
            // The backslashes are joined by hand, which gives <current
            // directory>\HIO\Object\<product folder>. Nothing here checks that the folder exists.
            strPath = strPath + "\\HIO\\Object\\" + productFolder;
            // This is the single writer for the whole file. Every later WriteLine goes through it,
            // and it is closed just before the method returns.
            StreamWriter sw;
            // CreateText replaces any existing file. The product folder must already exist,
            // otherwise an exception is thrown before anything is written.
            sw = File.CreateText(strPath + @"\" + "ASCIIComm.c");

            // These globals are defined here, not declared extern. TransmitEnableBitN is set from
            // the trigger tag in ASCIICommunication_Call. PrevTransmitEnableBitN keeps its value
            // from the previous call of ASCIITxCommPortN, and together they give the rising-edge
            // test in each transmit routine.
            sw.WriteLine("extern unsigned char AllowTransmit1,AllowTransmit2,AllowTransmit3;");
            sw.WriteLine("unsigned char TransmitEnableBit1,PrevTransmitEnableBit1;");
            sw.WriteLine("unsigned char TransmitEnableBit2,PrevTransmitEnableBit2;");
            sw.WriteLine("unsigned char TransmitEnableBit3,PrevTransmitEnableBit3;");
            sw.WriteLine("unsigned short *TempPtr1,*SpShPtr1;");

            // The T5 typedefs must come before the first use of T5_PTBYTE, which is the extern
            // declaration of pSTRING further down. Moving them below that line would leave the
            // name undefined in C.
            sw.WriteLine("typedef unsigned char T5_BOOL;");
            sw.WriteLine("typedef unsigned char T5_BYTE;");
            sw.WriteLine("typedef T5_BOOL * T5_PTBOOL;");
            sw.WriteLine("typedef T5_BYTE * T5_PTBYTE;");

            // Presence is first read here to choose the buffer declarations. The same query is
            // repeated later for the local declarations and for each port section.
            portAASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(1));
            portBASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(2));
            portCASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(3));

            // This scheme check, like the one in the transmit routines, reads
            // ProductDataInfo.iProductID. The buffers declared here and the buffers the copy loops
            // write therefore follow the same product.
            if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
            {
                // Exactly one buffer declaration is emitted for each combination of ports present.
                // The three if-chains together cover all seven non-empty combinations. With no
                // driver present, nothing is declared.
                if (portAASCIIDriverPresent && portBASCIIDriverPresent != false && portCASCIIDriverPresent)
                {
                    // Each per-port buffer is 255 bytes. It is filled by the copy loop in that
                    // port's transmit routine and read at index 0 for the first byte sent.
                    sw.WriteLine("unsigned char ASCII_Data_Com1[255], ASCII_Data_Com2[255],ASCII_Data_Com3[255];");
                }
                else if (portAASCIIDriverPresent && portBASCIIDriverPresent != false && portCASCIIDriverPresent != true)
                {
                    sw.WriteLine("unsigned char ASCII_Data_Com1[255], ASCII_Data_Com2[255];");
                }
                else if (portAASCIIDriverPresent && portBASCIIDriverPresent != true && portCASCIIDriverPresent != false)
                {
                    // For example, with ports 1 and 3 present and port 2 absent, the first test
                    // fails on port 3, the second fails on port 2, and this line declares Com1 and
                    // Com3. Port 1 is required by every branch of this chain, so at most one of
                    // its four lines is written.
                    sw.WriteLine("unsigned char ASCII_Data_Com1[255], ASCII_Data_Com3[255];");
                }
                else if (portAASCIIDriverPresent && portBASCIIDriverPresent != true && portCASCIIDriverPresent != true)
                {
                    sw.WriteLine("unsigned char ASCII_Data_Com1[255];");
                }

                // The combinations without port 1 are handled by this chain and the next one, so
                // every buffer is declared exactly once.
                if (portAASCIIDriverPresent != true && portBASCIIDriverPresent != false && portCASCIIDriverPresent != false)
                {
                    // With ports 2 and 3 present and port 1 absent, this line declares both
                    // buffers. Any configuration that includes port 1 never reaches here, so no
                    // buffer name is declared twice.
                    sw.WriteLine("unsigned char ASCII_Data_Com2[255], ASCII_Data_Com3[255];");
                }
                else if (portAASCIIDriverPresent != true && portBASCIIDriverPresent != false && portCASCIIDriverPresent != true)
                {
                    sw.WriteLine("unsigned char ASCII_Data_Com2[255];");
                }

                // This separate test covers the one remaining case, which is port 3 alone. Port 3
                // together with port 1 was handled in the first chain, and port 3 together with
                // port 2 in the second.
                if (portAASCIIDriverPresent != true && portBASCIIDriverPresent != true && portCASCIIDriverPresent != false)
                {
                    sw.WriteLine("unsigned char ASCII_Data_Com3[255];");
                }
            }
            else
            {
                // Products outside the new scheme use one shared buffer for all ports, which is
                // why the transmit routines fall back to ASCII_Data.
                sw.WriteLine("unsigned char ASCII_Data[255];");
            }

            // The settings variables for each port are defined elsewhere. ASCIICommunication_Call
            // assigns them, and the transmit routines read TxStartAddN and TxNoBytesN from them.
            sw.WriteLine("extern unsigned short TxOutputBit1,RxOutputBit1,RxEnableBit1,TxNoBytesType1,TxNoBytes1,RxNoBytesType1,RxNoBytes1,TxStartAddType1,TxStartAdd1,RxStartAddType1,RxStartAdd1;");
            sw.WriteLine("extern unsigned short TxOutputBit2,RxOutputBit2,RxEnableBit2,TxNoBytesType2,TxNoBytes2,RxNoBytesType2,RxNoBytes2,TxStartAddType2,TxStartAdd2,RxStartAddType2,RxStartAdd2;");
            sw.WriteLine("extern unsigned short TxOutputBit3,RxOutputBit3,RxEnableBit3,TxNoBytesType3,TxNoBytes3,RxNoBytesType3,RxNoBytes3,TxStartAddType3,TxStartAdd3,RxStartAddType3,RxStartAdd3;");
            // Prototypes for all three transmit routines and ladder hooks are written whichever
            // ports are present. Only present ports get a call and a definition later, so the
            // prototype of an absent port is declared but never referenced in this file.
            sw.WriteLine("void ASCIICommunication_Call(void);");
            sw.WriteLine("void ASCIITxCommPort1(void);");
            sw.WriteLine("void ASCIITxCommPort2(void);");
            sw.WriteLine("void ASCIITxCommPort3(void);");
            sw.WriteLine("void EXEC_ASCIICOM1_LADDER(void);");
            sw.WriteLine("void EXEC_ASCIICOM2_LADDER(void);");
            sw.WriteLine("void EXEC_ASCIICOM3_LADDER(void);");
            // The ReadTwoBytes prototype is emitted only for the FL005 base. All other products do
            // not get it from this file.
            if (CommonConstants.ProductDataInfo.iProductID == 997 || CommonConstants.ProductDataInfo.iProductID == 995 || CommonConstants.ProductDataInfo.iProductID == 999 || CommonConstants.ProductDataInfo.iProductID == 1887 || CommonConstants.ProductDataInfo.iProductID == 1886 || CommonConstants.ProductDataInfo.iProductID == 994)
            { }
            else if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID))
            {
                // The six IDs in the empty first branch never get this prototype, even if the
                // FL005 check would also accept them, because that branch is tested first.
                sw.WriteLine("extern unsigned long ReadTwoBytes(unsigned long);");
            }

            // These are external driver entry points. The transmit routines call SetDirectionPortN
            // and then ASCII_TransmitN_760 with the first byte of the frame.
            sw.WriteLine("extern void write_serial_byte1(const unsigned char b);");
            sw.WriteLine("extern void write_serial_byte2(const unsigned char b);");
            sw.WriteLine("extern void ASCII_Transmit1_760(unsigned char );");
            sw.WriteLine("extern void ASCII_Transmit2_760(unsigned char );");
            sw.WriteLine("extern void SetDirectionPort1(void);");
            sw.WriteLine("extern void SetDirectionPort2(void);");
            sw.WriteLine("extern void SetDirectionPort3(void);");
            
            // Frame-shape variables for each port. The settings code writes the start, end and
            // checksum byte counts and the checksum selection codes. The transmit routines test
            // TXD_NoOfSTXBytesN to decide whether the first byte comes from the start frame or
            // from the data.
            sw.WriteLine("extern unsigned short TXD_NoOfSTXBytes1,TXD_NoOfETXBytes1,TXD_CRCSelection1,TXD_NoOfCRCBytes1,Value_Slient_STX_Time1,Value_Slient_ETX_Time1;");
            sw.WriteLine("extern unsigned short TXD_NoOfSTXBytes2,TXD_NoOfETXBytes2,TXD_CRCSelection2,TXD_NoOfCRCBytes2,Value_Slient_STX_Time2,Value_Slient_ETX_Time2;");
            sw.WriteLine("extern unsigned short TXD_NoOfSTXBytes3,TXD_NoOfETXBytes3,TXD_CRCSelection3,TXD_NoOfCRCBytes3,Value_Slient_STX_Time3,Value_Slient_ETX_Time3;");

            // Transmit flag variables for each port. Of these, the settings code assigns
            // Slient_STX_TimeN, Slient_ETX_TimeN, Checksum_Error_BitN, and RXD_ETX_FN when the
            // receive end frame is enabled.
            sw.WriteLine("extern unsigned short Signature1,TXD_STX_F1,TXD_ETX_F1,RXD_ETX_F1,TXD_Checksum_method1,RXD_Checksum_method1,Slient_STX_Time1,Slient_ETX_Time1,Checksum_Error_Bit1,STX_TXD_BIT1,TXD_COMTD_BIT1;");
            sw.WriteLine("extern unsigned short Signature2,TXD_STX_F2,RXD_STX_F2,TXD_ETX_F2,RXD_ETX_F2,TXD_Checksum_method2,RXD_Checksum_method2,Slient_STX_Time2,Slient_ETX_Time2,Checksum_Error_Bit2,STX_TXD_BIT2,TXD_COMTD_BIT2;");
            sw.WriteLine("extern unsigned short Signature3,TXD_STX_F3,RXD_STX_F3,TXD_ETX_F3,RXD_ETX_F3,TXD_Checksum_method3,RXD_Checksum_method3,Slient_STX_Time3,Slient_ETX_Time3,Checksum_Error_Bit3,STX_TXD_BIT3,TXD_COMTD_BIT3;");

            // Receive settings for each port. The settings code writes ASA_Byte_RXDN,
            // RXD_NoOfSTXBytesN, RXD_NoOfETXBytesN and RXD_NoOfCRCBytesN for every present port.
            // The remaining flags and values are written only when their option is enabled.
            sw.WriteLine("extern unsigned short ASA_Byte_RXD1,RXD_STX_F1,RXD_ON_bit1,RXD_After_break1,Value_RXD_After_break1,RXD_No_Bytes1,RXD_ETX_F1,RXD_COMTD_BIT1,Value_RXD_COMPT1,RXD_CRCSelection1,RXD_NoOfCRCBytes1,RXD_NoOfSTXBytes1,RXD_NoOfETXBytes1;");
            sw.WriteLine("extern unsigned short ASA_Byte_RXD2,RXD_STX_F2,RXD_ON_bit2,RXD_After_break2,Value_RXD_After_break2,RXD_No_Bytes2,RXD_ETX_F2,RXD_COMTD_BIT2,RXD_CRCSelection2,RXD_NoOfCRCBytes2,RXD_NoOfSTXBytes2,RXD_NoOfETXBytes2;");
            sw.WriteLine("extern unsigned short ASA_Byte_RXD3,RXD_STX_F3,RXD_ON_bit3,RXD_After_break3,Value_RXD_After_break3,RXD_No_Bytes3,RXD_ETX_F3,RXD_COMTD_BIT3,RXD_CRCSelection3,RXD_NoOfCRCBytes3,RXD_NoOfSTXBytes3,RXD_NoOfETXBytes3;");

            // Response timing variables. Response_TimeN, Response_BitN, Interframe_DelayN and
            // Retry_CountN receive the enable flags. The Value_ names receive the value read from
            // a tag or the literal, and only when the option is enabled.
            sw.WriteLine("extern unsigned short Response_Time1,Value_Response_Time1,Response_Bit1,Value_Response_Bit1,Interframe_Delay1,Value_Interframe_Delay1,Retry_Count1,Value_Retry_Count1;");
            // A trailing \r\n inside WriteLine only adds a blank line to the output and has no
            // effect on the C code.
            sw.WriteLine("extern unsigned short Response_Time2,Value_Response_Time2,Response_Bit2,Value_Response_Bit2,Interframe_Delay2,Value_Interframe_Delay2,Retry_Count2,Value_Retry_Count2;\r\n");

            sw.WriteLine("extern unsigned short Response_Time3,Value_Response_Time3,Response_Bit3,Value_Response_Bit3,Interframe_Delay3,Value_Interframe_Delay3,Retry_Count3,Value_Retry_Count3;\r\n");
            // Each frame array has five entries, which matches indexes 0 to 4 written by the
            // settings code whenever a frame is enabled with a nonzero count.
            sw.WriteLine("extern unsigned char TXD_STX_ARRAY1[5],TXD_ETX_ARRAY1[5],RXD_STX_ARRAY1[5],RXD_ETX_ARRAY1[5];");
            sw.WriteLine("extern unsigned char TXD_STX_ARRAY2[5],TXD_ETX_ARRAY2[5],RXD_STX_ARRAY2[5],RXD_ETX_ARRAY2[5];\r\n");
            sw.WriteLine("extern unsigned char TXD_STX_ARRAY3[5],TXD_ETX_ARRAY3[5],RXD_STX_ARRAY3[5],RXD_ETX_ARRAY3[5];\r\n");
           
            sw.WriteLine("extern unsigned short Toggle_STX_ETX;");
            // Text after // is copied into the generated file as a C comment. Com1Delay itself is
            // set to 1 by ASCIITxCommPort1 when a silent interval is enabled.
            sw.WriteLine("extern unsigned char Com1Delay; //if you want to use delay in driver make this flag = 1;");
            sw.WriteLine("extern unsigned char Com2Delay; //if you want to use delay in driver make this flag = 1;");
            sw.WriteLine("extern unsigned char Com3Delay; //if you want to use delay in driver make this flag = 1;");
            sw.WriteLine("extern unsigned char EXEC_PLC_ASCII1,EXEC_PLC_ASCII2,EXEC_PLC_ASCII3;");
            // Com1Timespan is set in ASCIITxCommPort1 to ten times the start silent value, so it
            // is never below 10.
            sw.WriteLine("extern unsigned short Com1Timespan; // com1 driver delay time = 255 * 100 usec");
            sw.WriteLine("extern unsigned short Com2Timespan; // com2 driver delay time = 255 * 100 usec");
            sw.WriteLine("extern unsigned short Com3Timespan; // com2 driver delay time = 255 * 100 usec");
            // Drv1Del1S, Drv2Del1S and Drv3Del1S are loaded from TimeOutN each time a transmit
            // starts without delay, and DrvNTimeout is cleared at the same point. TimeOut1 to
            // TimeOut3 come from the response timeout settings.
            sw.WriteLine("extern unsigned short Del1S,Drv1Del1S,Drv2Del1S,TimeOut1,Drv1Timeout,Drv2Timeout,TimeOut2;");
            sw.WriteLine("extern unsigned short Drv3Del1S,Drv3Timeout,TimeOut3;");
            // ByteFormatN receives the port's _btRxEnableBit value unchanged. The same field picks
            // the source of the first byte in the transmit routines.
            sw.WriteLine("extern unsigned char ByteFormat1;");
            sw.WriteLine("extern unsigned char ByteFormat2;");
            sw.WriteLine("extern unsigned char ByteFormat3;");
            // HiLow is only declared extern. HiLow1 to HiLow3 are defined here and set to 0 by the
            // transmit routine before a frame that starts with data.
            sw.WriteLine("extern unsigned char HiLow;");
            // Retry_FlagN is set to 0 in ASCIICommunication_Call just before each ASCIITxCommPortN
            // call. RetryCountN is reloaded from Value_Retry_CountN while the flag is 0.
            sw.WriteLine("extern unsigned char Retry_Flag1,Retry_Flag2,Retry_Flag3;");
            sw.WriteLine("unsigned char HiLow1,HiLow2,HiLow3;");
            sw.WriteLine("extern unsigned char RetryCount1,RetryCount2,RetryCount3;");

            // These receive the trigger enable flag and the transmit-complete enable flag of each
            // present port.
            sw.WriteLine("extern unsigned char ST_TX_Bit_Enable_1,TX_Complt_Bit_Enable_1;");
            sw.WriteLine("extern unsigned char ST_TX_Bit_Enable_2,TX_Complt_Bit_Enable_2;");
            sw.WriteLine("extern unsigned char ST_TX_Bit_Enable_3,TX_Complt_Bit_Enable_3;");

            // These are the base addresses of the BOOL, WORD and STRING tag tables. The generated
            // code reads entry Tag_Addr with ReadTwoBytes at base + Tag_Addr*2 and uses the result
            // as an index into pBOOL, pWORD or pSTRING.
            sw.WriteLine("extern unsigned long int Appl_Base_Ptr_BOOL;");
            sw.WriteLine("extern unsigned long int Appl_Base_Ptr_WORD;");
            sw.WriteLine("extern unsigned long int Appl_Base_Ptr_STRING;");

            sw.WriteLine("extern unsigned char *pBOOL;");
            sw.WriteLine("extern unsigned short *pWORD;");
            sw.WriteLine("extern T5_PTBYTE *pSTRING;");
            // reg_lo_hi and reg_lo_lo are shared globals that every word read in the settings code
            // reuses. Each read must finish building Val before the next read starts.
            sw.WriteLine("extern unsigned char reg_lo_hi,reg_lo_lo;");
 
            // The settings code for every present port and the transmit calls are written between
            // this header and the closing brace after the port 3 calls. Each call therefore
            // reloads all settings before any port transmits.
            sw.WriteLine("void ASCIICommunication_Call(void)");//Begin of function
            sw.WriteLine("{");
            // Local declarations in ASCIICommunication_Call depend on the product. The settings
            // code below emits statements using Temp, Val, Tag_Addr and temp_PrizmTagAddress, and
            // those statements rely on these declarations.
            if (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216 || CommonConstants.ProductDataInfo.iProductID == 1218 || CommonConstants.ProductDataInfo.iProductID == 1236 || CommonConstants.ProductDataInfo.iProductID == 1219 || CommonConstants.ProductDataInfo.iProductID == 1220 || CommonConstants.ProductDataInfo.iProductID == 1217 || CommonConstants.ProductDataInfo.iProductID == 1909 || CommonConstants.ProductDataInfo.iProductID == 1910 || CommonConstants.ProductDataInfo.iProductID == 1221 || CommonConstants.ProductDataInfo.iProductID == 1222 || CommonConstants.ProductDataInfo.iProductID == 1223 || CommonConstants.ProductDataInfo.iProductID == 1224 || CommonConstants.ProductDataInfo.iProductID == 1225 || CommonConstants.ProductDataInfo.iProductID == 1226 || CommonConstants.ProductDataInfo.iProductID == 1227 || CommonConstants.ProductDataInfo.iProductID == 1301 || CommonConstants.ProductDataInfo.iProductID == 1302 || CommonConstants.ProductDataInfo.iProductID == 1623 ||  CommonConstants.ProductDataInfo.iProductID == 1624 ||
                CommonConstants.ProductDataInfo.iProductID == 1228 || CommonConstants.ProductDataInfo.iProductID == 1235 || CommonConstants.ProductDataInfo.iProductID == 1229 || CommonConstants.ProductDataInfo.iProductID == 1261 || CommonConstants.ProductDataInfo.iProductID == 1262 || CommonConstants.ProductDataInfo.iProductID == 1263 || CommonConstants.ProductDataInfo.iProductID == 1264 ||
                CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)
                   )
            {
                // Products in this list declare only Temp here. Val is added by the per-port
                // checks below, which test the same IDs plus 1303, so Val appears once whenever
                // one of those ports is present.
                sw.WriteLine("\tunsigned int Temp;");
            }
            else if (CommonConstants.ProductDataInfo.iProductID == 1303)
            {
                // ID 1303 gets the same single Temp declaration as the list above. It is also in
                // the per-port Val lists, so its Val comes from there.
                sw.WriteLine("\tunsigned int Temp;");
            }
            else if (CommonConstants.ProductDataInfo.iProductID == 997 || CommonConstants.ProductDataInfo.iProductID == 995 || CommonConstants.ProductDataInfo.iProductID == 999 || CommonConstants.ProductDataInfo.iProductID == 1887 || CommonConstants.ProductDataInfo.iProductID == 1886 || CommonConstants.ProductDataInfo.iProductID == 994)
            {
                // These six IDs get all four locals here. They are not in the per-port Val lists,
                // so Val is declared only once for them.
                sw.WriteLine("\tunsigned int Temp;");
                sw.WriteLine("\tunsigned short Val;");
                sw.WriteLine("\tunsigned long temp_PrizmTagAddress=0;");
                sw.WriteLine("\tunsigned short  Tag_Addr;");
            }
            else if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID))
            {
                // The FL005 base declares Temp, Val and the tag helpers only when at least one port
                // has an ASCII driver. With no driver, the function body stays empty.
                portAASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(1));
                portBASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(2));
                portCASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(3));
                // A single present port is enough to declare all four locals.
                if (portAASCIIDriverPresent == true || portBASCIIDriverPresent == true || portCASCIIDriverPresent == true)
                {
                    sw.WriteLine("\tunsigned int Temp;");
                    sw.WriteLine("\tunsigned short Val;");
                    sw.WriteLine("\tunsigned long temp_PrizmTagAddress=0;");
                    sw.WriteLine("\tunsigned short  Tag_Addr;");
                }

            }
            else if (CommonConstants.ProductDataInfo.iProductID == 1874 || CommonConstants.ProductDataInfo.iProductID == 1875 || CommonConstants.ProductDataInfo.iProductID == 1743 || CommonConstants.ProductDataInfo.iProductID == 1767 || CommonConstants.ProductDataInfo.iProductID == 1752 || CommonConstants.ProductDataInfo.iProductID == 1754 || CommonConstants.ProductDataInfo.iProductID == 1753 || CommonConstants.ProductDataInfo.iProductID == 1758 || CommonConstants.ProductDataInfo.iProductID == 1765 || CommonConstants.ProductDataInfo.iProductID == 1764 || CommonConstants.ProductDataInfo.iProductID == 1759 || CommonConstants.ProductDataInfo.iProductID == 1772 || CommonConstants.ProductDataInfo.iProductID == 1773 || CommonConstants.ProductDataInfo.iProductID == 1760 || CommonConstants.ProductDataInfo.iProductID == 1766 || CommonConstants.ProductDataInfo.iProductID == 1749 || CommonConstants.ProductDataInfo.iProductID == 1750 || CommonConstants.ProductDataInfo.iProductID == 1744 || CommonConstants.ProductDataInfo.iProductID == 1745 || CommonConstants.ProductDataInfo.iProductID == 1746 || CommonConstants.ProductDataInfo.iProductID == 1747 || CommonConstants.ProductDataInfo.iProductID == 1770 || CommonConstants.ProductDataInfo.iProductID == 1755 || CommonConstants.ProductDataInfo.iProductID == 1756 || CommonConstants.ProductDataInfo.iProductID == 1549 || CommonConstants.ProductDataInfo.iProductID == 1548 || CommonConstants.ProductDataInfo.iProductID == 1528 || CommonConstants.ProductDataInfo.iProductID == 1545 || CommonConstants.ProductDataInfo.iProductID == 1533 || CommonConstants.ProductDataInfo.iProductID == 1547

               )
            {
                // These IDs get all four locals unconditionally. None of them is in the per-port
                // Val lists, so no second Val follows.
                sw.WriteLine("\tunsigned int Temp;");
                sw.WriteLine("\tunsigned short Val;");
                sw.WriteLine("\tunsigned long temp_PrizmTagAddress=0;");
                sw.WriteLine("\tunsigned short  Tag_Addr;");
            }
            else if (CommonConstants.ProductDataInfo.iProductID == 1259 || CommonConstants.ProductDataInfo.iProductID == 1265 || CommonConstants.ProductDataInfo.iProductID == 1260)
            {
            }
            else
            {
                // Any product that matched no earlier branch gets all four locals. Such a product
                // is outside the per-port Val lists, which hold only the first list's products and
                // 1303, so Val is not declared again.
                sw.WriteLine("\tunsigned int Temp;");
                sw.WriteLine("\tunsigned short Val;");
                sw.WriteLine("\tunsigned long temp_PrizmTagAddress=0;");
                sw.WriteLine("\tunsigned short  Tag_Addr;");
            }
            // Presence is queried again here and at the port 2 and port 3 sections. The flags
            // reflect the driver list as it stands when the port's settings are written.
            portAASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(1));
            // This records whether Val was already declared for port 1, or later for port 2. The
            // port 2 and port 3 checks test it, so Val is declared at most once from those three
            // places and the C function never declares the same local twice.
            bool refVarValVar = false;
            // For example, product 1215 with port 1 present gets Temp from the first list and Val
            // here, and refVarValVar becomes true, so ports 2 and 3 add no second Val. Product 997
            // is not in this list and already has Val from its own branch.
            if (portAASCIIDriverPresent && (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216 || CommonConstants.ProductDataInfo.iProductID == 1218 || CommonConstants.ProductDataInfo.iProductID == 1236 || CommonConstants.ProductDataInfo.iProductID == 1219 || CommonConstants.ProductDataInfo.iProductID == 1220 || CommonConstants.ProductDataInfo.iProductID == 1217 || CommonConstants.ProductDataInfo.iProductID == 1909 || CommonConstants.ProductDataInfo.iProductID == 1910 || CommonConstants.ProductDataInfo.iProductID == 1221 || CommonConstants.ProductDataInfo.iProductID == 1222 || CommonConstants.ProductDataInfo.iProductID == 1223 || CommonConstants.ProductDataInfo.iProductID == 1224 || CommonConstants.ProductDataInfo.iProductID == 1225 || CommonConstants.ProductDataInfo.iProductID == 1226 || CommonConstants.ProductDataInfo.iProductID == 1227 || CommonConstants.ProductDataInfo.iProductID == 1301 || CommonConstants.ProductDataInfo.iProductID == 1302 || CommonConstants.ProductDataInfo.iProductID == 1303 || CommonConstants.ProductDataInfo.iProductID == 1623 || 
                CommonConstants.ProductDataInfo.iProductID == 1624 ||
                CommonConstants.ProductDataInfo.iProductID == 1228 || CommonConstants.ProductDataInfo.iProductID == 1235 || CommonConstants.ProductDataInfo.iProductID == 1229 || CommonConstants.ProductDataInfo.iProductID == 1261 || CommonConstants.ProductDataInfo.iProductID == 1262 || CommonConstants.ProductDataInfo.iProductID == 1263 || CommonConstants.ProductDataInfo.iProductID == 1264 ||
                CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)
                   ))
            {
                sw.WriteLine("\tunsigned short Val;");
                refVarValVar = true;
            }
            // These two header comments are written even when port 1 has no driver, so they appear
            // in every generated file.
            sw.WriteLine("\t//----------------For COM1----------------------\r\n");
            sw.WriteLine("\t//----------------Variable INT----------------------\r\n");
            if (portAASCIIDriverPresent)
            {
                //Retriving the Serial Protocol data's from the Serial Driver list and copying it to the local variables
                for (int i = 0; i < _serialDriverMgrPortList.Count; i++)
                {
                    // Index i is used for both lists, so _serialDriverMgrPortList[i] must give the
                    // port number of _serialDriverMgrListIEC[i]. Converting with ToInt32 lets any
                    // numeric port value be compared with 1.
                    if (System.Convert.ToInt32(_serialDriverMgrPortList[i]) == 1)
                    {
                        CommonConstants.UniversalSerialDriverIEC iecObj = _serialDriverMgrListIEC[i];
                        // The tag IDs are resolved to addresses in place before the conversion, so
                        // the native object carries the numeric addresses written into the C code
                        // below.
                        ConvertTagIDToAddressValues(ref iecObj);
                        sObject = ConvertIECToNativeSerialObject(iecObj);
                        // The loop stops at the first entry for port 1, so a second entry for the
                        // same port is ignored.
                        break;
                    }
                }
                // The flags are converted to int and compared with 1 below. The raw values are
                // written to the C variables, so a value other than 0 or 1 is written as it is but
                // enables nothing in this method.
                int portAENRESPLCHK = System.Convert.ToInt32(sObject._btSettRespToutMSecEnable);
                int portAENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject._btSettRespToutBitEnable);
                int portAENINTERDELAYLCHK = System.Convert.ToInt32(sObject._btSettIRDelayEnable);
                int portAENRETYCOUNTLCHK = System.Convert.ToInt32(sObject._btSettRetryCountEnable);
                // These lines are written unconditionally, so the firmware sees the current byte
                // format and every enable flag on each call, even when an option is disabled.
                sw.WriteLine("\tByteFormat1=" + sObject._btRxEnableBit + ";");
                sw.WriteLine("\tResponse_Time1=" + portAENRESPLCHK + ";");
                sw.WriteLine("\tResponse_Bit1=" + portAENRESPMAJORTYPELCHK + ";");
                sw.WriteLine("\tInterframe_Delay1=" + portAENINTERDELAYLCHK + ";");
                sw.WriteLine("\tRetry_Count1=" + portAENRETYCOUNTLCHK + ";\r\n");


                //Parameter Settings for port A Ladder Communication
                sw.WriteLine("\t////----------------Parameter for Settings----------------------\r\n");
                //Response timeout in msec
                if (portAENRESPLCHK == 1)
                {
                    // The value source is chosen by type. A type equal to prefixByteVal reads the
                    // word tag at run time. A type of 75 emits the configured number directly as a
                    // literal. Any other type emits nothing, and the variable keeps its previous
                    // value.
                    if (sObject._btSettRespToutMSecNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject._usSettRespToutMSecAddress + ";");
                        // The tag number is doubled because the table at Appl_Base_Ptr_WORD holds
                        // two-byte entries. ReadTwoBytes returns the tag's index into pWORD. For
                        // example, tag 5 reads the entry at offset 10.
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        // The word is split into high and low bytes and then rebuilt, so Val ends
                        // up equal to the stored word. For example, 0x1234 gives reg_lo_hi 0x12,
                        // reg_lo_lo 0x34, and Val 0x1234.
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        // Only the tag-sourced timeout is scaled down by 10. The literal branch
                        // below stores the configured number unchanged, so the two sources are in
                        // different units before the clamp.
                        sw.WriteLine("\t\tTimeOut1=Val/10;\r\n");
                    }
                   
                    else if (sObject._btSettRespToutMSecNoOfBytesType == 75)
                    {
                        // In the literal case the Address field holds the configured number
                        // itself. The same field serves as a tag number or as a value, depending
                        // on the type.
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject._usSettRespToutMSecAddress + ";");
                        sw.WriteLine("\t\tTimeOut1=Val;\r\n");
                    }
                    // The minimum of 80 is applied after either source has set TimeOut1. A tag
                    // value is divided by 10 first and a literal is not. For example, a tag
                    // holding 500 gives 50, which is raised to 80. A literal 120 stays 120.
                    sw.WriteLine("\t\tif(TimeOut1<80)" );
                    sw.WriteLine("\t\tTimeOut1 = 80;" );

                }
                //Response timeout major type
                if (portAENRESPMAJORTYPELCHK == 1)
                {
                    // Unlike the timed values, the response bit is passed as the tag address
                    // itself, and no table lookup is emitted for it.
                    sw.WriteLine("\tValue_Response_Bit1=(unsigned short)" + sObject._usSettRespToutBitAddress + ";");
                }
                //Inter frame delay
                if (portAENINTERDELAYLCHK == 1)
                {
                    // The interframe delay uses the same two sources but has no division and no
                    // minimum. A tag holding 500 gives 500.
                    if (sObject._btSettIRDelayNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject._usSettIRDelayAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tValue_Interframe_Delay1=Val;\r\n");
                    }
                   
                    else if (sObject._btSettIRDelayNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject._usSettIRDelayAddress + ";");
                        sw.WriteLine("\t\tValue_Interframe_Delay1=Val;\r\n");
                    }
                }
                //Retry Cnt
                if (portAENRETYCOUNTLCHK == 1)
                {
                    // Value_Retry_Count1 set here is the value ASCIITxCommPort1 copies into
                    // RetryCount1 when Retry_Flag1 is 0.
                    if (sObject._btSettRetryCountNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject._usSettRetryCountAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tValue_Retry_Count1=Val;\r\n");
                    }
                    
                    else if (sObject._btSettRetryCountNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject._usSettRetryCountAddress + ";");
                        sw.WriteLine("\t\tValue_Retry_Count1=Val;\r\n");
                    }
                }

                sw.WriteLine("\t//----------------TXD Settings for COM1----------------------\r\n");
                //Start Address
                if (sObject._btStartAddrType == prefixStringVal)
                {
                    // Only the string type sets TxStartAdd1, through the STRING table, and any
                    // other type leaves it unchanged. ASCIITxCommPort1 uses TxStartAdd1 as RegNo
                    // to find the string to send.
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject._usStartAddress + ";");
                    sw.WriteLine("\tTxStartAdd1 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                //No of bytes
                if (sObject._btNoOfBytesType == prefixByteVal)
                {
                    // TxNoBytes1 gates transmission, because ASCIITxCommPort1 starts sending only
                    // when it is nonzero. Neither source limits its value.
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject._usNoOfBytesAddress + ";");
                    sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    sw.WriteLine("\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    sw.WriteLine("\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    sw.WriteLine("\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                    sw.WriteLine("\tTxNoBytes1=Val;\r\n");
                }
               
                else if (sObject._btNoOfBytesType == 75)
                {
                    sw.WriteLine("\tVal=(unsigned short)" + sObject._usNoOfBytesAddress + ";");
                    sw.WriteLine("\tTxNoBytes1=Val;\r\n");
                }

                // With the signature flag off, port 1 writes neither count here and does not reset
                // its sObject fields, as ports 2 and 3 do. The frame arrays below are then skipped
                // as well.
                int portATRANSSIGPSLELMT = System.Convert.ToInt32(sObject._btTransSignature);
                if (portATRANSSIGPSLELMT == 1)
                {
                    sw.WriteLine("\tTXD_NoOfSTXBytes1 =" + sObject._btNoOfBytesSTX + ";");
                    sw.WriteLine("\tTXD_NoOfETXBytes1 =" + sObject._btNoOfBytesETX + ";\r\n");
                }

                // The int flag is compared with Convert.ToByte(1), which is promoted to int, so
                // this is a plain test for 1.
                int portATRANSENCHKLELMT = System.Convert.ToInt32(sObject._btChecksumTransEnable);
                int portATRANSLRCELMT = System.Convert.ToInt32(sObject._btChecksumType1);
                int portATRANSBCCELMT = System.Convert.ToInt32(sObject._btChecksumType2);
                if (portATRANSENCHKLELMT == System.Convert.ToByte(1))
                {
                    // Checksum type pairs map to the selection codes the firmware expects:
                    // (0,0)→2, (0,1)→3, (0,2)→4, (0,3)→1 and (1,0)→0. Any other pair writes no
                    // TXD_CRCSelection1 line, and the variable keeps whatever value it had before.
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tTXD_CRCSelection1=2;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 1))
                        sw.WriteLine("\tTXD_CRCSelection1=3;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 2))
                        sw.WriteLine("\tTXD_CRCSelection1=4;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 3))
                        sw.WriteLine("\tTXD_CRCSelection1=1;");
                    if ((portATRANSLRCELMT == 1) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tTXD_CRCSelection1=0;");

                    // The byte count depends only on the first type. A first type of 0 means one
                    // checksum byte, and any other value means two. A pair such as (1,0) therefore
                    // gives selection 0 with two bytes.
                    if (portATRANSLRCELMT == 0)
                        sw.WriteLine("\tTXD_NoOfCRCBytes1=1;\r\n");
                    else
                        sw.WriteLine("\tTXD_NoOfCRCBytes1=2;\r\n");
                }
                else
                {
                    // With checksum disabled, the byte count is still written as 0 so that an
                    // earlier setting cannot carry over.
                    sw.WriteLine("\tTXD_NoOfCRCBytes1=0;\r\n");
                }
                //slient Interval STX
                int portASILE123_2 = System.Convert.ToInt32(sObject._usSilentIntervalSTX);
                // Slient_STX_Time1 takes the enable flag. ASCIITxCommPort1 tests it to choose
                // between sending at once and the delayed start.
                sw.WriteLine("\tSlient_STX_Time1=" + System.Convert.ToInt32(sObject._btSilentIntervalSTXEnable) + ";");
                // The silent interval value follows the same tag-or-literal rule. It is stored in
                // Value_Slient_STX_Time1 without scaling, and the transmit routine later
                // multiplies it by 10.
                if (sObject._btSilentIntervalSTXType == prefixByteVal)
                {
                    sw.WriteLine("\t\tTag_Addr = (unsigned short)" + portASILE123_2 + ";");
                    sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                    sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                    sw.WriteLine("\t\tValue_Slient_STX_Time1=Val;\r\n");
                }
                
                else if (sObject._btSilentIntervalSTXType == 75)
                {
                    sw.WriteLine("\t\tVal=(unsigned short)" + portASILE123_2 + ";");
                    sw.WriteLine("\tValue_Slient_STX_Time1=Val;\r\n");
                }


                int portASILE123_6 = 0;
                int portASILE123_7 = 0;
                // The ETX silent time for port 1 is always written as 0, so the register read
                // below is never emitted.
                sw.WriteLine("\tSlient_ETX_Time1=" + portASILE123_7 + ";");
                if (portASILE123_7 == 68)
                {
                    sw.WriteLine("\t\tTemp  = (Data_Reg_Arry[((" + portASILE123_6 + ")*2)+1]);");
                    sw.WriteLine("\t\tVal = (Temp << 8) & (0xff00);");
                    sw.WriteLine("\t\tTemp = (Data_Reg_Arry[((" + portASILE123_6 + ")*2)]) & (0x00ff);");
                    sw.WriteLine("\t\tVal = (unsigned short)((Val) | (Temp));");
                    sw.WriteLine("\t\tValue_Slient_ETX_Time1=Val;\r\n");
                }

                // Both values are fixed at 0, so this Checksum_Error_Bit1 line is not emitted. The
                // receive section below writes Checksum_Error_Bit1 from the configured address.
                int portAUPLDCRCELMT = 0;
                int portAUPLDBCCELMT = 0;
                if (portAUPLDCRCELMT == 1)
                    sw.WriteLine("\tChecksum_Error_Bit1 =(unsigned short)" + 0 + ";\r\n");

                // These hold the trigger tag address and its enable flag. ST_TX_Bit_Enable_1
                // receives the flag, but the trigger read below is emitted whether or not the flag
                // is set.
                int portAWTRIG123_1 = System.Convert.ToInt32(sObject._usStartTransAddr);
                int portAWTRIG123_8 = System.Convert.ToInt32(sObject._btStartTransEnable);
                sw.WriteLine("\tST_TX_Bit_Enable_1=" + portAWTRIG123_8 + ";");

                // These hold the trigger address divided by 8 and its remainder; address 19 gives
                // 2 and 3. Both locals are shared by all three ports and are overwritten in each
                // section.
                portAWTRIG123_2 = System.Convert.ToInt32(sObject._usStartTransAddr) / 8;
                portAWTRIG123_3 = System.Convert.ToInt32(sObject._usStartTransAddr) % 8;
                sw.WriteLine("\tTag_Addr = (unsigned short) " + portAWTRIG123_1 + "; ");
                // Bit tags use the BOOL base table with the same two-bytes-per-entry layout. pBOOL
                // is then indexed directly, so any nonzero byte sets the trigger.
                sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                sw.WriteLine("\tVal = *(pBOOL + temp_PrizmTagAddress);");
                // TransmitEnableBit1 mirrors the trigger tag on every call. ASCIITxCommPort1
                // compares it with PrevTransmitEnableBit1 to detect the change from off to on.
                sw.WriteLine("\tif(Val)");
                sw.WriteLine("\t{");
                sw.WriteLine("\t\t\tTransmitEnableBit1=1;");
                sw.WriteLine("\t}");
                sw.WriteLine("\telse");
                sw.WriteLine("\t{");
                sw.WriteLine("\t\t\tTransmitEnableBit1=0;");
                sw.WriteLine("\t}");

                // TX_Complt_Bit_Enable_1 is always written, while TxOutputBit1 gets the
                // complete-bit address only when the option is enabled. The transmit routine
                // clears the same tag on its own before sending.
                int portAWPRGC123_1 = System.Convert.ToInt32(sObject._usTransComplAddr);
                int portAWPRGC123_2 = System.Convert.ToInt32(sObject._btTransComplEnable);
                sw.WriteLine("\tTX_Complt_Bit_Enable_1=" + portAWPRGC123_2 + ";");
                if (portAWPRGC123_2 == 1)
                    sw.WriteLine("\tTxOutputBit1 =(unsigned short)" + portAWPRGC123_1 + ";\r\n");

                // The start-frame array is filled only when all three conditions hold: the
                // signature flag is on, the start-frame option is enabled and the count is
                // nonzero.
                int portAUTRANSTX_1 = System.Convert.ToInt32(sObject._btNoOfBytesSTX);
                int portAUTRANSTX_2 = System.Convert.ToInt32(sObject._btNoOfBytesSTXEnable);
                if (portATRANSSIGPSLELMT == 1)
                {
                    if (portAUTRANSTX_2 == 1 && portAUTRANSTX_1 != 0)
                    {
                        // All five start bytes are written whenever the frame is enabled with a
                        // nonzero count. The firmware uses only the first count bytes, and each
                        // value is printed in hexadecimal after a 0x prefix.
                        sw.WriteLine("\tTXD_STX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usSTXFrame0))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usSTXFrame1))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usSTXFrame2))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usSTXFrame3))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usSTXFrame4))) + ";");
                    }
                }

                // The end-frame array uses the same three conditions, with the end-frame enable
                // and count.
                int portAUTRANSTXETX_1 = System.Convert.ToInt32(sObject._btNoOfBytesETX);
                int portAUTRANSTXETX_2 = System.Convert.ToInt32(sObject._btNoOfBytesETXEnable);
                if (portATRANSSIGPSLELMT == 1)
                {
                    if (portAUTRANSTXETX_2 == 1 && portAUTRANSTXETX_1 != 0)
                    {
                        sw.WriteLine("\tTXD_ETX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usETXFrame0))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usETXFrame1))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usETXFrame2))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usETXFrame3))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usETXFrame4))) + ";");
                    }
                }

                sw.WriteLine("\t//----------------RXD Settings  For COM1----------------------\r\n");
                // The receive as-byte flag is written unchanged, whatever its value.
                int portARASB123_1 = System.Convert.ToInt32(sObject._btRecAsByteRecEnable);
                sw.WriteLine("\tASA_Byte_RXD1=" + portARASB123_1 + ";\r\n");
                int portARNOSB123_1 = System.Convert.ToInt32(sObject._btRecNoOfBytesSTXEnable);
                int portARNOSB123_2 = System.Convert.ToInt32(sObject._btRecNoOfBytesSTX);
                // RXD_NoOfSTXBytes1 is written from the count even when the start-frame option is
                // off. Only the array fill depends on the option.
                sw.WriteLine("\tRXD_NoOfSTXBytes1=" + portARNOSB123_2 + ";\r\n");
                int portARONENABIT123_1 = System.Convert.ToInt32(sObject._btRecOnBitEnable);
                if (portARONENABIT123_1 == 1)
                {
                    // Inside this branch the field equals 1, so RXD_ON_bit1 becomes 1 and
                    // RxEnableBit1 receives the enable tag address directly.
                    sw.WriteLine("\tRXD_ON_bit1=" + sObject._btRecOnBitEnable + ";\r\n");
                    sw.WriteLine("\tRxEnableBit1=(unsigned short)" + sObject._usRecOnBitAddress + ";\r\n");
                }
                // Receive start bytes are filled only when that option is enabled and the count is
                // nonzero, which is the same rule as for transmit.
                if (portARNOSB123_1 == 1 && portARNOSB123_2 != 0)
                {
                    sw.WriteLine("\tRXD_STX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecSTXFrame0))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecSTXFrame1))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecSTXFrame2))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecSTXFrame3))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecSTXFrame4))) + ";");
                }

                // portAENRESPLCHK is reused for the receive-after-break flag. The response timeout
                // section that used its first value is already finished.
                portAENRESPLCHK = System.Convert.ToInt32(sObject._btRecAfterBreakOfEnable);
                if (portAENRESPLCHK == 1)
                {
                    sw.WriteLine("\tRXD_After_break1=" + portAENRESPLCHK + ";\r\n");
                    if (sObject._btRecAfterBreakOfType == prefixByteVal)
                    {
                        // The word is built from two array bytes: element address*2+1 supplies the
                        // high byte and element address*2 the low byte. For address 3, that is
                        // elements 7 (high) and 6 (low).
                        sw.WriteLine("\tTemp  = (Data_Reg_Arry[((" + sObject._usRecAfterBreakOfAddress + ")*2)+1]);");
                        sw.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                        sw.WriteLine("\tTemp = (Data_Reg_Arry[((" + sObject._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                        sw.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");   
                        // A break time read from the data register array is doubled. A literal is
                        // stored as given. For example, a register value of 7 becomes 14, while a
                        // literal 7 stays 7.
                        sw.WriteLine("\tValue_RXD_After_break1=(unsigned short)(((Val)*2));\r\n");
                    }
                    
                    else if (sObject._btRecAfterBreakOfType == 75)
                    {
                        // For the literal type, the configured number is stored without doubling.
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject._usRecAfterBreakOfAddress + ";");
                        sw.WriteLine("\t\tValue_RXD_After_break1=Val;\r\n");
                    }
                }

                // This local is reused again, now for the receive byte-count enable.
                portAENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject._btRecNoOfByteEnable);
                if (portAENRESPMAJORTYPELCHK == 1)
                {
                    sw.WriteLine("\tRXD_No_Bytes1=" + portAENRESPMAJORTYPELCHK + ";\r\n");
                    
                    //Getting the value from the Prizm memory
                    if (sObject._btRecNoOfByteType == prefixByteVal)
                    {
                        sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject._usRecNoOfByteAddress + ";");
                        sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\treg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                        sw.WriteLine("\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        // Multiplying by 1 leaves the tag value unchanged, so the receive count is
                        // not scaled, unlike the tag-sourced break time.
                        sw.WriteLine("\tRxNoBytes1=(unsigned short)(((Val)*1));\r\n");
                    }
                    
                    else if (sObject._btRecNoOfByteType == 75)
                    {
                       sw.WriteLine("\t\tVal=(unsigned short)" + sObject._usRecNoOfByteAddress + ";");
                        sw.WriteLine("\t\tRxNoBytes1=Val;\r\n");
                    }
                }

                // This follows the same rule as the transmit start address: only the string type
                // sets RxStartAdd1.
                if (sObject._btRecStartAddrType == prefixStringVal)
                {
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject._usRecStartAddress + ";");
                    sw.WriteLine("\tRxStartAdd1 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                // portAENRESPMAJORTYPELCHK is reused for the receive end-frame enable, and
                // portARNORESP_1 holds the end-frame count.
                portAENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject._btRecNoOfBytesETXEnable);
                int portARNORESP_1 = System.Convert.ToInt32(sObject._btRecNoOfBytesETX);

                // The count is written here unconditionally and again in the enabled branch with
                // the same value, so its final value is the configured count either way.
                sw.WriteLine("\tRXD_NoOfETXBytes1=" + portARNORESP_1 + ";\r\n");
                if (portAENRESPMAJORTYPELCHK == 1)
                {
                    sw.WriteLine("\tRXD_ETX_F1=" + portAENRESPMAJORTYPELCHK + ";");
                    sw.WriteLine("\tRXD_NoOfETXBytes1=" + portARNORESP_1 + ";\r\n");

                }
                // Receive end bytes follow the same enable-and-nonzero rule.
                if (portAENRESPMAJORTYPELCHK == 1 && portARNORESP_1 != 0)
                {
                    sw.WriteLine("\tRXD_ETX_ARRAY1[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecETXFrame0))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY1[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecETXFrame1))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY1[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecETXFrame2))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY1[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecETXFrame3))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY1[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject._usRecETXFrame4))) + ";");
                }

                // Three locals are reused for the receive checksum: the enable flag, the first
                // type and the second type. The mapping to RXD_CRCSelection1 is the same as on
                // transmit; for example, the pair (0,2) gives selection 4 with one byte.
                portAENINTERDELAYLCHK = System.Convert.ToInt32(sObject._btRecChecksumEnable);
                portATRANSLRCELMT = System.Convert.ToInt32(sObject._btRecChecksumType1);
                portATRANSBCCELMT = System.Convert.ToInt32(sObject._btRecChecksumType2);
                if (portAENINTERDELAYLCHK == 1)
                {
                    //Replace the Checksumtype Numbers with respective Numbers
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tRXD_CRCSelection1=2;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 1))
                        sw.WriteLine("\tRXD_CRCSelection1=3;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 2))
                        sw.WriteLine("\tRXD_CRCSelection1=4;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 3))
                        sw.WriteLine("\tRXD_CRCSelection1=1;");
                    if ((portATRANSLRCELMT == 1) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tRXD_CRCSelection1=0;");
                    // As on transmit, a first type of 0 gives one receive checksum byte and
                    // anything else gives two.
                    if (portATRANSLRCELMT == 0)
                        sw.WriteLine("\tRXD_NoOfCRCBytes1=1;\r\n");
                    else
                        sw.WriteLine("\tRXD_NoOfCRCBytes1=2;\r\n");
                }
                else
                {
                    sw.WriteLine("\tRXD_NoOfCRCBytes1=0;\r\n");
                }

                // portAENINTERDELAYLCHK is reused for the receive complete flag. When it is set,
                // RxOutputBit1 receives the complete tag address.
                portAENINTERDELAYLCHK = System.Convert.ToInt32(sObject._btRecComplEnable);
                if (portAENINTERDELAYLCHK == 1)
                {
                    sw.WriteLine("\tRXD_COMTD_BIT1=" + portAENINTERDELAYLCHK + ";\r\n");
                    sw.WriteLine("\tRxOutputBit1=(unsigned short)" + sObject._usRecComplAddress + ";\r\n");
                }
                // portATRANSLRCELMT is reused to hold the checksum error bit address, not a
                // checksum type, for the line written below.
                portATRANSENCHKLELMT = System.Convert.ToInt32(sObject._btRecCheksumErrBitEnable);
                portATRANSLRCELMT = System.Convert.ToInt32(sObject._usRecCheksumErrBitAddress);
                if (portATRANSENCHKLELMT == 1)
                    sw.WriteLine("\tChecksum_Error_Bit1 =(unsigned short)" + portATRANSLRCELMT + ";\r\n");
            }
            // Port 2 presence is read again here. The port 2 section follows the layout of port 1,
            // using sObject1 and names ending in 2.
            portBASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(2));
            // Val is declared only if port 1 did not already declare it, to avoid a duplicate
            // local in the C function. This list differs slightly from the port 1 list.
            if (!refVarValVar && portBASCIIDriverPresent && (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216 || CommonConstants.ProductDataInfo.iProductID == 1218 || CommonConstants.ProductDataInfo.iProductID == 1236 || CommonConstants.ProductDataInfo.iProductID == 1219 || CommonConstants.ProductDataInfo.iProductID == 1220 || CommonConstants.ProductDataInfo.iProductID == 1217 || CommonConstants.ProductDataInfo.iProductID == 1909 || CommonConstants.ProductDataInfo.iProductID == 1910 || CommonConstants.ProductDataInfo.iProductID == 1221 || CommonConstants.ProductDataInfo.iProductID == 1222 || CommonConstants.ProductDataInfo.iProductID == 1223 || CommonConstants.ProductDataInfo.iProductID == 1224 || CommonConstants.ProductDataInfo.iProductID == 1225 || CommonConstants.ProductDataInfo.iProductID == 1226 || CommonConstants.ProductDataInfo.iProductID == 1227 || CommonConstants.ProductDataInfo.iProductID == 1228 || CommonConstants.ProductDataInfo.iProductID == 1235 || CommonConstants.ProductDataInfo.iProductID == 1229 || CommonConstants.ProductDataInfo.iProductID == 1261 || CommonConstants.ProductDataInfo.iProductID == 1262 || CommonConstants.ProductDataInfo.iProductID == 1263 || CommonConstants.ProductDataInfo.iProductID == 1264 || CommonConstants.ProductDataInfo.iProductID == 1301 || CommonConstants.ProductDataInfo.iProductID == 1302 || CommonConstants.ProductDataInfo.iProductID == 1303 || CommonConstants.ProductDataInfo.iProductID == 1623 || CommonConstants.ProductDataInfo.iProductID == 1624
                || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)
                ))
            {
                // Checked ID by ID, this test names the same products as the port 1 test in a
                // different order, so the once-only rule for Val works the same way for both
                // ports.
                sw.WriteLine("\tunsigned short Val;");
                refVarValVar = true;
            }
            if (portBASCIIDriverPresent)
            {
                // Unlike port 1, the port 2 header comments are written only when the driver is
                // present.
                sw.WriteLine("\t//----------------For COM2----------------------\r\n");
                //Retriving the Serial Protocol data's from the Serial Driver list and copying it to the local variables
                for (int i = 0; i < _serialDriverMgrPortList.Count; i++)
                {
                    // The first entry for port 2 wins. If none matches, sObject1 keeps its default
                    // values.
                    if (System.Convert.ToInt32(_serialDriverMgrPortList[i]) == 2)
                    {
                        CommonConstants.UniversalSerialDriverIEC iecObj = _serialDriverMgrListIEC[i];
                        ConvertTagIDToAddressValues(ref iecObj);
                        sObject1 = ConvertIECToNativeSerialObject(iecObj);
                        break;
                    }
                }

                //Parameter Settings for port B Ladder Communication
                sw.WriteLine("\t//----------------Parameter Settings for COM2----------------------\r\n");
                // The port 2 flags are converted and written the same way as the port 1 flags, and
                // the same values other than 0 or 1 pass through unchanged.
                int portBENRESPLCHK = System.Convert.ToInt32(sObject1._btSettRespToutMSecEnable);
                int portBENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject1._btSettRespToutBitEnable);
                int portBENINTERDELAYLCHK = System.Convert.ToInt32(sObject1._btSettIRDelayEnable);
                int portBENRETYCOUNTLCHK = System.Convert.ToInt32(sObject1._btSettRetryCountEnable);
                sw.WriteLine("\tByteFormat2=" + sObject1._btRxEnableBit + ";");
                sw.WriteLine("\tResponse_Time2=" + portBENRESPLCHK + ";");
                sw.WriteLine("\tResponse_Bit2=" + portBENRESPMAJORTYPELCHK + ";");
                sw.WriteLine("\tInterframe_Delay2=" + portBENINTERDELAYLCHK + ";");
                sw.WriteLine("\tRetry_Count2=" + portBENRETYCOUNTLCHK + ";\r\n");

                //Response timeout in msec
                if (portBENRESPLCHK == 1)
                {
                    // This makes the same tag-or-literal choice as port 1. A tag value is divided
                    // by 10 and a literal is not, and then TimeOut2 is raised to at least 80.
                    if (sObject1._btSettRespToutMSecNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject1._usSettRespToutMSecAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tTimeOut2=Val/10;\r\n");
                    }
                    
                    else if (sObject1._btSettRespToutMSecNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject1._usSettRespToutMSecAddress + ";");
                        sw.WriteLine("\t\tTimeOut2=Val;\r\n");
                    }
                    sw.WriteLine("\t\tif(TimeOut2<80)");
                    sw.WriteLine("\t\tTimeOut2 = 80;");

                }
                //Response timeout major type
                if (portBENRESPMAJORTYPELCHK == 1)
                {
                    // The response bit address is written directly, as for port 1.
                    sw.WriteLine("\tValue_Response_Bit2=(unsigned short)" + sObject1._usSettRespToutBitAddress + ";");
                }
                //Inter frame delay
                if (portBENINTERDELAYLCHK == 1)
                {
                    // The interframe delay for port 2 is not scaled, from either source.
                    if (sObject1._btSettIRDelayNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject1._usSettIRDelayAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tValue_Interframe_Delay2=Val;\r\n");
                    }
                   
                    else if (sObject1._btSettIRDelayNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject1._usSettIRDelayAddress + ";");
                        sw.WriteLine("\t\tValue_Interframe_Delay2=Val;\r\n");
                    }
                }
                //Retry Cnt
                if (portBENRETYCOUNTLCHK == 1)
                {
                    // Value_Retry_Count2 is the value ASCIITxCommPort2 reloads into RetryCount2
                    // when Retry_Flag2 is 0.
                    if (sObject1._btSettRetryCountNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject1._usSettRetryCountAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tValue_Retry_Count2=Val;\r\n");
                    }
                    
                    else if (sObject1._btSettRetryCountNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject1._usSettRetryCountAddress + ";");
                        sw.WriteLine("\t\tValue_Retry_Count2=Val;\r\n");
                    }
                }
               
                sw.WriteLine("\t//----------------TXD Settings for COM2----------------------");
                //Start Address
                if (sObject1._btStartAddrType == prefixStringVal)
                {
                    // TxStartAdd2 is set only for the string type, and ASCIITxCommPort2 uses it as
                    // RegNo.
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject1._usStartAddress + ";");
                    sw.WriteLine("\tTxStartAdd2 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                //No of bytes
                if (sObject1._btNoOfBytesType == prefixByteVal)
                {
                    // TxNoBytes2 must be nonzero for ASCIITxCommPort2 to start a transmission.
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject1._usNoOfBytesAddress + ";");
                    sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    sw.WriteLine("\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    sw.WriteLine("\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    sw.WriteLine("\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                    sw.WriteLine("\tTxNoBytes2=Val;\r\n");
                }
               
                else if (sObject1._btNoOfBytesType == 75)
                {
                    sw.WriteLine("\tVal=(unsigned short)" + sObject1._usNoOfBytesAddress + ";");
                    sw.WriteLine("\tTxNoBytes2=Val;\r\n");
                }

                int portBTRANSSIGPSLELMT = System.Convert.ToInt32(sObject1._btTransSignature);
                // When the port 2 transmit signature is off, the start and end frame settings are
                // forced to zero. Because of this, the counts written later for this port are 0
                // and no frame arrays are filled.
                if (portBTRANSSIGPSLELMT == 0)
                {
                    sObject1._btNoOfBytesSTXEnable = System.Convert.ToByte(0);
                    sObject1._btNoOfBytesETXEnable = System.Convert.ToByte(0);
                    sObject1._btNoOfBytesSTX = System.Convert.ToByte(0);
                    sObject1._btNoOfBytesETX = System.Convert.ToByte(0);
                }
                // With the signature on, the counts are written here and written again below from
                // the same fields.
                if (portBTRANSSIGPSLELMT == 1)
                {
                    sw.WriteLine("\tTXD_NoOfSTXBytes2 =" + sObject1._btNoOfBytesSTX + ";");
                    sw.WriteLine("\tTXD_NoOfETXBytes2 =" + sObject1._btNoOfBytesETX + ";\r\n");
                }

                // The checksum pairs map to the same selection codes as on port 1. These locals
                // are declared inside this block, so they are separate from the port 1 locals with
                // the same names.
                int portBTRANSENCHKLELMT = System.Convert.ToInt32(sObject1._btChecksumTransEnable);
                int portATRANSLRCELMT = System.Convert.ToInt32(sObject1._btChecksumType1);
                int portATRANSBCCELMT = System.Convert.ToInt32(sObject1._btChecksumType2);
                if (portBTRANSENCHKLELMT == System.Convert.ToByte(1))
                {
                    //Replace the Checksumtype Numbers with respective Numbers
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tTXD_CRCSelection2=2;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 1))
                        sw.WriteLine("\tTXD_CRCSelection2=3;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 2))
                        sw.WriteLine("\tTXD_CRCSelection2=4;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 3))
                        sw.WriteLine("\tTXD_CRCSelection2=1;");
                    if ((portATRANSLRCELMT == 1) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tTXD_CRCSelection2=0;");
                    if (portATRANSLRCELMT == 0)
                        sw.WriteLine("\tTXD_NoOfCRCBytes2=1;\r\n");
                    else
                        sw.WriteLine("\tTXD_NoOfCRCBytes2=2;\r\n");
                }
                else
                {
                    sw.WriteLine("\tTXD_NoOfCRCBytes2=0;\r\n");
                }
                //slient Interval STX
                int portBSILE123_2 = System.Convert.ToInt32(sObject1._usSilentIntervalSTX);
                // Slient_STX_Time2 takes the enable flag. The value below follows the same
                // tag-or-literal rule as port 1.
                sw.WriteLine("\tSlient_STX_Time2=" + System.Convert.ToInt32(sObject1._btSilentIntervalSTXEnable) + ";");
                
                if (sObject1._btSilentIntervalSTXType == prefixByteVal)
                {
                    sw.WriteLine("\t\tTag_Addr = (unsigned short)" + portBSILE123_2 + ";");
                    sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                    sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                    sw.WriteLine("\t\tValue_Slient_STX_Time2=Val;\r\n");
                }
                
                else if (sObject1._btSilentIntervalSTXType == 75)
                {
                    sw.WriteLine("\t\tVal=(unsigned short)" + portBSILE123_2 + ";");
                    sw.WriteLine("\tValue_Slient_STX_Time2=Val;\r\n");
                }
                
                int portBSILE123_6 = 0;
                int portBSILE123_7 = 0;
                // The ETX silent time for port 2 is always written as 0.
                sw.WriteLine("\tSlient_ETX_Time2=" + portBSILE123_7 + ";");
                if (portBSILE123_7 == 1)
                {
                    sw.WriteLine("\tValue_Slient_ETX_Time2=Data_Reg_Arry[" + portBSILE123_6 * 2 + "];");
                    sw.WriteLine("\tValue_Slient_ETX_Time2<<=8;");
                    sw.WriteLine("\tValue_Slient_ETX_Time2 |=Data_Reg_Arry[" + portBSILE123_6 * 2 + 1 + "];\r\n");
                }

                // Both values are fixed at 0, so this line is not emitted. The receive section
                // writes Checksum_Error_Bit2 from its configured address.
                int portBUPLDCRCELMT = 0;
                int portBUPLDBCCELMT = 0;
                if (portBUPLDCRCELMT == 1)
                    sw.WriteLine("\tChecksum_Error_Bit2 =(unsigned short)" + 0 + ";\r\n");

                // The port 2 trigger uses the same BOOL table lookup as port 1 and writes
                // TransmitEnableBit2.
                int portBWTRIGG123_1 = System.Convert.ToInt32(sObject1._usStartTransAddr);
                int portBWTRIGG123_8 = System.Convert.ToInt32(sObject1._btStartTransEnable);
                sw.WriteLine("\tST_TX_Bit_Enable_2=" + portBWTRIGG123_8 + ";");
                // The shared locals now hold port 2's trigger address divided by 8 and its
                // remainder.
                portAWTRIG123_2 = System.Convert.ToInt32(sObject1._usStartTransAddr) / 8;
                portAWTRIG123_3 = System.Convert.ToInt32(sObject1._usStartTransAddr) % 8;
                sw.WriteLine("\tTag_Addr = (unsigned short) " + portBWTRIGG123_1 + ";");
                sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                sw.WriteLine("\tVal = *(pBOOL + temp_PrizmTagAddress);");
                sw.WriteLine("\tif(Val)");
                sw.WriteLine("\t{");
                sw.WriteLine("\t\t\tTransmitEnableBit2=1;");
                sw.WriteLine("\t}");
                sw.WriteLine("\telse");
                sw.WriteLine("\t{");
                sw.WriteLine("\t\t\tTransmitEnableBit2=0;");
                sw.WriteLine("\t}");

                // TxOutputBit2 receives the complete tag address only when the complete option is
                // enabled.
                int portBWPRGC123_1 = System.Convert.ToInt32(sObject1._usTransComplAddr);
                int portBWPRGC123_2 = System.Convert.ToInt32(sObject1._btTransComplEnable);
                sw.WriteLine("\tTX_Complt_Bit_Enable_2=" + portBWPRGC123_2 + ";");
                if (portBWPRGC123_2 == 1)
                    sw.WriteLine("\tTxOutputBit2 =(unsigned short)" + portBWPRGC123_1 + ";\r\n");

                int portBUTRANSTX_1 = System.Convert.ToInt32(sObject1._btNoOfBytesSTX);
                int portBUTRANSTX_2 = System.Convert.ToInt32(sObject1._btNoOfBytesSTXEnable);
                // This is written regardless of the signature, so it is the final value for port
                // 2. After the reset above it can be nonzero only when the signature is on.
                sw.WriteLine("\tTXD_NoOfSTXBytes2=" + portBUTRANSTX_1 + ";\r\n");
                // The start-frame array is filled under the same three conditions as port 1.
                if (portBTRANSSIGPSLELMT == 1)
                {
                    if (portBUTRANSTX_2 == 1 && portBUTRANSTX_1 != 0)
                    {
                        sw.WriteLine("\tTXD_STX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usSTXFrame0))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usSTXFrame1))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usSTXFrame2))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usSTXFrame3))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usSTXFrame4))) + ";");
                    }
                }

                // TXD_NoOfETXBytes2 is also written unconditionally, and it is 0 when the
                // signature is off because of the reset above.
                int portBUTRANSTXETX_1 = System.Convert.ToInt32(sObject1._btNoOfBytesETX);
                int portBUTRANSTXETX_2 = System.Convert.ToInt32(sObject1._btNoOfBytesETXEnable);
                sw.WriteLine("\tTXD_NoOfETXBytes2=" + portBUTRANSTXETX_1 + ";\r\n");
                if (portBTRANSSIGPSLELMT == 1)
                {
                    if (portBUTRANSTXETX_2 == 1 && portBUTRANSTXETX_1 != 0)
                    {
                        sw.WriteLine("\tTXD_ETX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usETXFrame0))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usETXFrame1))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usETXFrame2))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usETXFrame3))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usETXFrame4))) + ";");
                    }
                }

                sw.WriteLine("\t//----------------RXD Settings  For COM2----------------------\r\n");
                // The receive settings for port 2 follow port 1 line for line.
                int portARASB123_1 = System.Convert.ToInt32(sObject1._btRecAsByteRecEnable);
                sw.WriteLine("\tASA_Byte_RXD2=" + portARASB123_1 + ";\r\n");
                int portARNOSB123_1 = System.Convert.ToInt32(sObject1._btRecNoOfBytesSTXEnable);
                int portARNOSB123_2 = System.Convert.ToInt32(sObject1._btRecNoOfBytesSTX);
                // This count is written even when the start-frame option is off, as for port 1.
                sw.WriteLine("\tRXD_NoOfSTXBytes2=" + portARNOSB123_2 + ";\r\n");
                int portARONENABIT123_1 = System.Convert.ToInt32(sObject1._btRecOnBitEnable);
                if (portARONENABIT123_1 == 1)
                {
                    sw.WriteLine("\tRXD_ON_bit2=" + sObject1._btRecOnBitEnable + ";\r\n");
                    sw.WriteLine("\tRxEnableBit2=(unsigned short)" + sObject1._usRecOnBitAddress + ";\r\n");
                }
                if (portARNOSB123_1 == 1 && portARNOSB123_2 != 0)
                {
                    sw.WriteLine("\tRXD_STX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecSTXFrame0))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecSTXFrame1))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecSTXFrame2))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecSTXFrame3))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecSTXFrame4))) + ";");
                }

                // portBENRESPLCHK is reused for the receive-after-break flag.
                portBENRESPLCHK = System.Convert.ToInt32(sObject1._btRecAfterBreakOfEnable);
                if (portBENRESPLCHK == 1)
                {
                    sw.WriteLine("\tRXD_After_break2=" + portBENRESPLCHK + ";\r\n");
                    if (sObject1._btRecAfterBreakOfType == prefixByteVal)
                    {
                        sw.WriteLine("\tTemp  = (Data_Reg_Arry[((" + sObject1._usRecAfterBreakOfAddress + ")*2)+1]);");
                        sw.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                        sw.WriteLine("\tTemp = (Data_Reg_Arry[((" + sObject1._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                        sw.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");     
                        // The port 2 tag-sourced break time is also doubled. Register value 7
                        // becomes 14, and the literal branch is not doubled.
                        sw.WriteLine("\tValue_RXD_After_break2=(unsigned short)(((Val)*2));\r\n");
                    }
                    
                    else if (sObject1._btRecAfterBreakOfType == 75)
                    {
                        // A literal break time is stored as given.
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject1._usRecAfterBreakOfAddress + ";");
                        sw.WriteLine("\t\tValue_RXD_After_break2=Val;\r\n");
                    }
                }

                // This local is reused for the receive byte-count enable, and the tag-sourced
                // count is not scaled.
                portBENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject1._btRecNoOfByteEnable);
                if (portBENRESPMAJORTYPELCHK == 1)
                {
                    sw.WriteLine("\tRXD_No_Bytes2=" + portBENRESPMAJORTYPELCHK + ";\r\n");
                    
                    if (sObject1._btRecNoOfByteType == prefixByteVal)
                    {
                        sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject1._usRecNoOfByteAddress + ";");
                        sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\tRxNoBytes2=(unsigned short)(((Val)*1));\r\n");
                    }
                    
                    else if (sObject1._btRecNoOfByteType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject1._usRecNoOfByteAddress + ";");
                        sw.WriteLine("\t\tRxNoBytes2=Val;\r\n");
                    }
                }
               
                // RxStartAdd2 is set only for the string type.
                if (sObject1._btRecStartAddrType == prefixStringVal)
                {
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject1._usRecStartAddress + ";");
                    sw.WriteLine("\tRxStartAdd2 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }

                // This local is reused for the end-frame enable. The count is written before the
                // test and, when the option is enabled, written again with the same value.
                portBENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject1._btRecNoOfBytesETXEnable);
                int portBNORESP_1 = System.Convert.ToInt32(sObject1._btRecNoOfBytesETX);
                sw.WriteLine("\tRXD_NoOfETXBytes2=" + portBNORESP_1 + ";\r\n");
                if (portBENRESPMAJORTYPELCHK == 1)
                {
                    sw.WriteLine("\tRXD_ETX_F2=" + portBENRESPMAJORTYPELCHK + ";");
                    sw.WriteLine("\tRXD_NoOfETXBytes2=" + portBNORESP_1 + ";\r\n");
                }
                if (portBENRESPMAJORTYPELCHK == 1 && portBNORESP_1 != 0)
                {
                    sw.WriteLine("\tRXD_ETX_ARRAY2[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecETXFrame0))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY2[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecETXFrame1))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY2[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecETXFrame2))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY2[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecETXFrame3))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY2[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject1._usRecETXFrame4))) + ";");
                }

                // The receive checksum for port 2 maps to the same selection codes; for example, a
                // first type of 1 gives two checksum bytes.
                portBENINTERDELAYLCHK = System.Convert.ToInt32(sObject1._btRecChecksumEnable);
                portATRANSLRCELMT = System.Convert.ToInt32(sObject1._btRecChecksumType1);
                portATRANSBCCELMT = System.Convert.ToInt32(sObject1._btRecChecksumType2);
                if (portBENINTERDELAYLCHK == 1)
                {
                    //Replace the Checksumtype Numbers with respective Numbers
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tRXD_CRCSelection2=2;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 1))
                        sw.WriteLine("\tRXD_CRCSelection2=3;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 2))
                        sw.WriteLine("\tRXD_CRCSelection2=4;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 3))
                        sw.WriteLine("\tRXD_CRCSelection2=1;");
                    if ((portATRANSLRCELMT == 1) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tRXD_CRCSelection2=0;");
                    if (portATRANSLRCELMT == 0)
                        sw.WriteLine("\tRXD_NoOfCRCBytes2=1;\r\n");
                    else
                        sw.WriteLine("\tRXD_NoOfCRCBytes2=2;\r\n");
                }
                else
                {
                    sw.WriteLine("\tRXD_NoOfCRCBytes2=0;\r\n");
                }

                // These are the receive complete flag and its tag address for port 2.
                portBENINTERDELAYLCHK = System.Convert.ToInt32(sObject1._btRecComplEnable);
                if (portBENINTERDELAYLCHK == 1)
                {
                    sw.WriteLine("\tRXD_COMTD_BIT2=" + portBENINTERDELAYLCHK + ";\r\n");
                    sw.WriteLine("\tRxOutputBit2=(unsigned short)" + sObject1._usRecComplAddress + ";\r\n");
                }
                
                // portATRANSLRCELMT now holds the checksum error bit address for port 2.
                portBTRANSENCHKLELMT = System.Convert.ToInt32(sObject1._btRecCheksumErrBitEnable);
                portATRANSLRCELMT = System.Convert.ToInt32(sObject1._usRecCheksumErrBitAddress);
                if (portBTRANSENCHKLELMT == 1)
                    sw.WriteLine("\tChecksum_Error_Bit2 =(unsigned short)" + portATRANSLRCELMT + ";\r\n");
            }
            // Port 3 presence is read here for the last time. The transmit calls and routine
            // definitions below use this value.
            portCASCIIDriverPresent = IsASCIIDriverPresentOnPort(System.Convert.ToByte(3));
            // This applies the same once-only rule to Val for port 3, with the same products as
            // the port 1 and port 2 lists.
            if (!refVarValVar && portCASCIIDriverPresent && (CommonConstants.ProductDataInfo.iProductID == 1215 || CommonConstants.ProductDataInfo.iProductID == 1216 || CommonConstants.ProductDataInfo.iProductID == 1218 || CommonConstants.ProductDataInfo.iProductID == 1236 || CommonConstants.ProductDataInfo.iProductID == 1219 || CommonConstants.ProductDataInfo.iProductID == 1220 || CommonConstants.ProductDataInfo.iProductID == 1217 || CommonConstants.ProductDataInfo.iProductID == 1221 || CommonConstants.ProductDataInfo.iProductID == 1222 || CommonConstants.ProductDataInfo.iProductID == 1223 || CommonConstants.ProductDataInfo.iProductID == 1224 || CommonConstants.ProductDataInfo.iProductID == 1225 || CommonConstants.ProductDataInfo.iProductID == 1227 || CommonConstants.ProductDataInfo.iProductID == 1624 || CommonConstants.ProductDataInfo.iProductID == 1623 || CommonConstants.ProductDataInfo.iProductID == 1226 || CommonConstants.ProductDataInfo.iProductID == 1909 || CommonConstants.ProductDataInfo.iProductID == 1910 || CommonConstants.ProductDataInfo.iProductID == 1301 || CommonConstants.ProductDataInfo.iProductID == 1302 || CommonConstants.ProductDataInfo.iProductID == 1303 || CommonConstants.ProductDataInfo.iProductID == 1228 || CommonConstants.ProductDataInfo.iProductID == 1235 || CommonConstants.ProductDataInfo.iProductID == 1229 || CommonConstants.ProductDataInfo.iProductID == 1261 || CommonConstants.ProductDataInfo.iProductID == 1262 || CommonConstants.ProductDataInfo.iProductID == 1263 || CommonConstants.ProductDataInfo.iProductID == 1264
                || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)
                ))
            {
                // refVarValVar is not set here because nothing after this point reads it.
                sw.WriteLine("\tunsigned short Val;");
            }
            // As with port 1, these headers are written even when port 3 has no driver.
            sw.WriteLine("\t//----------------For COM3----------------------\r\n");
            sw.WriteLine("\t//----------------Variable INT----------------------\r\n");
            if (portCASCIIDriverPresent)
            {
                // This finds the first entry for port 3 in the parallel lists and resolves its tag
                // IDs before conversion, as for the other ports.
                for (int i = 0; i < _serialDriverMgrPortList.Count; i++)
                {
                    // The first entry for port 3 wins. If none matches, sObject2 keeps its default
                    // values.
                    if (System.Convert.ToInt32(_serialDriverMgrPortList[i]) == 3)
                    {
                        CommonConstants.UniversalSerialDriverIEC iecObj = _serialDriverMgrListIEC[i];
                        ConvertTagIDToAddressValues(ref iecObj);
                        sObject2 = ConvertIECToNativeSerialObject(iecObj);
                        break;
                    }
                }
                //Parameter Settings for port C Ladder Communication
                int portCENRESPLCHK = System.Convert.ToInt32(sObject2._btSettRespToutMSecEnable);
                // The port 3 flags follow the port 1 pattern, without a separate parameter
                // settings header.
                int portCENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject2._btSettRespToutBitEnable);
                int portCENINTERDELAYLCHK = System.Convert.ToInt32(sObject2._btSettIRDelayEnable);
                int portCENRETYCOUNTLCHK = System.Convert.ToInt32(sObject2._btSettRetryCountEnable);
                sw.WriteLine("\tByteFormat3=" + sObject2._btRxEnableBit + ";");
                sw.WriteLine("\tResponse_Time3=" + portCENRESPLCHK + ";");
                sw.WriteLine("\tResponse_Bit3=" + portCENRESPMAJORTYPELCHK + ";");
                sw.WriteLine("\tInterframe_Delay3=" + portCENINTERDELAYLCHK + ";");
                sw.WriteLine("\tRetry_Count3=" + portCENRETYCOUNTLCHK + ";\r\n");

                //Response timeout in msec
                if (portCENRESPLCHK == 1)
                {
                    // TimeOut3 gets the tag value divided by 10 or the literal unchanged, and is
                    // then raised to at least 80.
                    if (sObject2._btSettRespToutMSecNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject2._usSettRespToutMSecAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tTimeOut3=Val/10;\r\n");
                    }
                    
                    else if (sObject2._btSettRespToutMSecNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject2._usSettRespToutMSecAddress + ";");
                        sw.WriteLine("\t\tTimeOut3=Val;\r\n");
                    }
                    sw.WriteLine("\t\tif(TimeOut3<80)");
                    sw.WriteLine("\t\tTimeOut3 = 80;");

                }
                //Response timeout major type
                if (portCENRESPMAJORTYPELCHK == 1)
                {
                    // The response bit address is written directly.
                    sw.WriteLine("\tValue_Response_Bit3=(unsigned short)" + sObject2._usSettRespToutBitAddress + ";");
                }
                //Inter frame delay
                if (portCENINTERDELAYLCHK == 1)
                {
                    // The interframe delay for port 3 is not scaled.
                    if (sObject2._btSettIRDelayNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject2._usSettIRDelayAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tValue_Interframe_Delay3=Val;\r\n");
                    }
                    
                    else if (sObject2._btSettIRDelayNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject2._usSettIRDelayAddress + ";");
                        sw.WriteLine("\t\tValue_Interframe_Delay3=Val;\r\n");
                    }
                }
                //Retry Cnt
                if (portCENRETYCOUNTLCHK == 1)
                {
                    // Value_Retry_Count3 is reloaded into RetryCount3 by ASCIITxCommPort3.
                    if (sObject2._btSettRetryCountNoOfBytesType == prefixByteVal)
                    {
                        sw.WriteLine("\t\tTag_Addr = (unsigned short)" + sObject2._usSettRetryCountAddress + ";");
                        sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress) ;");
                        sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\t\tValue_Retry_Count3=Val;\r\n");
                    }
                    
                    else if (sObject2._btSettRetryCountNoOfBytesType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject2._usSettRetryCountAddress + ";");
                        sw.WriteLine("\t\tValue_Retry_Count3=Val;\r\n");
                    }
                }

                sw.WriteLine("\t//----------------TXD Settings for COM3----------------------");
                //Start Address
                if (sObject2._btStartAddrType == prefixStringVal)
                {
                    // TxStartAdd3 is set only for the string type. The transmit routine may raise
                    // it by one around the first-byte call.
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject2._usStartAddress + ";");
                    sw.WriteLine("\tTxStartAdd3 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }
                //No of bytes
                if (sObject2._btNoOfBytesType == prefixByteVal)
                {
                    // TxNoBytes3 both gates transmission and sets how many buffer bytes
                    // ASCIITxCommPort3 clears before copying.
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject2._usNoOfBytesAddress + ";");
                    sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    sw.WriteLine("\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    sw.WriteLine("\treg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                    sw.WriteLine("\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                    sw.WriteLine("\tTxNoBytes3=Val;\r\n");
                }
                
                else if (sObject2._btNoOfBytesType == 75)
                {
                    sw.WriteLine("\tVal=(unsigned short)" + sObject2._usNoOfBytesAddress + ";");
                    sw.WriteLine("\tTxNoBytes3=Val;\r\n");
                }

                int portCTRANSSIGPSLELMT = System.Convert.ToInt32(sObject2._btTransSignature);
                // This applies the same reset for port 3. With the signature off,
                // TXD_NoOfSTXBytes3 and TXD_NoOfETXBytes3 come out as 0.
                if (portCTRANSSIGPSLELMT == 0)
                {
                    sObject2._btNoOfBytesSTXEnable = System.Convert.ToByte(0);
                    sObject2._btNoOfBytesETXEnable = System.Convert.ToByte(0);
                    sObject2._btNoOfBytesSTX = System.Convert.ToByte(0);
                    sObject2._btNoOfBytesETX = System.Convert.ToByte(0);
                }
                // With the signature on, the counts are written here and written again below from
                // the same fields.
                if (portCTRANSSIGPSLELMT == 1)
                {
                    sw.WriteLine("\tTXD_NoOfSTXBytes3 =" + sObject2._btNoOfBytesSTX + ";");
                    sw.WriteLine("\tTXD_NoOfETXBytes3 =" + sObject2._btNoOfBytesETX + ";\r\n");
                }

                // The checksum mapping for port 3 is the same, using this block's own locals.
                int portCTRANSENCHKLELMT = System.Convert.ToInt32(sObject2._btChecksumTransEnable);
                int portATRANSLRCELMT = System.Convert.ToInt32(sObject2._btChecksumType1);
                int portATRANSBCCELMT = System.Convert.ToInt32(sObject2._btChecksumType2);
                if (portCTRANSENCHKLELMT == System.Convert.ToByte(1))
                {
                    //Replace the Checksumtype Numbers with respective Numbers
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tTXD_CRCSelection3=2;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 1))
                        sw.WriteLine("\tTXD_CRCSelection3=3;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 2))
                        sw.WriteLine("\tTXD_CRCSelection3=4;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 3))
                        sw.WriteLine("\tTXD_CRCSelection3=1;");
                    if ((portATRANSLRCELMT == 1) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tTXD_CRCSelection3=0;");

                    if (portATRANSLRCELMT == 0)
                        sw.WriteLine("\tTXD_NoOfCRCBytes3=1;\r\n");
                    else
                        sw.WriteLine("\tTXD_NoOfCRCBytes3=2;\r\n");
                }
                else
                {
                    sw.WriteLine("\tTXD_NoOfCRCBytes3=0;\r\n");
                }
                //slient Interval STX
                int portCSILE123_2 = System.Convert.ToInt32(sObject2._usSilentIntervalSTX);
                // Slient_STX_Time3 takes the enable flag, and the value follows the same
                // tag-or-literal rule.
                sw.WriteLine("\tSlient_STX_Time3=" + System.Convert.ToInt32(sObject2._btSilentIntervalSTXEnable) + ";");
                
                if (sObject2._btSilentIntervalSTXType == prefixByteVal)
                {
                    sw.WriteLine("\t\tTag_Addr = (unsigned short)" + portCSILE123_2 + ";");
                    sw.WriteLine("\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                    sw.WriteLine("\t\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                    sw.WriteLine("\t\treg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                    sw.WriteLine("\t\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                    sw.WriteLine("\t\tValue_Slient_STX_Time3=Val;\r\n");
                }
               
                else if (sObject2._btSilentIntervalSTXType == 75)
                {
                    sw.WriteLine("\t\tVal=(unsigned short)" + portCSILE123_2 + ";");
                    sw.WriteLine("\tValue_Slient_STX_Time3=Val;\r\n");
                }
                
                int portCSILE123_6 = 0;
                int portCSILE123_7 = 0;
                // The ETX silent time for port 3 is always written as 0.
                sw.WriteLine("\tSlient_ETX_Time3=" + portCSILE123_7 + ";");
                if (portCSILE123_7 == 1)
                {
                    sw.WriteLine("\tValue_Slient_ETX_Time3=Data_Reg_Arry[" + portCSILE123_6 * 2 + "];");
                    sw.WriteLine("\tValue_Slient_ETX_Time3<<=8;");
                    sw.WriteLine("\tValue_Slient_ETX_Time3 |=Data_Reg_Arry[" + portCSILE123_6 * 2 + 1 + "];\r\n");
                }

                // Both values are fixed at 0, so this line is not emitted.
                int portCUPLDCRCELMT = 0;
                int portCUPLDBCCELMT = 0;
                if (portCUPLDCRCELMT == 1)
                    sw.WriteLine("\tChecksum_Error_Bit3 =(unsigned short)" + 0 + ";\r\n");

                // This reads the port 3 trigger and writes TransmitEnableBit3 for edge detection
                // in ASCIITxCommPort3.
                int portCWTRIG123_1 = System.Convert.ToInt32(sObject2._usStartTransAddr);
                int portCWTRIG123_8 = System.Convert.ToInt32(sObject2._btStartTransEnable);
                sw.WriteLine("\tST_TX_Bit_Enable_3=" + portCWTRIG123_8 + ";");
                portAWTRIG123_2 = System.Convert.ToInt32(sObject2._usStartTransAddr) / 8;
                portAWTRIG123_3 = System.Convert.ToInt32(sObject2._usStartTransAddr) % 8;
                sw.WriteLine("\tTag_Addr = (unsigned short) " + portCWTRIG123_1 + ";");
                sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                sw.WriteLine("\tVal = *(pBOOL + temp_PrizmTagAddress);");
                sw.WriteLine("\tif(Val)");
                sw.WriteLine("\t{");
                sw.WriteLine("\t\t\tTransmitEnableBit3=1;");
                sw.WriteLine("\t}");
                sw.WriteLine("\telse");
                sw.WriteLine("\t{");
                sw.WriteLine("\t\t\tTransmitEnableBit3=0;");
                sw.WriteLine("\t}");

                // TxOutputBit3 is set only when the complete option is enabled.
                int portCWPRGC123_1 = System.Convert.ToInt32(sObject2._usTransComplAddr);
                int portCWPRGC123_2 = System.Convert.ToInt32(sObject2._btTransComplEnable);
                sw.WriteLine("\tTX_Complt_Bit_Enable_3=" + portCWPRGC123_2 + ";");
                if (portCWPRGC123_2 == 1)
                    sw.WriteLine("\tTxOutputBit3 =(unsigned short)" + portCWPRGC123_1 + ";\r\n");

                int portCUTRANSTX_1 = System.Convert.ToInt32(sObject2._btNoOfBytesSTX);
                int portCUTRANSTX_2 = System.Convert.ToInt32(sObject2._btNoOfBytesSTXEnable);
                // This line is written unconditionally and is 0 when the signature is off.
                sw.WriteLine("\tTXD_NoOfSTXBytes3=" + portCUTRANSTX_1 + ";\r\n");
                if (portCTRANSSIGPSLELMT == 1)
                {
                    // The start frame is filled under the same three conditions as the other
                    // ports.
                    if (portCUTRANSTX_2 == 1 && portCUTRANSTX_1 != 0)
                    {
                        sw.WriteLine("\tTXD_STX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usSTXFrame0))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usSTXFrame1))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usSTXFrame2))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usSTXFrame3))) + ";");
                        sw.WriteLine("\tTXD_STX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usSTXFrame4))) + ";");
                    }
                }

                int portCUTRANSTXETX_1 = System.Convert.ToInt32(sObject2._btNoOfBytesETX);
                int portCUTRANSTXETX_2 = System.Convert.ToInt32(sObject2._btNoOfBytesETXEnable);
                // The end-frame count and array follow the same rule.
                sw.WriteLine("\tTXD_NoOfETXBytes3=" + portCUTRANSTXETX_1 + ";\r\n");
                if (portCTRANSSIGPSLELMT == 1)
                {
                    if (portCUTRANSTXETX_2 == 1 && portCUTRANSTXETX_1 != 0)
                    {
                        sw.WriteLine("\tTXD_ETX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usETXFrame0))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usETXFrame1))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usETXFrame2))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usETXFrame3))) + ";");
                        sw.WriteLine("\tTXD_ETX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usETXFrame4))) + ";");
                    }
                }

                sw.WriteLine("\t//----------------RXD Settings  For COM3----------------------\r\n");
                // The receive settings for port 3 follow the port 1 layout.
                int portARASB123_1 = System.Convert.ToInt32(sObject2._btRecAsByteRecEnable);
                sw.WriteLine("\tASA_Byte_RXD3=" + portARASB123_1 + ";\r\n");
                int portARNOSB123_1 = System.Convert.ToInt32(sObject2._btRecNoOfBytesSTXEnable);
                int portARNOSB123_2 = System.Convert.ToInt32(sObject2._btRecNoOfBytesSTX);
                sw.WriteLine("\tRXD_NoOfSTXBytes3=" + portARNOSB123_2 + ";\r\n");
                int portARONENABIT123_1 = System.Convert.ToInt32(sObject2._btRecOnBitEnable);
                if (portARONENABIT123_1 == 1)
                {
                    sw.WriteLine("\tRXD_ON_bit3=" + sObject2._btRecOnBitEnable + ";\r\n");
                    sw.WriteLine("\tRxEnableBit3=(unsigned short)" + sObject2._usRecOnBitAddress + ";\r\n");
                }
                if (portARNOSB123_1 == 1 && portARNOSB123_2 != 0)
                {
                    sw.WriteLine("\tRXD_STX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecSTXFrame0))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecSTXFrame1))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecSTXFrame2))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecSTXFrame3))) + ";");
                    sw.WriteLine("\tRXD_STX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecSTXFrame4))) + ";");
                }

                // portCENRESPLCHK is reused for the receive-after-break flag.
                portCENRESPLCHK = System.Convert.ToInt32(sObject2._btRecAfterBreakOfEnable);
                if (portCENRESPLCHK == 1)
                {
                    sw.WriteLine("\tRXD_After_break3=" + portCENRESPLCHK + ";\r\n");
                    if (sObject2._btRecAfterBreakOfType == prefixByteVal)
                    {
                        sw.WriteLine("\tTemp  = (Data_Reg_Arry[((" + sObject2._usRecAfterBreakOfAddress + ")*2)+1]);");
                        sw.WriteLine("\tVal = (Temp << 8) & (0xff00);");
                        sw.WriteLine("\tTemp = (Data_Reg_Arry[((" + sObject2._usRecAfterBreakOfAddress + ")*2)]) & (0x00ff);");
                        sw.WriteLine("\tVal = (unsigned short)((Val) | (Temp));");   
                        // The port 3 tag-sourced break time is doubled as well, and the literal
                        // branch below is not.
                        sw.WriteLine("\tValue_RXD_After_break3=(unsigned short)(((Val)*2));\r\n");
                    }
                    
                   else if (sObject2._btRecAfterBreakOfType == 75)
                    {
                        sw.WriteLine("\t\tVal=(unsigned short)" + sObject2._usRecAfterBreakOfAddress + ";");
                        sw.WriteLine("\t\tValue_RXD_After_break3=Val;\r\n");
                    }
                }

                // This local is reused for the byte-count enable, and the tag-sourced receive
                // count is not scaled.
                portCENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject2._btRecNoOfByteEnable);
                if (portCENRESPMAJORTYPELCHK == 1)
                {
                    sw.WriteLine("\tRXD_No_Bytes3=" + portCENRESPMAJORTYPELCHK + ";\r\n");
                    if (sObject2._btRecNoOfByteType == prefixByteVal)
                    { 
                        sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject2._usRecNoOfByteAddress + ";");
                        sw.WriteLine("\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_WORD+(Tag_Addr*2));");
                        sw.WriteLine("\treg_lo_hi = *(pWORD + temp_PrizmTagAddress) >>8;");
                        sw.WriteLine("\treg_lo_lo = *(pWORD + temp_PrizmTagAddress);");
                        sw.WriteLine("\tVal = (reg_lo_hi << 8) + reg_lo_lo;");
                        sw.WriteLine("\tRxNoBytes3=(unsigned short)(((Val)*1));\r\n");
                    }
                    
                    else if (sObject2._btRecNoOfByteType == 75)
                    {
                       sw.WriteLine("\t\tVal=(unsigned short)" + sObject2._usRecNoOfByteAddress + ";");
                        sw.WriteLine("\t\tRxNoBytes3=Val;\r\n");
                    }
                }
               
                // RxStartAdd3 is set only for the string type.
                if (sObject2._btRecStartAddrType == prefixStringVal)
                {
                    sw.WriteLine("\tTag_Addr = (unsigned short)" + sObject2._usRecStartAddress + ";");
                    sw.WriteLine("\tRxStartAdd3 = ReadTwoBytes(Appl_Base_Ptr_STRING+(Tag_Addr*2));");
                }

                // This local is reused for the end-frame enable. The count is written
                // unconditionally and again when the option is enabled.
                portCENRESPMAJORTYPELCHK = System.Convert.ToInt32(sObject2._btRecNoOfBytesETXEnable);
                int portCNORESP_1 = System.Convert.ToInt32(sObject2._btRecNoOfBytesETX);
                sw.WriteLine("\tRXD_NoOfETXBytes3=" + portCNORESP_1 + ";\r\n");
                if (portCENRESPMAJORTYPELCHK == 1)
                {
                    sw.WriteLine("\tRXD_ETX_F3=" + portCENRESPMAJORTYPELCHK + ";");
                    sw.WriteLine("\tRXD_NoOfETXBytes3=" + portCNORESP_1 + ";\r\n");
                }
                if (portCENRESPMAJORTYPELCHK == 1 && portCNORESP_1 != 0)
                {
                    sw.WriteLine("\tRXD_ETX_ARRAY3[" + 0 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecETXFrame0))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY3[" + 1 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecETXFrame1))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY3[" + 2 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecETXFrame2))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY3[" + 3 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecETXFrame3))) + ";");
                    sw.WriteLine("\tRXD_ETX_ARRAY3[" + 4 + "]=0x" + CommonConstants.convert_From_DecToHex((System.Convert.ToInt32(sObject2._usRecETXFrame4))) + ";");
                }

                // This is the receive checksum mapping for port 3. With the option off,
                // RXD_NoOfCRCBytes3 is written as 0.
                portCENINTERDELAYLCHK = System.Convert.ToInt32(sObject2._btRecChecksumEnable);
                portATRANSLRCELMT = System.Convert.ToInt32(sObject2._btRecChecksumType1);
                portATRANSBCCELMT = System.Convert.ToInt32(sObject2._btRecChecksumType2);
                if (portCENINTERDELAYLCHK == 1)
                {
                    //Replace the Checksumtype Numbers with respective Numbers
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tRXD_CRCSelection3=2;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 1))
                        sw.WriteLine("\tRXD_CRCSelection3=3;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 2))
                        sw.WriteLine("\tRXD_CRCSelection3=4;");
                    if ((portATRANSLRCELMT == 0) && (portATRANSBCCELMT == 3))
                        sw.WriteLine("\tRXD_CRCSelection3=1;");
                    if ((portATRANSLRCELMT == 1) && (portATRANSBCCELMT == 0))
                        sw.WriteLine("\tRXD_CRCSelection3=0;");
                    if (portATRANSLRCELMT == 0)
                        sw.WriteLine("\tRXD_NoOfCRCBytes3=1;\r\n");
                    else
                        sw.WriteLine("\tRXD_NoOfCRCBytes3=2;\r\n");
                }
                else
                {
                    sw.WriteLine("\tRXD_NoOfCRCBytes3=0;\r\n");
                }

                // These are the receive complete flag and its tag address for port 3.
                portCENINTERDELAYLCHK = System.Convert.ToInt32(sObject2._btRecComplEnable);
                if (portCENINTERDELAYLCHK == 1)
                {
                    sw.WriteLine("\tRXD_COMTD_BIT3=" + portCENINTERDELAYLCHK + ";\r\n");
                    sw.WriteLine("\tRxOutputBit3=(unsigned short)" + sObject2._usRecComplAddress + ";\r\n");
                }

                // This is the checksum error bit address for port 3.
                portCTRANSENCHKLELMT = System.Convert.ToInt32(sObject2._btRecCheksumErrBitEnable);
                portATRANSLRCELMT = System.Convert.ToInt32(sObject2._usRecCheksumErrBitAddress);
                if (portCTRANSENCHKLELMT == 1)
                    sw.WriteLine("\tChecksum_Error_Bit3 =(unsigned short)" + portATRANSLRCELMT + ";\r\n");
            }
            // The ports are serviced in the order 1, 2, 3, each with its retry flag cleared first.
            // Only ports with a driver get a call, which matches the routines defined below.
            if (portAASCIIDriverPresent)
            {
                sw.WriteLine("\tRetry_Flag1=0;\r\n");
                // The transmit calls come after the settings of all three ports have been written,
                // so every port's variables are current before any port transmits.
                sw.WriteLine("\tASCIITxCommPort1();\r\n");
            }
            if (portBASCIIDriverPresent)
            {                
                sw.WriteLine("\tRetry_Flag2=0;\r\n");
                sw.WriteLine("\tASCIITxCommPort2();\r\n");
            }
            if (portCASCIIDriverPresent)
            {
                sw.WriteLine("\tRetry_Flag3=0;\r\n");
                sw.WriteLine("\tASCIITxCommPort3();\r\n");
            }

            // The function ends here. On each call it reassigns every setting of every present
            // port and then services the ports, so a change in a tag takes effect on the next
            // call.
            sw.WriteLine("}");

            // The port 1 transmit routine is defined only when port 1 has a driver, which matches
            // the call above.
            if (portAASCIIDriverPresent)
            {
                sw.WriteLine("void ASCIITxCommPort1(void)");
                sw.WriteLine("{");
                // The six listed IDs and every product outside the FL005 check get ASCII_D_E_Buff.
                // FL005 products not among the six get none.
                if (CommonConstants.ProductDataInfo.iProductID == 997 || CommonConstants.ProductDataInfo.iProductID == 995 || CommonConstants.ProductDataInfo.iProductID == 999 || CommonConstants.ProductDataInfo.iProductID == 1887 || CommonConstants.ProductDataInfo.iProductID == 1886 || CommonConstants.ProductDataInfo.iProductID == 994)
                {
                    sw.WriteLine("\tunsigned char ASCII_D_E_Buff[255];");
                }
                else if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID))
                {

                }
                else
                {
                    sw.WriteLine("\tunsigned char ASCII_D_E_Buff[255];");
                }
                // i starts at 0 on every call and rises with ubCount, so the copy always fills the
                // buffer from index 0.
                sw.WriteLine("\tunsigned int RegNo,i=0;");
                sw.WriteLine("\tunsigned char ubStraton_stringlen = 0;");
                sw.WriteLine("\tunsigned int  ubCount = 0;");
                sw.WriteLine("\tunsigned char *pTemp_String;");
                // These locals belong to this routine and are separate from the same names
                // declared in ASCIICommunication_Call.
                sw.WriteLine("\tunsigned long temp_PrizmTagAddress=0;");
                sw.WriteLine("\tunsigned short  Tag_Addr;");


                // The transmit block runs only on a rising edge of the trigger bit:
                // TransmitEnableBit1 must be 1 now and PrevTransmitEnableBit1 must have been 0 on
                // the previous call. Because the previous value is copied only after the block
                // closes, holding the trigger bit on sends once, not on every scan. Moving the
                // copy inside the block would break this edge detection.
                sw.WriteLine("\tif((TransmitEnableBit1==1) && (PrevTransmitEnableBit1==0))");
                sw.WriteLine("\t{");

                // TxStartAdd1, set by the settings code from the STRING table, selects the string
                // to send.
                sw.WriteLine("\tRegNo = TxStartAdd1;");
                // Products that support the string data type index pSTRING at RegNo. Other
                // products store the string one entry later, at RegNo+1.
                if (CommonConstants.IsProductSupportStringDataType(CommonConstants.ProductDataInfo.iProductID))
                        sw.WriteLine("\tpTemp_String = pSTRING[RegNo];");
                    else
                        sw.WriteLine("\tpTemp_String = pSTRING[RegNo + 1];");
                // Byte 1 of the string holds its current length, and the characters start at byte
                // 2. The copy loop is driven by this length, not by TxNoBytes1.
                sw.WriteLine("\tubStraton_stringlen = pTemp_String[1];");
                // For example, a length of 3 at pTemp_String[1] copies pTemp_String[2] to
                // pTemp_String[4] into buffer entries 0 to 2.
                sw.WriteLine("\tfor (ubCount = 0; ubCount < ubStraton_stringlen; ubCount++)");
                sw.WriteLine("\t{");
                if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
                {
                    // Products using the new scheme copy into this port's own buffer. Other
                    // products share the single ASCII_Data buffer, so the ports write into the
                    // same memory.
                    sw.WriteLine("\tASCII_Data_Com1[i] = pTemp_String[2 + ubCount];");
                }
                else
                {
                    sw.WriteLine("\tASCII_Data[i] = pTemp_String[2 + ubCount];");
                }
                sw.WriteLine("\ti++;");
                sw.WriteLine("\t}");
                // The retry counter is reloaded from the configured count only when this is a
                // fresh transmit, not a retry. ASCIICommunication_Call writes Retry_Flag1 as 0
                // just before this routine is called.
                sw.WriteLine("\t\tif(Retry_Flag1==0)");
                sw.WriteLine("\t\tRetryCount1 = Value_Retry_Count1;");
                // If the byte count is zero, the string is still copied but nothing is sent and
                // the complete bit is not cleared.
                sw.WriteLine("\t\tif(TxNoBytes1!=0)");
                sw.WriteLine("\t\t{");
                // AllowTransmit1 is set to 1 whenever a nonzero byte count starts a frame,
                // whichever start path follows.
                sw.WriteLine("\t\t\tAllowTransmit1=1;");
                portAWTRIG123_2 = System.Convert.ToInt32(sObject._usTransComplAddr) / 8;
                portAWTRIG123_3 = System.Convert.ToInt32(sObject._usTransComplAddr) % 8;
                // The transmit-complete bit is cleared before each new transmission starts, so
                // ladder logic will not see a completion left over from the previous frame.
                sw.WriteLine("\t\t\tTag_Addr =(unsigned short) " + sObject._usTransComplAddr + ";");
                sw.WriteLine("\t\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                sw.WriteLine("\t\t\t*(pBOOL + temp_PrizmTagAddress) = 0;");
                // This switch uses the pProductID argument, while every other product choice in
                // this method uses ProductDataInfo.iProductID. The two give the same output only
                // when the caller passes the current product.
                switch (pProductID)
                {
                    // For these pProductID values the first data byte comes from ASCII_Data for
                    // either byte format. In the default case, format 0 on new-scheme products
                    // takes it from ASCII_Data_Com1 instead.
                    case 522: case 523: case 525: case 526: case 646: case 647: case 686: case 687: case 688: case 721: case 3503: case 3504: case 3801: case 5706: case 5707: case 5708: case 5709: case 5710: case 5711: case 5712: case 5713:
                        // A zero Slient_STX_Time1, which holds the enable flag, means the frame
                        // starts now. Otherwise the else branch prepares the delayed start.
                        sw.WriteLine("\t\tif (Slient_STX_Time1 == 0)");
                        sw.WriteLine("\t\t{\t");
                        // With no start bytes configured, the first data byte is sent; otherwise
                        // the first start byte is sent.
                        sw.WriteLine("\t\t\tif (TXD_NoOfSTXBytes1 == 0)");
                        sw.WriteLine("\t\t\t{");
                        // Before sending, Drv1Del1S is loaded with TimeOut1 and Drv1Timeout is
                        // cleared. TimeOut1 is at least 80 when the response timeout option is
                        // enabled.
                        sw.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                        sw.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                        sw.WriteLine("\t\t\t\t\tHiLow1=0;");
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                        // Both byte formats emit the same first-byte call. A format other than 0
                        // or 1 emits no transmit call at all in this branch.
                        if (sObject._btRxEnableBit == 0)
                            sw.WriteLine("\t\t\tASCII_Transmit1_760(ASCII_Data[0]);");
                        else if (sObject._btRxEnableBit == 1)
                            sw.WriteLine("\t\t\tASCII_Transmit1_760(ASCII_Data[0]);");
                        sw.WriteLine("\t\t\t}");
                        sw.WriteLine("\t\t\telse");
                        sw.WriteLine("\t\t\t{");
                        // The start-frame path loads the same timer and clears the timeout, but
                        // unlike the data path it does not reset HiLow1.
                        sw.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                        sw.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                    sw.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                    // When a start frame is configured, transmission begins with the first start
                    // byte instead of the data.
                    sw.WriteLine("\t\t\t\t\tASCII_Transmit1_760(TXD_STX_ARRAY1[0]);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\telse");
                    sw.WriteLine("\t\t{");
                    // With a silent interval enabled, nothing is sent here. Setting Com1Delay
                    // hands the start-up over to the delayed path, as the note on its extern
                    // declaration describes.
                    sw.WriteLine("\t\t\tCom1Delay = 1;");
                    // A silent time of 0 is raised to 1 so the delay is never zero. Com1Timespan
                    // is ten times the setting, so a setting of 5 gives 50 and a setting of 0
                    // gives 10.
                    sw.WriteLine("\t\t\tif(Value_Slient_STX_Time1==0)");
                    sw.WriteLine("\t\t\t\tValue_Slient_STX_Time1=1;");
                    sw.WriteLine("\t\t\tCom1Timespan = Value_Slient_STX_Time1 * 10;");
                    sw.WriteLine("\t\t}");
                    break;
                default:
                    // Default products use the same structure, and only the choice of first data
                    // byte differs.
                    sw.WriteLine("\t\tif (Slient_STX_Time1 == 0)");
                    sw.WriteLine("\t\t{\t");
                    sw.WriteLine("\t\t\tif (TXD_NoOfSTXBytes1 == 0)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                    sw.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                    sw.WriteLine("\t\t\t\t\tHiLow1=0;");
                    // In the default case, only format 0 on new-scheme products sends from the
                    // per-port buffer. Format 1 sends from ASCII_Data.
                    if (sObject._btRxEnableBit == 0)
                    {
                        // Format 0 sends from the per-port buffer on new-scheme products and from
                        // ASCII_Data on all others.
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                        if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
                        {
                            sw.WriteLine("\t\t\t\t\tASCII_Transmit1_760(ASCII_Data_Com1[0]);");
                        }
                        else
                        {
                            sw.WriteLine("\t\t\t\t\tASCII_Transmit1_760(ASCII_Data[0]);");
                        }

                    }
                    else if (sObject._btRxEnableBit == 1)
                    {
                        // Format 1 sends ASCII_Data[0] whatever the scheme. Any other format
                        // writes no SetDirectionPort1 or transmit call in this path.
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                        sw.WriteLine("\t\t\t\t\tASCII_Transmit1_760(ASCII_Data[0]);");
                    }
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t\telse");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\t\tDrv1Del1S = TimeOut1;");
                    sw.WriteLine("\t\t\t\t\tDrv1Timeout = 0x00;");
                    sw.WriteLine("\t\t\t\t\tSetDirectionPort1();");
                    sw.WriteLine("\t\t\t\t\tASCII_Transmit1_760(TXD_STX_ARRAY1[0]);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\telse");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\tCom1Delay = 1;");
                    
                    // Zero is raised to 1 before scaling, so Com1Timespan is at least 10. A
                    // setting of 3 gives 30.
                    sw.WriteLine("\t\t\tif(Value_Slient_STX_Time1==0)");
                    sw.WriteLine("\t\t\t\tValue_Slient_STX_Time1=1;");
                    sw.WriteLine("\t\t\tCom1Timespan = Value_Slient_STX_Time1 * 10;");
                    sw.WriteLine("\t\t}");
                    break;
                }
                // These two braces close the TxNoBytes1 test and then the rising-edge block.
                sw.WriteLine("\t\t}");
                sw.WriteLine("\t}\r\n");
                // This must stay outside and after the edge-triggered block. If it moved inside,
                // PrevTransmitEnableBit1 would never return to 0 and only the first rising edge
                // would ever transmit.
                sw.WriteLine("\tPrevTransmitEnableBit1=TransmitEnableBit1;");

                sw.WriteLine("}\r\n");
                // An empty ladder hook is defined for each present port so the prototype declared
                // earlier has a body.
                sw.WriteLine("void EXEC_ASCIICOM1_LADDER(void)");
                sw.WriteLine("{");
                sw.WriteLine("}");
            }

            // The port 2 routine has the same structure as port 1, with names ending in 2.
            if (portBASCIIDriverPresent)
            {
                sw.WriteLine("void ASCIITxCommPort2(void)");
                sw.WriteLine("{");
                // ASCII_D_E_Buff follows the same product rule as port 1.
                if (CommonConstants.ProductDataInfo.iProductID == 997 || CommonConstants.ProductDataInfo.iProductID == 995 || CommonConstants.ProductDataInfo.iProductID == 999 || CommonConstants.ProductDataInfo.iProductID == 1887 || CommonConstants.ProductDataInfo.iProductID == 1886 || CommonConstants.ProductDataInfo.iProductID == 994)
                {
                    sw.WriteLine("unsigned char ASCII_D_E_Buff[255];");
                }
                else if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID))
                {

                }
                else
                {
                    sw.WriteLine("unsigned char ASCII_D_E_Buff[255];");
                }
                sw.WriteLine("unsigned int RegNo,i=0;");
                sw.WriteLine("unsigned char ubStraton_stringlen = 0;");
                sw.WriteLine("unsigned int  ubCount = 0;");
                sw.WriteLine("unsigned char *pTemp_String;");
                sw.WriteLine("\tunsigned long temp_PrizmTagAddress=0;");
                sw.WriteLine("\tunsigned short  Tag_Addr;");
                
                // This is the same rising-edge rule as port 1. PrevTransmitEnableBit2 is refreshed
                // after the block, so each off-to-on transition of the trigger sends once.
                sw.WriteLine("\tif((TransmitEnableBit2==1) && (PrevTransmitEnableBit2==0))");
                sw.WriteLine("\t{");

                // TxStartAdd2 selects the string, which is indexed at RegNo or RegNo + 1 according
                // to the string data type check.
                sw.WriteLine("\tRegNo = TxStartAdd2;");
                if (CommonConstants.IsProductSupportStringDataType(CommonConstants.ProductDataInfo.iProductID))
                    sw.WriteLine("\tpTemp_String = pSTRING[RegNo];");
                else
                    sw.WriteLine("\tpTemp_String = pSTRING[RegNo + 1];");
                // The copy loop is driven by the string length, as for port 1.
                sw.WriteLine("\tubStraton_stringlen = pTemp_String[1];");
                sw.WriteLine("\tfor (ubCount = 0; ubCount < ubStraton_stringlen; ubCount++)");
                sw.WriteLine("\t{");
                if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
                {
                    sw.WriteLine("\tASCII_Data_Com2[i] = pTemp_String[2 + ubCount];");
                }
                else
                {
                    sw.WriteLine("\tASCII_Data[i] = pTemp_String[2 + ubCount];");
                }
                sw.WriteLine("\ti++;");
                sw.WriteLine("\t}");

                // The retry count is reloaded when Retry_Flag2 is 0, which ASCIICommunication_Call
                // sets just before the call.
                sw.WriteLine("\t\tif(Retry_Flag2==0)");
                sw.WriteLine("\t\tRetryCount2 = Value_Retry_Count2;");
                // A zero TxNoBytes2 still copies the string but sends nothing.
                sw.WriteLine("\t\tif(TxNoBytes2!=0)");
                sw.WriteLine("\t\t{");
                sw.WriteLine("\t\t\tAllowTransmit2=1;");
                portAWTRIG123_2 = System.Convert.ToInt32(sObject1._usTransComplAddr) / 8;
                portAWTRIG123_3 = System.Convert.ToInt32(sObject1._usTransComplAddr) % 8;
                // This clears port 2's transmit-complete tag before the frame starts.
                sw.WriteLine("\t\t\tTag_Addr =(unsigned short) " + sObject1._usTransComplAddr + ";");
                sw.WriteLine("\t\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                sw.WriteLine("\t\t\t*(pBOOL + temp_PrizmTagAddress) = 0;");
                // The switch again uses pProductID, with the same listed values as port 1.
                switch (pProductID)
                {
                    case 522: case 523: case 525: case 526: case 646: case 647: case 686: case 687: case 688: case 721: case 3503: case 3504: case 3801: case 5706: case 5707: case 5708: case 5709: case 5710: case 5711: case 5712: case 5713:
                        sw.WriteLine("\t\tif (Slient_STX_Time2 == 0)");
                        sw.WriteLine("\t\t{\t");
                        sw.WriteLine("\t\t\tif (TXD_NoOfSTXBytes2 == 0)");
                        sw.WriteLine("\t\t\t{");
                        sw.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                        sw.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                        sw.WriteLine("\t\t\t\t\tHiLow2=0;");
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                        // In the listed set, both formats send ASCII_Data[0] first.
                        if (sObject1._btRxEnableBit == 0)
                            sw.WriteLine("\t\t\tASCII_Transmit2_760(ASCII_Data[0]);");
                        else if (sObject1._btRxEnableBit == 1)
                        {
                            sw.WriteLine("\t\t\tASCII_Transmit2_760(ASCII_Data[0]);");
                        }
                        sw.WriteLine("\t\t\t}");
                        sw.WriteLine("\t\t\telse");
                        sw.WriteLine("\t\t\t{");
                        sw.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                        sw.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                    sw.WriteLine("\t\t\t\t\tASCII_Transmit2_760(TXD_STX_ARRAY2[0]);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\telse");
                    sw.WriteLine("\t\t{");
                    // This is the delayed start for port 2. Com2Delay is set, and Com2Timespan
                    // becomes ten times the silent value, at least 10.
                    sw.WriteLine("\t\t\tCom2Delay = 1;");
                    sw.WriteLine("\t\t\tif(Value_Slient_STX_Time2==0)");
                    sw.WriteLine("\t\t\t\tValue_Slient_STX_Time2=1;");
                    sw.WriteLine("\t\t\tCom2Timespan = Value_Slient_STX_Time2 * 10;");
                    sw.WriteLine("\t\t}");
                    break;
                default:
                    sw.WriteLine("\t\tif (Slient_STX_Time2 == 0)");
                    sw.WriteLine("\t\t{\t");
                    sw.WriteLine("\t\t\tif (TXD_NoOfSTXBytes2 == 0)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                    sw.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                    sw.WriteLine("\t\t\t\t\tHiLow2=0;");
                    // Format 0 takes the first byte from ASCII_Data_Com2 on new-scheme products,
                    // and format 1 takes it from ASCII_Data.
                    if (sObject1._btRxEnableBit == 0)
                    {
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort2();");

                        if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
                        {
                            sw.WriteLine("\t\t\tASCII_Transmit2_760(ASCII_Data_Com2[0]);");
                        }
                        else
                        {
                            sw.WriteLine("\t\t\tASCII_Transmit2_760(ASCII_Data[0]);");
                        }
                    }
                    else if (sObject1._btRxEnableBit == 1)
                    {
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                        sw.WriteLine("\t\t\tASCII_Transmit2_760(ASCII_Data[0]);");
                    }
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t\telse");
                    sw.WriteLine("\t\t\t{");
                    // In the start-frame path for port 2, the first byte is TXD_STX_ARRAY2[0] and
                    // HiLow2 is not reset.
                    sw.WriteLine("\t\t\t\t\tDrv2Del1S = TimeOut2;");
                    sw.WriteLine("\t\t\t\t\tDrv2Timeout = 0x00;");
                    sw.WriteLine("\t\t\t\t\tSetDirectionPort2();");
                    sw.WriteLine("\t\t\t\t\tASCII_Transmit2_760(TXD_STX_ARRAY2[0]);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\telse");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\tCom2Delay = 1;");
                    // This is the same rule for port 2: zero becomes 1, and Com2Timespan is ten
                    // times the setting.
                    sw.WriteLine("\t\t\tif(Value_Slient_STX_Time2==0)");
                    sw.WriteLine("\t\t\t\tValue_Slient_STX_Time2=1;");
                    sw.WriteLine("\t\t\tCom2Timespan = Value_Slient_STX_Time2 * 10;");
                    sw.WriteLine("\t\t}");
                    break;
                }
                sw.WriteLine("\t\t}");
                sw.WriteLine("\t}\r\n");
                sw.WriteLine("\tPrevTransmitEnableBit2=TransmitEnableBit2;");

                sw.WriteLine("}\r\n");
                // This empty ladder hook gives the port 2 prototype a body.
                sw.WriteLine("void EXEC_ASCIICOM2_LADDER(void)");
                sw.WriteLine("{");
                sw.WriteLine("}");
            }
            if (portCASCIIDriverPresent)
            {
                sw.WriteLine("void ASCIITxCommPort3(void)");
                sw.WriteLine("{");
                // ASCII_D_E_Buff follows the same product rule for port 3.
                if (CommonConstants.ProductDataInfo.iProductID == 997 || CommonConstants.ProductDataInfo.iProductID == 995 || CommonConstants.ProductDataInfo.iProductID == 999 || CommonConstants.ProductDataInfo.iProductID == 1887 || CommonConstants.ProductDataInfo.iProductID == 1886 || CommonConstants.ProductDataInfo.iProductID == 994)
                {
                    sw.WriteLine("unsigned char ASCII_D_E_Buff[255];");
                }
                else if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID))
                {

                }
                else
                {
                    sw.WriteLine("unsigned char ASCII_D_E_Buff[255];");
                }
                sw.WriteLine("unsigned int RegNo,i=0;");
                sw.WriteLine("unsigned char ubStraton_stringlen = 0;");
                sw.WriteLine("unsigned int  ubCount = 0;");
                sw.WriteLine("unsigned char *pTemp_String;");
                sw.WriteLine("\tunsigned long temp_PrizmTagAddress=0;");
                sw.WriteLine("\tunsigned short  Tag_Addr;");
                
                // This is the same rising-edge rule as port 1, using the port 3 trigger bit.
                sw.WriteLine("\tif((TransmitEnableBit3==1) && (PrevTransmitEnableBit3==0))");
                sw.WriteLine("\t{");

                // TxStartAdd3 selects the string to send.
                sw.WriteLine("\tRegNo = TxStartAdd3;");
                if (CommonConstants.IsProductSupportStringDataType(CommonConstants.ProductDataInfo.iProductID))
                    sw.WriteLine("\tpTemp_String = pSTRING[RegNo];");
                else
                    sw.WriteLine("\tpTemp_String = pSTRING[RegNo + 1];");
                sw.WriteLine("\tubStraton_stringlen = pTemp_String[1];");
                // Before copying, port 3 clears the first TxNoBytes3 bytes. A shorter string
                // therefore cannot leave bytes from a longer earlier string at the end of the
                // frame.
                sw.WriteLine("\tfor (ubCount = 0; ubCount < TxNoBytes3; ubCount++)");
                sw.WriteLine("\t{");
                if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
                {
                    sw.WriteLine("\tASCII_Data_Com3[ubCount] = 0x00;");
                }
                else
                {
                    sw.WriteLine("\tASCII_Data[ubCount] = 0x00;");
                }
                sw.WriteLine("\t}");
                // For example, a TxNoBytes3 of 10 and a string length of 4 zero entries 0 to 9 and
                // then fill entries 0 to 3, so entries 4 to 9 stay 0.
                sw.WriteLine("\tfor (ubCount = 0; ubCount < ubStraton_stringlen; ubCount++)");
                sw.WriteLine("\t{");
                if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
                {
                    sw.WriteLine("\tASCII_Data_Com3[i] = pTemp_String[2 + ubCount];");
                }
                else
                {
                    sw.WriteLine("\tASCII_Data[i] = pTemp_String[2 + ubCount];");
                }
                sw.WriteLine("\ti++;");
                sw.WriteLine("\t}");

                // The retry count is reloaded as for ports 1 and 2.
                sw.WriteLine("\t\tif(Retry_Flag3==0)");
                sw.WriteLine("\t\tRetryCount3 = Value_Retry_Count3;");
                // A zero TxNoBytes3 clears nothing and sends nothing, although the copy still
                // runs.
                sw.WriteLine("\t\tif(TxNoBytes3!=0)");
                sw.WriteLine("\t\t{");
                sw.WriteLine("\t\t\tAllowTransmit3=1;");
                portAWTRIG123_2 = System.Convert.ToInt32(sObject2._usTransComplAddr) / 8;
                portAWTRIG123_3 = System.Convert.ToInt32(sObject2._usTransComplAddr) % 8;
                // This clears port 3's transmit-complete tag before the frame starts.
                sw.WriteLine("\t\t\tTag_Addr =(unsigned short) " + sObject2._usTransComplAddr + ";");
                sw.WriteLine("\t\t\ttemp_PrizmTagAddress = ReadTwoBytes(Appl_Base_Ptr_BOOL+(Tag_Addr*2));");
                sw.WriteLine("\t\t\t*(pBOOL + temp_PrizmTagAddress) = 0;");
                // The switch uses pProductID with the same listed values.
                switch (pProductID)
                {
                    case 522: case 523: case 525: case 526: case 646: case 647: case 686: case 687: case 688: case 721: case 3503: case 3504: case 3801: case 5706: case 5707: case 5708: case 5709: case 5710: case 5711: case 5712: case 5713:
                        sw.WriteLine("\t\tif (Slient_STX_Time3 == 0)");
                        sw.WriteLine("\t\t{\t");
                        sw.WriteLine("\t\t\tif (TXD_NoOfSTXBytes3 == 0)");
                        sw.WriteLine("\t\t\t{");
                        sw.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                        sw.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                        sw.WriteLine("\t\t\t\t\tHiLow3=0;");
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                        // In the listed set, both formats send ASCII_Data[0] first.
                        if (sObject2._btRxEnableBit == 0)
                            sw.WriteLine("\t\t\tASCII_Transmit3_760(ASCII_Data[0]);");
                        else if (sObject2._btRxEnableBit == 1)
                            sw.WriteLine("\t\t\tASCII_Transmit3_760(ASCII_Data[0]);");
                        sw.WriteLine("\t\t\t}");
                        sw.WriteLine("\t\t\telse");
                        sw.WriteLine("\t\t\t{");
                        sw.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                        sw.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                    sw.WriteLine("\t\t\t\t\tASCII_Transmit3_760(TXD_STX_ARRAY3[0]);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\telse");
                    sw.WriteLine("\t\t{");
                    // This is the delayed start for port 3, and Com3Timespan becomes ten times the
                    // silent value.
                    sw.WriteLine("\t\t\tCom3Delay = 1;");
                    sw.WriteLine("\t\t\tif(Value_Slient_STX_Time3==0)");
                    sw.WriteLine("\t\t\t\tValue_Slient_STX_Time3=1;");
                    sw.WriteLine("\t\t\tCom3Timespan = Value_Slient_STX_Time3 * 10;");
                    sw.WriteLine("\t\t}");
                    break;
                default:
                    sw.WriteLine("\t\tif (Slient_STX_Time3 == 0)");
                    sw.WriteLine("\t\t{\t");
                    sw.WriteLine("\t\t\tif (TXD_NoOfSTXBytes3 == 0)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                    sw.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                    sw.WriteLine("\t\t\t\t\tHiLow3=0;");
                    // In the default case, format 0 uses ASCII_Data_Com3 on new-scheme products,
                    // and format 1 uses ASCII_Data with TxStartAdd3 raised by one around the call.
                    if (sObject2._btRxEnableBit == 0)
                    {
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                        if (CommonConstants.IsProductSupportForASCIICom_New(CommonConstants.ProductDataInfo.iProductID))
                        {
                            sw.WriteLine("\t\t\tASCII_Transmit3_760(ASCII_Data_Com3[0]);");
                        }
                        else
                        {
                            sw.WriteLine("\t\t\tASCII_Transmit3_760(ASCII_Data[0]);");
                        }                        
                    }
                    else if (sObject2._btRxEnableBit == 1)
                    {
                        // TxStartAdd3 is raised by one only for the duration of the first-byte
                        // transmit and then restored. The stored start address after this call is
                        // the same as before it.
                        sw.WriteLine("\t\t\t\t\tTxStartAdd3++;");
                        sw.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                        sw.WriteLine("\t\t\tASCII_Transmit3_760(ASCII_Data[0]);");
                        sw.WriteLine("\t\t\t\t\tTxStartAdd3--;");
                    }
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t\telse");
                    sw.WriteLine("\t\t\t{");
                    // In the start-frame path for port 3, the first byte is TXD_STX_ARRAY3[0].
                    sw.WriteLine("\t\t\t\t\tDrv3Del1S = TimeOut3;");
                    sw.WriteLine("\t\t\t\t\tDrv3Timeout = 0x00;");
                    sw.WriteLine("\t\t\t\t\tSetDirectionPort3();");
                    sw.WriteLine("\t\t\t\t\tASCII_Transmit3_760(TXD_STX_ARRAY3[0]);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\telse");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\tCom3Delay = 1;");
                    // This is the same rule for port 3: zero becomes 1, and Com3Timespan is ten
                    // times the setting.
                    sw.WriteLine("\t\t\tif(Value_Slient_STX_Time3==0)");
                    sw.WriteLine("\t\t\t\tValue_Slient_STX_Time3=1;");
                    sw.WriteLine("\t\t\tCom3Timespan = Value_Slient_STX_Time3 * 10;");
                    sw.WriteLine("\t\t}");
                    break;
                }
                sw.WriteLine("\t\t}");
                sw.WriteLine("\t}\r\n");
                // PrevTransmitEnableBit3 is refreshed after the edge block, as for the other
                // ports.
                sw.WriteLine("\tPrevTransmitEnableBit3=TransmitEnableBit3;");
                sw.WriteLine("}\r\n");
                // This empty ladder hook gives the port 3 prototype a body.
                sw.WriteLine("void EXEC_ASCIICOM3_LADDER(void)");
                sw.WriteLine("{");
                sw.WriteLine("}");
            }
            // Closing the writer flushes the buffered text to ASCIIComm.c, so the file is complete
            // only after this call.
            sw.Close();
            // Completion always reports NONE. Failures in file creation surface as exceptions, not
            // as a return code.
            return System.Convert.ToByte(SimulationErrorType.NONE);
        }
    }
}
