/*
 * Checks ladder programs for operand address ranges and for where For, Next, MasterControlReset,
 * JumpControlReset and contact instructions sit in rungs. Each problem is added through
 * FillErrorStructure to an ArrayList the caller passes in, tagged with the shape's ObjectID, a
 * rung number and BlockName. The address check loads an XML address table into a DataSet and picks
 * a DataTable through GetTableNameForTableSize. It then works out the operand's last address from
 * its start address and table size and compares it with the bounds in the row for its register
 * prefix. The layout checks share _screenShapes and the rung manager's rung rectangles, cell
 * counts and cell sizes. A line of a rung is a band CellHeight high, and an instruction is found
 * when its rectangle or input point lies inside a search rectangle built for that band.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;

//This class is handling all the stuff relating to
//LD Screen
namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region Public Functions
        /// <summary>
        /// To validate table size when ever user selecting start address
        /// for operands. Table size assigned to the Instruction in Instruction Properties.
        /// </summary>
        /// <param name="strAddress">Start address of the operand.</param>
        /// <param name="ShapeId">Drawing object id of the Ladder instruction.</param>
        /// <param name="InstType">InstructionType of the Ladder instruction</param>
        /// <param name="OperandNumber">Operand number of the Ladder instruction.</param>
        public void CheckIfAddressOutOfRange(string strAddress, int ShapeId, InstructionType InstType, int OperandNumber,
                                            Point ptSearch, int ObjectId, ref ArrayList arrErrorList, ref int ChkOperandNo, int TableSize)
        {
            // Filled with the leading non-digit characters of the address, which form the register
            // prefix used to find the matching row in the address table.
            string RegType = "";
            int AddrVal = 0;
            string strTableName = "LdrAddress.xml";
            string strTableName_FL004 = "LdrAddress_FL004.xml";
            int MaxMemLength = 6;
            // Uppercasing lets lowercase input match the uppercase prefixes compared below and in
            // the table, e.g. "d100" becomes "D100".
            strAddress = strAddress.ToUpper();
            // Stays null if opening fails; on every path after a successful open the stream is
            // closed before the method returns.
            FileStream obj_Filestream = null;
            string strTableNameForTableSize = "";
            DataSet objDataSet = new DataSet();
            try
            {
                // Picks the address table file. Products that pass the FL004 or FL055 check read
                // LdrAddress_FL004.xml, unless their product ID is one of the six listed, which
                // read LdrAddress.xml. All other products read LdrAddress.xml.
                if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) ||
                    CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (CommonConstants.ProductDataInfo.iProductID == 1311 ||
                        CommonConstants.ProductDataInfo.iProductID == 1872 ||
                        CommonConstants.ProductDataInfo.iProductID == 969 ||
                        CommonConstants.ProductDataInfo.iProductID == 990 ||
                        CommonConstants.ProductDataInfo.iProductID == 989 ||
                        CommonConstants.ProductDataInfo.iProductID == 992)
                        obj_Filestream = new FileStream(strTableName, FileMode.Open);
                    else
                        obj_Filestream = new FileStream(strTableName_FL004, FileMode.Open);
                }
                else
                    obj_Filestream = new FileStream(strTableName, FileMode.Open);
            }
            catch (System.Exception ex)
            {
                // An address file that can't be opened is reported and this operand is skipped.
                MessageBox.Show(ex.Message);
                return;
            }

            // The XML file is read from the working directory.
            objDataSet.ReadXml(obj_Filestream);
            // Only the operand whose number equals ChkOperandNo is checked. For any other operand
            // the table is still opened and read, then closed with no error added.
            if (ChkOperandNo == OperandNumber)
            {
                // The name selects which DataTable of the loaded DataSet holds the register rows
                // for this shape, instruction and operand. An empty name means the combination has
                // no mapping.
                strTableNameForTableSize = GetTableNameForTableSize(ShapeId, InstType, OperandNumber);
                if (strTableNameForTableSize.Length == 0)
                {
                    // MesgBox is created only to reach its resource manager for the message text.
                    // The stream is closed before the early return.
                    MesgBox objMsgBox = new MesgBox();
                    MessageBox.Show(objMsgBox.MesgBoxResourceManager.GetString("strTableNameError"));
                    obj_Filestream.Close();
                    return;
                }
                DataTable dt = objDataSet.Tables[strTableNameForTableSize];
                // Scans up to the first digit, e.g. "D0100" gives RegType "D". Every character
                // before the first digit is kept, so "TD12" gives "TD".
                for (int i = 0; i < strAddress.Length; i++)
                {
                    if ((strAddress[i] >= '0') && (strAddress[i] <= '9'))
                    {
                        break;
                    }
                    RegType += strAddress[i];
                }
                int RegTypeLength = RegType.Length;
                string sAddrVal = "";

                // The address is cut to six characters after the prefix has been taken, so a long
                // address loses trailing digits, e.g. "D1234567" becomes "D12345".
                int nMaxMemLength = 6;

                int nExcessChars = 0;
                if (strAddress.Length > nMaxMemLength)
                {
                    nExcessChars = strAddress.Length - nMaxMemLength;
                    strAddress = strAddress.Remove(nMaxMemLength, nExcessChars);
                }

                // Keeps only the digits after the prefix and skips any other character, so "D12.3"
                // gives "123".
                for (int i = RegTypeLength; i < strAddress.Length; i++)
                {
                    if ((strAddress[i] >= '0') && (strAddress[i] <= '9'))
                        sAddrVal += strAddress[i];
                }
                bool IsIndexRegister = false;
                // I, J and K are the index registers. They get their own empty-number rule and an
                // upper bound of 0 further down.
                if (RegType == "I" || RegType == "J" || RegType == "K")
                    IsIndexRegister = true;
                if (IsIndexRegister)
                {
                    // An index register with no digits, such as "I", counts as address 0 with no
                    // table size added.
                    if (sAddrVal.Length == 0)
                        AddrVal = 0;
                    else
                        if (InstType == InstructionType.Encode || InstType == InstructionType.Decode)
                        AddrVal = Convert.ToInt32(sAddrVal) + Convert.ToInt32(Math.Pow(2, TableSize));
                    else
                        AddrVal = Convert.ToInt32(sAddrVal) + TableSize;
                }
                else
                    if (InstType == InstructionType.Encode || InstType == InstructionType.Decode)
                {
                    // Same power-of-two span for non-index registers, e.g. D100 with TableSize 4
                    // gives 100 + 16 = 116.
                    AddrVal = Convert.ToInt32(sAddrVal) + Convert.ToInt32(Math.Pow(2, TableSize));
                }
                else
                {
                    // For the conversion instructions the doubled operand spans twice the table
                    // size. HEX_ASCII, PACK and UNPACK double the destination, e.g. D20 with
                    // TableSize 4 gives 28, while the source D10 gives 14. ASCII_HEX doubles the
                    // source instead.
                    switch (InstType)
                    {
                        case InstructionType.HEX_ASCII:
                        case InstructionType.PACK:
                        case InstructionType.UNPACK:
                            {
                                //Source
                                if (OperandNumber == 0)
                                    AddrVal = Convert.ToInt32(sAddrVal) + TableSize;
                                else//Destination
                                    AddrVal = Convert.ToInt32(sAddrVal) + TableSize * 2;
                                break;
                            }
                        case InstructionType.ASCII_HEX:
                            {
                                //Source
                                if (OperandNumber == 0)
                                    AddrVal = Convert.ToInt32(sAddrVal) + TableSize * 2;
                                else//Destination
                                    AddrVal = Convert.ToInt32(sAddrVal) + TableSize;
                                break;
                            }
                        // Every other instruction adds the table size once, e.g. D100 with
                        // TableSize 10 gives 110.
                        default:
                            {
                                AddrVal = Convert.ToInt32(sAddrVal) + TableSize;
                                break;
                            }
                    }
                }
                // Lower bound comes from column 4 and upper bound from column 5 of the matching
                // row. Both stay 0 if no row matches, and then any AddrVal other than 0 is
                // reported.
                Int32 stlocalrangeVal = 0;
                Int32 stremoterangeVal = 0;

                // Column 1 of each row, trimmed, is compared with the prefix. The first matching
                // row is used and the loop stops there.
                for (int nTable = 0; nTable < dt.Rows.Count; nTable++)
                {

                    if (RegType == ((dt.Rows[nTable][1].ToString().Trim())))
                    {
                        string rangeVal;
                        rangeVal = dt.Rows[nTable][4].ToString().Trim();
                        stlocalrangeVal = Convert.ToInt32(rangeVal);

                        rangeVal = dt.Rows[nTable][5].ToString().Trim();
                        // Index registers always get an upper bound of 0, whatever column 5 holds.
                        if (RegType == "I" || RegType == "J" || RegType == "K")
                            stremoterangeVal = 0;
                        else
                        {
                            int ProdID = CommonConstants.ProductDataInfo.iProductID;
                            // For the counter prefix C on the listed product families, column 5 is
                            // ignored. The upper bound is 255 on FL005 expandable products and 99
                            // on the others.
                            if (RegType == "C" && (CommonConstants.IsProductCompatibleWith4020(ProdID)
                                                || CommonConstants.IsProductCompatibleWith4030(ProdID) ||
                                                CommonConstants.IsProductFL005MicroPLCBase(ProdID) ||
                                                CommonConstants.IsProductGateway(ProdID)))
                            {
                                if (CommonConstants.IsProductFL005ExpandablePLCSeries(ProdID))
                                    stremoterangeVal = 255;
                                else
                                    stremoterangeVal = 99;
                            }
                            else if (RegType == "R" && CommonConstants.IsProductSupportedFP3series(ProdID))
                            {
                                // Retentive prefix R on FP3 series products also ignores column 5
                                // and uses this fixed upper bound.
                                stremoterangeVal = 22527;
                            }
                            else
                            {
                                stremoterangeVal = Convert.ToInt32(rangeVal);
                            }
                        }
                        break;
                    }
                }
                // Inclusive range test with an empty match branch, so only an out-of-range value
                // acts. With bounds 0 and 7999, AddrVal 7999 passes and 8000 is reported.
                if (AddrVal >= stlocalrangeVal && AddrVal <= stremoterangeVal)
                { }
                else
                {
                    uint uiObjectId = (uint)ObjectId;
                    // The rung number comes from the rung manager's lookup of ptSearch. The error
                    // is tagged with the caller's ObjectId and carries no warning.
                    int iRungNo = m_Obj_RungManager.GetRungNo(ptSearch);
                    arrErrorList.Add(FillErrorStructure(
                        uiObjectId,
                        iRungNo.ToString(),
                        BlockName,
                        Convert.ToByte(ErrorType.LADDER_ERROR_TABLESIZE_OPERAND_OVER_RANGE),
                        Convert.ToByte(WarningType.NONE)));
                }

            }
            // Reached both when the operand was checked and when it was skipped.
            obj_Filestream.Close();
        }

        /// <summary>
        /// Returns true for exactly eighteen instruction types, the ones whose operands span a
        /// table sized by TableSize, and false for every other type. CheckForOperandNumber has an
        /// explicit case for each of these eighteen.
        /// </summary>
        public bool IsTableSizeSupported(InstructionType InstType)
        {
            bool bTableSizeSupported = false;
            switch (InstType)
            {
                case InstructionType.TableInitialize:
                case InstructionType.TableTransfer:
                case InstructionType.TableInvTransfer:
                case InstructionType.Multiplexer:
                case InstructionType.DeMultiplexer:
                case InstructionType.ShiftRegister:
                case InstructionType.ShiftBidirectionalRegister:
                case InstructionType.HEX_ASCII:
                case InstructionType.ASCII_HEX:
                case InstructionType.Encode:
                case InstructionType.Decode:
                case InstructionType.MOV_AVG:
                case InstructionType.MAX_VAL:
                case InstructionType.MIN_VAL:
                case InstructionType.AVG_VAL:
                case InstructionType.FUNCTN_GENERATOR:
                case InstructionType.PACK:
                case InstructionType.UNPACK:
                    bTableSizeSupported = true;
                    break;
            }

            return bTableSizeSupported;
        }
        /// <summary>
        /// For getting Operand Index
        /// </summary>
        /// <param name="InstType"></param>
        /// <param name="OperandNumber"></param>
        /// <returns></returns>
        public int CheckForOperandNumber(InstructionType InstType, int OperandNumber)
        {
            // Maps an instruction to the index of the operand the table-size check applies to.
            // Types not listed, and unexpected operand numbers, give 0.
            int iOperandNumberIndex = 0;
            switch (InstType)
            {
                case InstructionType.TableInitialize:
                case InstructionType.TableTransfer:
                case InstructionType.TableInvTransfer:
                case InstructionType.HEX_ASCII:
                case InstructionType.ASCII_HEX:
                case InstructionType.PACK:
                case InstructionType.UNPACK:
                    {
                        // Only operand 1 maps to 1. Operand 0 and any other number, such as 2,
                        // leave the index at 0.
                        if (OperandNumber == 0)
                            iOperandNumberIndex = 0;
                        else if (OperandNumber == 1)
                            iOperandNumberIndex = 1;

                        break;
                    }
                // These types always use operand 0, whatever OperandNumber is passed.
                case InstructionType.Multiplexer:
                case InstructionType.ShiftRegister:
                case InstructionType.ShiftBidirectionalRegister:
                case InstructionType.Encode:
                case InstructionType.MAX_VAL:
                case InstructionType.MIN_VAL:
                case InstructionType.AVG_VAL:
                    iOperandNumberIndex = 0;
                    break;
                // DeMultiplexer always uses its third operand, index 2.
                case InstructionType.DeMultiplexer:
                    iOperandNumberIndex = 2;
                    break;
                // These types always use operand 1.
                case InstructionType.Decode:
                case InstructionType.MOV_AVG:
                case InstructionType.FUNCTN_GENERATOR:
                    iOperandNumberIndex = 1;
                    break;
                default:
                    break;
            }
            return iOperandNumberIndex;
        }

        /// <summary>
        /// Two-level switch: the drawing object comes from ShapeId, then the instruction type and
        /// operand number choose a DataTable name in the address XML. An empty string comes back
        /// when nothing matches, which CheckIfAddressOutOfRange reports as a table-name error.
        /// </summary>
        public string GetTableNameForTableSize(int ShapeId, InstructionType InstType, int OperandNumber)
        {
            string strTableName = "";
            switch ((DrawingObjects)ShapeId)
            {
                case DrawingObjects.DATA_TRANSFER:
                    {
                        switch (InstType)
                        {
                            case InstructionType.TableInitialize:
                                // Any operand other than 0 counts as the destination.
                                if (OperandNumber == 0)//Source
                                    strTableName = "DT_RETENTIVE_SOURCE";
                                else//Destination
                                    strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                                break;
                            case InstructionType.TableTransfer:
                            case InstructionType.TableInvTransfer:
                                if (OperandNumber == 0)//Source
                                    strTableName = "DATACONVERSION_RETENTIVE_SOURCE";
                                else//Destination
                                    strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                                break;
                        }
                        break;
                    }
                case DrawingObjects.MULTIPLEXER:
                    {
                        switch (InstType)
                        {
                            case InstructionType.Multiplexer:
                                if (OperandNumber == 0)//k source
                                    strTableName = "DATACONVERSION_RETENTIVE_SOURCE";
                                else if (OperandNumber == 1)//M-Data
                                    strTableName = "DT_RETENTIVE_SOURCE";
                                else//S-Data                                    
                                    strTableName = "DT_RETENTIVE_DEST";
                                break;
                            case InstructionType.DeMultiplexer:
                                if (OperandNumber == 0)//M-Data
                                    strTableName = "DT_RETENTIVE_SOURCE";
                                else if (OperandNumber == 1)//k source
                                    strTableName = "DT_RETENTIVE_SOURCE";
                                else//S-Data
                                    strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                                break;
                        }
                        break;
                    }
                case DrawingObjects.SHIFT_REG:
                    {
                        // Every instruction and operand on a shift-register shape uses the same
                        // table.
                        strTableName = "Output";
                        break;
                    }
                case DrawingObjects.FUNCTIONS:
                    {
                        switch (InstType)
                        {
                            case InstructionType.MOV_AVG:
                                // Operand numbers above 2 match no branch and leave the name
                                // empty.
                                if (OperandNumber == 0)//S-Data
                                    strTableName = "DT_SOURCE";
                                else if (OperandNumber == 1)//Slice
                                    strTableName = "FUN_SOURCE";
                                else if (OperandNumber == 2)//Di
                                    strTableName = "MUL_SOURCE";
                                break;
                            case InstructionType.MAX_VAL:
                            case InstructionType.MIN_VAL:
                            case InstructionType.AVG_VAL:
                                // Operands 1 and 2 both read the same table.
                                if (OperandNumber == 0)
                                    strTableName = "DATACONVERSION_SOURCE";
                                else if (OperandNumber == 1)//D-start
                                    strTableName = "DT_DEST";
                                else if (OperandNumber == 2)//max
                                    strTableName = "DT_DEST";
                                break;
                            case InstructionType.FUNCTN_GENERATOR:
                                // Operands 0 and 1 share a table; operands above 2 leave the name
                                // empty.
                                if (OperandNumber == 0)
                                    strTableName = "DT_SOURCE";
                                else if (OperandNumber == 1)
                                    strTableName = "DT_SOURCE";
                                else if (OperandNumber == 2)
                                    strTableName = "DT_DEST";
                                break;
                        }
                        break;
                    }
                case DrawingObjects.DATA_PROCESSING:
                    {
                        switch (InstType)
                        {
                            case InstructionType.Encode:
                                // Any operand other than 0 is treated as the destination.
                                if (OperandNumber == 0)
                                    strTableName = "DATACONVERSION_SOURCE";
                                else
                                    strTableName = "DT_DEST";
                                break;
                            case InstructionType.Decode:
                                if (OperandNumber == 0)
                                    strTableName = "DT_SOURCE";
                                else
                                    strTableName = "DATACONVERSION_DESTN";
                                break;
                        }
                        break;
                    }
                case DrawingObjects.DATA_CONVERSION:
                    {
                        switch (InstType)
                        {
                            // All four conversion instructions share one mapping: operand 0 is the
                            // source and every other operand is the destination.
                            case InstructionType.HEX_ASCII:
                            case InstructionType.ASCII_HEX:
                            case InstructionType.PACK:
                            case InstructionType.UNPACK:
                                if (OperandNumber == 0)
                                    strTableName = "DT_SOURCE";
                                else
                                    strTableName = "DATACONVERSION_DESTN";
                                break;
                        }
                        break;
                    }
            }
            return strTableName;
        }

        /// <summary>
        /// InitStartingAdressVariables function check for product id and updates the start addresses for variables
        /// for different product id
        /// </summary>
        public void InitStartingAdressVariables()
        {
            #region Declaration of Register Variables
            // Sets the start-address fields by product. The first branch fills every field with a
            // base layout and then applies up to two overrides in order: FL005 expandable products
            // first, then FL004 or FL055 products. Where both overrides apply, the later one wins
            // for the fields it sets. A product matching neither branch leaves all fields
            // unchanged.
            if (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) ||
                 CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID) ||
                   CommonConstants.ProductDataInfo.iProductID == 2001 ||
                  CommonConstants.ProductDataInfo.iProductID == 2002 ||
                  CommonConstants.ProductDataInfo.iProductID == 2003)
            {
                T_Temporary_Start_Addr = 0;
                X_PhysicalInput_Start_Addr = 2;
                Y_PhysicalOutput_Start_Addr = 802;
                B_InternalCoil_Start_Addr = 1602;
                M_ConfigRegister_Start_Addr = 2114;
                T_TimerRegister_Start_Addr = 5314;
                C_CounterRegister_Start_Addr = 5826;
                D_DataRegister_Start_Addr = 6026;
                S_SystemRegister_Start_Addr = 14218;
                S_SystemDevice_Start_Addr = 14730;
                T_TimerDevice_Start_Addr = 14744;
                C_CounterDevice_Start_Addr = 14776;
                I_Index_Start_Addr = 14792;
                J_Index_Start_Addr = 14794;
                K_Index_Start_Addr = 14796;
                R_Retentive_Start_Addr = 20000;
                if (CommonConstants.IsProductFL005ExpandablePLCSeries(CommonConstants.ProductDataInfo.iProductID))
                {
                    // FL005 expandable products move the data register and every later area up by
                    // 312 words, e.g. 6026 becomes 6338. The retentive area stays at 20000.
                    D_DataRegister_Start_Addr = 6338;
                    S_SystemRegister_Start_Addr = 14530;
                    S_SystemDevice_Start_Addr = 15042;
                    T_TimerDevice_Start_Addr = 15056;
                    C_CounterDevice_Start_Addr = 15088;
                    I_Index_Start_Addr = 15104;
                    J_Index_Start_Addr = 15106;
                    K_Index_Start_Addr = 15108;
                    R_Retentive_Start_Addr = 20000;
                }
                if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) ||
                 CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))
                {
                    // For the six listed product IDs the timer-register to K-index fields are set
                    // back to the base values. This undoes any expandable-series shift for those
                    // fields.
                    if (CommonConstants.ProductDataInfo.iProductID == 1311 ||
                        CommonConstants.ProductDataInfo.iProductID == 1872 ||
                        CommonConstants.ProductDataInfo.iProductID == 969 ||
                        CommonConstants.ProductDataInfo.iProductID == 990 ||
                        CommonConstants.ProductDataInfo.iProductID == 989 ||
                        CommonConstants.ProductDataInfo.iProductID == 992)
                    {
                        T_TimerRegister_Start_Addr = 5314;
                        C_CounterRegister_Start_Addr = 5826;
                        D_DataRegister_Start_Addr = 6026;
                        S_SystemRegister_Start_Addr = 14218;
                        S_SystemDevice_Start_Addr = 14730;
                        T_TimerDevice_Start_Addr = 14744;
                        C_CounterDevice_Start_Addr = 14776;
                        I_Index_Start_Addr = 14792;
                        J_Index_Start_Addr = 14794;
                        K_Index_Start_Addr = 14796;
                    }
                    else
                    {
                        // Other FL004 and FL055 products place the timer register and each later
                        // area up to the K index 200 words above the base layout, e.g. 5314
                        // becomes 5514. The retentive start is not changed here.
                        T_TimerRegister_Start_Addr = 5514;
                        C_CounterRegister_Start_Addr = 6026;
                        D_DataRegister_Start_Addr = 6226;
                        S_SystemRegister_Start_Addr = 14418;
                        S_SystemDevice_Start_Addr = 14930;
                        T_TimerDevice_Start_Addr = 14944;
                        C_CounterDevice_Start_Addr = 14976;
                        I_Index_Start_Addr = 14992;
                        J_Index_Start_Addr = 14994;
                        K_Index_Start_Addr = 14996;
                    }
                }
            }
            else if (CommonConstants.ProductDataInfo.iProductID == (int)ProductID.FC5A)
            {
                // increase 200 words for additional input/output
                int nIncrease = 200;
                // Only the data register through retentive fields are set for FC5A. The temporary,
                // X, Y, B, M, timer-register and counter-register fields keep whatever values they
                // already held. For example, the data register starts at 6338 + 200 = 6538.
                D_DataRegister_Start_Addr = 6338 + nIncrease;
                S_SystemRegister_Start_Addr = 14530 + nIncrease;
                S_SystemDevice_Start_Addr = 15042 + nIncrease;
                T_TimerDevice_Start_Addr = 15056 + nIncrease;
                C_CounterDevice_Start_Addr = 15088 + nIncrease;
                I_Index_Start_Addr = 15122 + nIncrease;
                J_Index_Start_Addr = 15124 + nIncrease;
                K_Index_Start_Addr = 15126 + nIncrease;
                R_Retentive_Start_Addr = 20000 + nIncrease;

            }
            #endregion //End of Declaration of Register Variables

        }

        /// <summary>
        /// Walks every line of every rung from the top. For each line whose last column holds an
        /// HLine, it asks IsInputConnected to trace leftward from that cell. The whole scan stops
        /// at the first line holding an End instruction, and lines after it in any rung are never
        /// checked.
        /// </summary>
        public void CheckIsInputConnectedWithHorizontalLink(ref ArrayList arrErrorList)
        {
            Rectangle rectangle, searchRect;
            searchRect = new Rectangle();
            int iTopMostPoint = 0;
            int iNoCells = 0;
            bool bFound = false;
            for (int rungIndex = 0; rungIndex < objRungManager.TotalRungs; rungIndex++)
            {
                // iTopMostPoint tracks the top Y of the current line, starting at the rung's top
                // and growing by CellHeight per line.
                rectangle = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_rect_RungArea;
                iTopMostPoint = rectangle.Top;
                iNoCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_int_NoRungCells;
                for (int i = 0; i < iNoCells; i++)
                {
                    if (IsLineContains_EndInstruction(rungIndex, i))
                    {
                        bFound = true;
                        break;
                    }
                    else if (IsLastColumnContainsHLink(rungIndex, i))
                    {
                        // The search rectangle starts one cell width left of the rung's right
                        // edge, at the last column, and covers one line's height.
                        searchRect.X = rectangle.Right - m_Obj_RungManager.CellWidth;
                        searchRect.Width = rectangle.Width;
                        searchRect.Y = iTopMostPoint;
                        searchRect.Height = m_Obj_RungManager.CellHeight;
                        IsInputConnected(rungIndex, i, searchRect, ref arrErrorList);
                    }
                    // Advanced on every line that is checked, so the next line's band sits one
                    // cell height lower.
                    iTopMostPoint += m_Obj_RungManager.CellHeight;
                }
                if (bFound)
                    break;
            }
        }
        /// <summary>
        /// Function to check if 'Next' instruction is placed in last column
        /// </summary>
        /// <param name="ErrorList"></param>
        public void CheckIfNextIsPlacedInLastColumn(ref ArrayList ErrorList)
        {
            // Reports any Next, MasterControlReset or JumpControlReset whose top-left X equals the
            // rung manager's left margin. Separately, in rung 0 only, once a Next has been seen,
            // an INVALID_NEXT_INST error is added for that line and every later line of the rung.
            // Reported rung numbers are one-based.
            int iNoCells = 0;
            int iLeftMostPoint = 0;
            int iArrayIndex = 0;
            Point ptShapeTL = new Point();
            for (int rungIndex = 0; rungIndex < objRungManager.TotalRungs; rungIndex++)
            {
                int ForNextCount = 0;
                // Reset for each rung; only rung 0 can set it to 1.
                int LastColValidity = 0;//0-valid; 1-invalid
                iNoCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_int_NoRungCells;
                for (int iIndex = 0; iIndex < iNoCells; iIndex++)
                {
                    if (rungIndex == 0)
                    {
                        if (IsLineContains_NextInstruction(rungIndex, iIndex))
                        {
                            LastColValidity = 1;
                        }
                    }
                    if (LastColValidity == 1)
                    {
                        // The error is tagged with the shape at iArrayIndex as it stands before
                        // this line's own lookup further down. On the first hit that index comes
                        // from an earlier line, or is 0 if none was looked up yet.
                        int iErr = (int)((Shape)_screenShapes[iArrayIndex]).ObjectID;
                        int iTemp = rungIndex + 1;
                        // ForNextCount is never changed from 0, so this condition always holds.
                        if (ForNextCount != 1)
                            ErrorList.Add(FillErrorStructure(
                                (uint)iErr,
                                iTemp.ToString(),
                                BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_NEXT_INST),
                                Convert.ToByte(WarningType.NONE)));
                    }

                    if (IsLineContains_NextInstruction(rungIndex, iIndex))
                    {
                        iLeftMostPoint = objRungManager.LeftMargin;
                        // Index into _screenShapes of the Next in this line. GetInstructionPostion
                        // returns 0 when none matches.
                        iArrayIndex = GetInstructionPostion(rungIndex, iIndex, InstructionType.Next);
                        ptShapeTL = ((Shape)_screenShapes[iArrayIndex]).ShapeTL;
                        // An X equal to the left margin means the shape begins at the rung's left
                        // edge.
                        if (ptShapeTL.X == iLeftMostPoint)
                        {
                            int iErr = (int)((Shape)_screenShapes[iArrayIndex]).ObjectID;
                            int iTemp = rungIndex + 1;
                            ErrorList.Add(FillErrorStructure(
                                (uint)iErr,
                                iTemp.ToString(),
                                BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_NEXT_INST_LOCATION_),
                                Convert.ToByte(WarningType.NONE)));
                        }
                    }
                    else if (IsLineContains_MasterControlReset_Instruction(rungIndex, iIndex))
                    {
                        // MasterControlReset and JumpControlReset at the left margin are reported
                        // with the same location error code as Next.
                        iLeftMostPoint = objRungManager.LeftMargin;
                        iArrayIndex = GetInstructionPostion(rungIndex, iIndex, InstructionType.MasterControlReset);
                        ptShapeTL = ((Shape)_screenShapes[iArrayIndex]).ShapeTL;
                        if (ptShapeTL.X == iLeftMostPoint)
                        {
                            int iErr = (int)((Shape)_screenShapes[iArrayIndex]).ObjectID;
                            int iTemp = rungIndex + 1;
                            ErrorList.Add(FillErrorStructure(
                                (uint)iErr,
                                iTemp.ToString(),
                                BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_NEXT_INST_LOCATION_),
                                Convert.ToByte(WarningType.NONE)));
                        }
                    }
                    else if (IsLineContains_JumpControlReset_Instruction(rungIndex, iIndex))
                    {
                        iLeftMostPoint = objRungManager.LeftMargin;
                        iArrayIndex = GetInstructionPostion(rungIndex, iIndex, InstructionType.JumpControlReset);
                        ptShapeTL = ((Shape)_screenShapes[iArrayIndex]).ShapeTL;
                        if (ptShapeTL.X == iLeftMostPoint)
                        {
                            int iErr = (int)((Shape)_screenShapes[iArrayIndex]).ObjectID;
                            int iTemp = rungIndex + 1;
                            ErrorList.Add(FillErrorStructure(
                                (uint)iErr,
                                iTemp.ToString(),
                                BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_NEXT_INST_LOCATION_),
                                Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Function to check if FOR,NEXT instruction pair is valid
        /// </summary>
        /// <param name="ErrorList"></param>
        public void CheckForInstructionValidation(ref ArrayList ErrorList)
        {
            // Two passes over the rungs. The first finds For instructions and sets the flags. The
            // second reports a For that is not followed by a Next at the first line of the next
            // rung, and reports lines that IsLineContains_TwoOrMoreForInstruction counts as
            // holding more than one For.
            int iNoCells = 0;
            int iLeftMostPoint = 0;
            int iArrayIndex = 0;
            Point ptShapeTL = new Point();
            int FirstValidity = 0;//0-valid; 1-invalid
            // -1 matches no rung, so with no For present the first error in the second pass is
            // never raised.
            int iLineNo = -1;
            int SecondValidity = 0;//0-valid; 1-invalid
            for (int rungIndex = 0; rungIndex < objRungManager.TotalRungs; rungIndex++)
            {
                iNoCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_int_NoRungCells;
                for (int iIndex = 0; iIndex < iNoCells; iIndex++)
                {
                    if (IsLineContains_ForInstruction(rungIndex, iIndex))
                    {
                        // The first line of the following rung is checked for a Next. The break
                        // below leaves only the line loop, so every rung holding a For overwrites
                        // the flags and the last such rung decides them.
                        int iTemp = rungIndex + 1;
                        if (IsLineContains_NextInstruction(iTemp, 0))
                        {
                            FirstValidity = 1;
                            SecondValidity = 1;
                            break;
                        }
                        else
                        {
                            // Records the rung whose For lacks a following Next; SecondValidity is
                            // left as it was.
                            iLineNo = rungIndex;
                            FirstValidity = 0;
                            break;
                        }
                    }
                }
            }
            for (int rungIndex = 0; rungIndex < objRungManager.TotalRungs; rungIndex++)
            {
                int CountFor = 0;
                int SecForInst = 0;

                iNoCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_int_NoRungCells;
                for (int iIndex = 0; iIndex < iNoCells; iIndex++)
                {
                    // Every For line in the recorded rung is reported while FirstValidity is 0.
                    if (IsLineContains_ForInstruction(rungIndex, iIndex) && rungIndex == iLineNo && FirstValidity == 0)
                    {
                        // The error carries the shape found by looking up a Next in this line, or
                        // shape 0 when none matches.
                        iArrayIndex = GetInstructionPostion(rungIndex, iIndex, InstructionType.Next);
                        ptShapeTL = ((Shape)_screenShapes[iArrayIndex]).ShapeTL;

                        int iErr = (int)((Shape)_screenShapes[iArrayIndex]).ObjectID;
                        int iTemp = rungIndex + 1;
                        ErrorList.Add(FillErrorStructure(
                            (uint)iErr,
                            iTemp.ToString(),
                            BlockName,
                            Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_FOR_INST),
                            Convert.ToByte(WarningType.NONE)));
                    }
                    if (IsLineContains_TwoOrMoreForInstruction(rungIndex, iIndex, SecForInst) > 1)
                    {
                        if (SecondValidity == 1 && iIndex == 0)
                        {
                            // Uses iArrayIndex as left by an earlier lookup, or 0 when none has
                            // run.
                            int iErr = (int)((Shape)_screenShapes[iArrayIndex]).ObjectID;
                            int iTemp = rungIndex + 1;
                            ErrorList.Add(FillErrorStructure(
                                (uint)iErr,
                                iTemp.ToString(),
                                BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_FOR_INST_1),
                                Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Function to check if FOR,NEXT instruction pair is valid
        /// </summary>
        /// <param name="ErrorList"></param>
        public void CheckForNextInstructionValidation(ref ArrayList ErrorList)
        {
            // Compares the total number of For and Next instructions among all shapes. One
            // INVALID_FOR_NEXT_INST error is added on a mismatch, after which ThirdValidity blocks
            // any further reports.
            int iNoCells = 0;
            int iLeftMostPoint = 0;
            int iArrayIndex = 0;
            Point ptShapeTL = new Point();
            //0-valid; 1-invalid
            int ThirdValidity = 0;
            for (int rungIndex = 0; rungIndex < objRungManager.TotalRungs; rungIndex++)
            {
                // The counters reset per rung but grow by the full totals on every line of a rung,
                // so both scale equally and the comparison only reflects whether the overall
                // totals differ. For example, two For and one Next give 2 versus 1 on the first
                // line.
                int ForValue = 0;
                int NextValue = 0;

                iNoCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_int_NoRungCells;
                for (int iIndex = 0; iIndex < iNoCells; iIndex++)
                {
                    if (ThirdValidity == 0)
                    {
                        int iCounter1 = 0;
                        // Every entry of _screenShapes is cast to LadderInstruction, so each must
                        // be one.
                        for (; iCounter1 < _screenShapes.Count; iCounter1++)
                        {
                            if (((LadderInstruction)_screenShapes[iCounter1]).InstType == InstructionType.For)
                            {
                                ForValue++;
                            }
                        }
                        iCounter1 = 0;
                        for (; iCounter1 < _screenShapes.Count; iCounter1++)
                        {
                            if (((LadderInstruction)_screenShapes[iCounter1]).InstType == InstructionType.Next)
                            {
                                NextValue++;
                            }
                        }
                        // Because the mismatch does not depend on the line, it is found on the
                        // first line visited. The error is tagged with a Next in that line, or
                        // with shape 0 when none is there.
                        iArrayIndex = GetInstructionPostion(rungIndex, iIndex, InstructionType.Next);
                        if (ForValue != NextValue)
                        {
                            int iErr = (int)((Shape)_screenShapes[iArrayIndex]).ObjectID;
                            // The error carries an empty string where other checks pass a rung
                            // number.
                            string strAdditionalInfo = "";
                            ErrorList.Add(FillErrorStructure(
                                (uint)iErr,
                                strAdditionalInfo,
                                BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_FOR_NEXT_INST),
                                Convert.ToByte(WarningType.NONE)));
                            ThirdValidity = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index in _screenShapes of the first shape of InstType lying entirely inside
        /// the given line of the given rung. The search band spans the full rung width and one cell
        /// height. 0 is returned both for a match at index 0 and for no match.
        /// </summary>
        public int GetInstructionPostion(int RungNumber, int LineNumber, InstructionType InstType)
        {
            Rectangle rectangle, searchRect;
            searchRect = new Rectangle();
            int iNoCells = 0;
            int iTopMostPoint = 0;
            int iArrayIndex = 0;
            int MatchingCellNumber = 0;
            rectangle = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
            iNoCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_int_NoRungCells;
            iTopMostPoint = rectangle.Top;
            for (int i = 0; i < iNoCells; i++)
            {
                if (i == LineNumber)
                {
                    searchRect.X = rectangle.Left;
                    searchRect.Width = rectangle.Width;
                    searchRect.Y = iTopMostPoint;
                    searchRect.Height = m_Obj_RungManager.CellHeight;
                    break;
                }
                iTopMostPoint += m_Obj_RungManager.CellHeight;
            }
            // Shapes are tested in list order, so the first fully contained match wins.
            for (int iCounter = 0; iCounter < _screenShapes.Count; iCounter++)
            {
                if (((LadderInstruction)_screenShapes[iCounter]).InstType == InstType)
                {
                    if (searchRect.Contains(((Shape)_screenShapes[iCounter]).Rectangle()))
                    {
                        MatchingCellNumber = iCounter;
                        break;
                    }
                }
            }
            return MatchingCellNumber;
        }

        /// <summary>
        /// Builds a one-line search rectangle at the last column of line LineNumber in rung
        /// RungNumber, then returns true if any HLine shape lies entirely inside it.
        /// </summary>
        public bool IsLastColumnContainsHLink(int RungNumber, int LineNumber)
        {
            Rectangle rectangle, searchRect;
            searchRect = new Rectangle();
            int iTopMostPoint = 0;
            int iNoCells = 0;
            bool bFound = false;
            int rungIndex = 0;
            for (; rungIndex < objRungManager.TotalRungs; rungIndex++)
            {
                rectangle = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_rect_RungArea;
                iNoCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungIndex]).m_int_NoRungCells;
                iTopMostPoint = rectangle.Top;
                // Only the requested rung's geometry is used; the loop stops once that line is
                // found.
                if (rungIndex == RungNumber)
                {
                    for (int i = 0; i < iNoCells; i++)
                    {
                        if (i == LineNumber)
                        {
                            searchRect.X = rectangle.Right - m_Obj_RungManager.CellWidth;
                            // Right minus Width equals the rung rectangle's Left coordinate, so
                            // this width is the rung's left X value.
                            searchRect.Width = rectangle.Right - rectangle.Width;
                            searchRect.Y = iTopMostPoint;
                            searchRect.Height = m_Obj_RungManager.CellHeight;
                            bFound = true;
                            break;
                        }
                        iTopMostPoint += m_Obj_RungManager.CellHeight;
                    }
                }
                if (bFound)
                {
                    break;
                }
            }
            // The loop variable is reused from here on as an index into _screenShapes.
            rungIndex = 0;
            //To avoid Vlink,
            for (; rungIndex < _screenShapes.Count; rungIndex++)
            {
                if (((LadderInstruction)_screenShapes[rungIndex]).InstType == InstructionType.HLine)
                {
                    if (searchRect.Contains(((Shape)_screenShapes[rungIndex]).Rectangle()))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each shape inside rectArea, walks left one cell at a time and inspects what lies at
        /// each step. A contained NO or NC contact adds INSTRUCTION_INPUT_HLINK_ERROR. Any other
        /// contained shape except HLine and VLine, or a multi-line instruction whose input point
        /// falls in the step, ends the walk with no error. HLine and VLine let the walk continue.
        /// </summary>
        public void IsInputConnected(int RungNumber, int LineNumber, Rectangle rectArea, ref ArrayList arrErrorList)
        {
            Rectangle searchRect = rectArea;

            Rectangle newsearchRect = new Rectangle();
            // The band's Y stays fixed at the top of rectArea for every step of the walk.
            int iTopMostPoint = searchRect.Top;
            bool bFound = false;
            int inputNum = 0;
            Point ptShapeTL = new Point();
            for (int iCounter = 0; iCounter < _screenShapes.Count; iCounter++)
            {
                if (searchRect.Contains(((Shape)_screenShapes[iCounter]).Rectangle()))
                {
                    //Search from the location of the searchRect to Left 
                    //till we get the "List of rung areas" are completed                              
                    for (int i = (searchRect.X - m_Obj_RungManager.CellWidth); i > 0; i -= m_Obj_RungManager.CellWidth)
                    {
                        newsearchRect.X = i;
                        newsearchRect.Width = searchRect.Width;
                        newsearchRect.Y = iTopMostPoint;
                        newsearchRect.Height = m_Obj_RungManager.CellHeight;
                        for (int kcounter = 0; kcounter < _screenShapes.Count; kcounter++)
                        {
                            if (IsMultiLineInstruction(((LadderInstruction)_screenShapes[kcounter]).InstType))
                            {
                                // Input 0 is taken as the connection point of a multi-line
                                // instruction. Counter types, flip-flops and all other multi-line
                                // types are each cast to the class that exposes that point.
                                inputNum = 0;
                                if (((LadderInstruction)_screenShapes[kcounter]).InstType == InstructionType.UpDownCounter || ((LadderInstruction)_screenShapes[kcounter]).InstType == InstructionType.Counter)
                                    ptShapeTL = ((CounterInstruction)_screenShapes[kcounter]).GetCounterIOPoint(inputNum);
                                else if (((LadderInstruction)_screenShapes[kcounter]).InstType == InstructionType.Flip_Flop)
                                    ptShapeTL = ((FlipFlopInstruction)_screenShapes[kcounter]).GetCounterIOPoint(inputNum);
                                else
                                    ptShapeTL = ((ShiftRegister)_screenShapes[kcounter]).GetIOPoint(inputNum);

                                if (newsearchRect.Contains(ptShapeTL))
                                {
                                    bFound = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (newsearchRect.Contains(((Shape)_screenShapes[kcounter]).Rectangle()))
                                {
                                    if (((LadderInstruction)_screenShapes[kcounter]).InstType == InstructionType.NO || ((LadderInstruction)_screenShapes[kcounter]).InstType == InstructionType.NC)
                                    {
                                        int iErr = (int)((Shape)_screenShapes[kcounter]).ObjectID;
                                        // The rung number in the error is one-based.
                                        int iTemp = RungNumber + 1;
                                        arrErrorList.Add(FillErrorStructure(
                                            (uint)iErr,
                                            iTemp.ToString(),
                                            BlockName,
                                            Convert.ToByte(ErrorType.LADDER_ERROR_INSTRUCTION_INPUT_HLINK_ERROR),
                                            Convert.ToByte(WarningType.NONE)));
                                        bFound = true;
                                        break;
                                    }
                                    else if (((LadderInstruction)_screenShapes[kcounter]).InstType != InstructionType.HLine &&
                                        ((LadderInstruction)_screenShapes[kcounter]).InstType != InstructionType.VLine)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (bFound)
                        {
                            break;
                        }
                    }
                }
                // The first shape whose walk ends on a finding stops the whole search. A shape
                // whose walk reaches the left edge without one lets the next shape in rectArea be
                // tried.
                if (bFound)
                    return;
            }
        }

        /// <summary>
        /// Linear scan that matches on screen number and on a source name equal to the rung number
        /// as a decimal string; for example, RungNumber 3 matches "3" but not "03". Each entry is
        /// cast to CommonConstants.ErrorInfo.
        /// </summary>
        public bool IsErrorResourceAlreadyDefined(ArrayList objArrayList, int ScreenNumber, int RungNumber)
        {
            for (int iCount = 0; iCount < objArrayList.Count; iCount++)
            {
                if (((CommonConstants.ErrorInfo)objArrayList[iCount]).usScreenNumber == ScreenNumber
                    && ((CommonConstants.ErrorInfo)objArrayList[iCount]).strErrorSourceName == RungNumber.ToString())
                    return true;
            }
            return false;
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Returns the top-left Y of the first End or Return shape in list order. It returns 0 when
        /// there is none, which looks the same as such a shape at Y 0.
        /// </summary>
        private int GetTopLeftYForEndOrRetInstruction()
        {
            for (int iCounter = 0; iCounter < _screenShapes.Count; iCounter++)
            {
                if (((LadderInstruction)_screenShapes[iCounter]).InstType == InstructionType.End ||
                    ((LadderInstruction)_screenShapes[iCounter]).InstType == InstructionType.Return)
                    return ((LadderInstruction)_screenShapes[iCounter]).ShapeTL.Y;
            }
            return 0;
        }

        /// <summary>
        /// Finds the rung of a shape's top or bottom corner. The top-left is moved down one pixel
        /// and the bottom-right up one pixel, so corners lying on a rung boundary count toward the
        /// shape's own rung. Which equal to 0 returns the top rung; any other value returns the
        /// bottom rung.
        /// </summary>
        private int GetRungNumber(int Which, Shape ObjShape)
        {
            int intShapeTLRungNo = 0;
            int intShapeBRRungNo = 0;

            Point ptTL = new Point();
            ptTL = ObjShape.ShapeTL;
            ptTL.Y = ptTL.Y + 1;
            intShapeTLRungNo = m_Obj_RungManager.GetRungNo(ptTL);

            Point ptBR = new Point();
            ptBR = ObjShape.ShapeBR;
            ptBR.Y = ptBR.Y - 1;
            // Right edge of the grid. With LeftMargin 20 and 10 columns of width 50 it is 520, and
            // a bottom-right X of 520 is pulled in to 519 so it stays inside the grid.
            int IntRightMostPoint = m_Obj_RungManager.LeftMargin +
                                    m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth;
            if (ptBR.X == IntRightMostPoint)
                ptBR.X = ptBR.X - 1;

            intShapeBRRungNo = m_Obj_RungManager.GetRungNo(ptBR);

            if (Which == 0)
                return intShapeTLRungNo;
            else
                return intShapeBRRungNo;

        }
        #endregion
    }
}
