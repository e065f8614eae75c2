/*
 * Copies one saved configuration object, IOWiz_HSCFLBase, into this form's working fields for
 * eight counter channels, and fills the form's drop-down lists with the options available for the
 * current product. LoadStructuredItems copies values out of IOWiz_HSCFLBase, apart from one value
 * that flows the other way: the product code. FillData takes configuration-mode choices from the
 * dsDigitalBaseInputInfo dataset, filtered by ProductID, and logic-block choices from
 * HW_IntrptBlockList. Neither method calls the other. Both depend on ProductID, IOWiz_HSCFLBase,
 * the dataset and the list being ready before they run.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {
        #region Private Method
        /// <summary>
        /// Copies the stored settings into the form's fields one by one, in eight blocks that use
        /// the same member names with the suffix 1 to 7, or no suffix for the first block. Every
        /// line is a plain assignment, so fields keep whatever IOWiz_HSCFLBase holds, with no range
        /// checks or defaults added here. A new per-channel setting needs one line in each of the
        /// eight blocks, or some channels will show values left over from an earlier load.
        /// </summary>
        private void LoadStructuredItems()
        {

            // The confirm flag is copied first, along with the other settings. Nothing in this
            // method branches on it.
            blConfirmFlag = IOWiz_HSCFLBase.ConfirmFlag;
            // This is the only line that writes into IOWiz_HSCFLBase rather than reading from it.
            // It stamps the stored object with the form's current ProductID, narrowed to a byte by
            // the explicit cast.
            IOWiz_HSCFLBase.btProdCode = (byte)ProductID;
            btFreqMode = IOWiz_HSCFLBase.btFreqMode;
            iHSC_EnableContrl = IOWiz_HSCFLBase.usHSC_EnableContrl;
            iHSC_ConfigratnMode = IOWiz_HSCFLBase.usHSC_ConfigratnMode;
            iUpDown_Mode = IOWiz_HSCFLBase.usUpDown_Mode;
            iEdge = IOWiz_HSCFLBase.usEdge;
            iCounting_Direction = IOWiz_HSCFLBase.usCounting_Direction;
            iResetSelection = IOWiz_HSCFLBase.usResetSelection;

            // Rate calculation and preset settings for the first channel: the rate span register,
            // the action on preset, the preset value, and the two preset values whose names end in
            // TxtValue.
            btRateCalculation = IOWiz_HSCFLBase.btRateCalculation;
            uiRateSpanRegister = IOWiz_HSCFLBase.uiRateSpanRegister;
            btActionOnPreset = IOWiz_HSCFLBase.btActionOnPreset;
            iPreset_Value = IOWiz_HSCFLBase.usPreset_Value;
            uiKPreset_TxtValue = IOWiz_HSCFLBase.uiKPreset_TxtValue;
            uiRegPreset_TxtValue = IOWiz_HSCFLBase.uiRegPreset_TxtValue;

            // Output forcing, turn-on and turn-off on preset reach, and interrupt-logic settings
            // for the first channel. The interrupt logic is held twice, as a byte flag and as a
            // separate value.
            btForceOutpt_Control = IOWiz_HSCFLBase.btForceOutpt_Control;
            btTurnOn_PresetReach = IOWiz_HSCFLBase.btTurnOn_PresetReach;
            btTurnOff_PresetReach = IOWiz_HSCFLBase.btTurnOff_PresetReach;
            btExecuteInterruptLogic = IOWiz_HSCFLBase.btExecuteInterruptLogic;
            iExecuteInterruptLogic = IOWiz_HSCFLBase.usExecuteInterruptLogic;

            //Chanel 2
            btFreqMode1 = IOWiz_HSCFLBase.btFreqMode1;
            // The second block copies the same set of members with suffix 1, in the same order as
            // the first block. The third and later blocks copy uiRegPreset_TxtValue last instead
            // of right after uiKPreset_TxtValue. The copies do not depend on each other, so only
            // the member set matters.
            iHSC_EnableContrl1 = IOWiz_HSCFLBase.usHSC_EnableContrl1;
            iHSC_ConfigratnMode1 = IOWiz_HSCFLBase.usHSC_ConfigratnMode1;
            iUpDown_Mode1 = IOWiz_HSCFLBase.usUpDown_Mode1;
            iEdge1 = IOWiz_HSCFLBase.usEdge1;
            iCounting_Direction1 = IOWiz_HSCFLBase.usCounting_Direction1;
            iResetSelection1 = IOWiz_HSCFLBase.usResetSelection1;

            btRateCalculation1 = IOWiz_HSCFLBase.btRateCalculation1;
            uiRateSpanRegister1 = IOWiz_HSCFLBase.uiRateSpanRegister1;
            btActionOnPreset1 = IOWiz_HSCFLBase.btActionOnPreset1;
            iPreset_Value1 = IOWiz_HSCFLBase.usPreset_Value1;
            uiKPreset_TxtValue1 = IOWiz_HSCFLBase.uiKPreset_TxtValue1;
            uiRegPreset_TxtValue1 = IOWiz_HSCFLBase.uiRegPreset_TxtValue1;

            btForceOutpt_Control1 = IOWiz_HSCFLBase.btForceOutpt_Control1;
            btTurnOn_PresetReach1 = IOWiz_HSCFLBase.btTurnOn_PresetReach1;
            btTurnOff_PresetReach1 = IOWiz_HSCFLBase.btTurnOff_PresetReach1;
            btExecuteInterruptLogic1 = IOWiz_HSCFLBase.btExecuteInterruptLogic1;
            iExecuteInterruptLogic1 = IOWiz_HSCFLBase.usExecuteInterruptLogic1;

            //Chanel3
            btFreqMode2 = IOWiz_HSCFLBase.btFreqMode2;
            // Third block, suffix 2.
            iHSC_EnableContrl2 = IOWiz_HSCFLBase.usHSC_EnableContrl2;
            iHSC_ConfigratnMode2 = IOWiz_HSCFLBase.usHSC_ConfigratnMode2;
            iUpDown_Mode2 = IOWiz_HSCFLBase.usUpDown_Mode2;
            iEdge2 = IOWiz_HSCFLBase.usEdge2;
            iCounting_Direction2 = IOWiz_HSCFLBase.usCounting_Direction2;
            iResetSelection2 = IOWiz_HSCFLBase.usResetSelection2;

            btRateCalculation2 = IOWiz_HSCFLBase.btRateCalculation2;
            uiRateSpanRegister2 = IOWiz_HSCFLBase.uiRateSpanRegister2;
            btActionOnPreset2 = IOWiz_HSCFLBase.btActionOnPreset2;
            iPreset_Value2 = IOWiz_HSCFLBase.usPreset_Value2;
            uiKPreset_TxtValue2 = IOWiz_HSCFLBase.uiKPreset_TxtValue2;

            btForceOutpt_Control2 = IOWiz_HSCFLBase.btForceOutpt_Control2;
            btTurnOn_PresetReach2 = IOWiz_HSCFLBase.btTurnOn_PresetReach2;
            btTurnOff_PresetReach2 = IOWiz_HSCFLBase.btTurnOff_PresetReach2;
            btExecuteInterruptLogic2 = IOWiz_HSCFLBase.btExecuteInterruptLogic2;
            iExecuteInterruptLogic2 = IOWiz_HSCFLBase.usExecuteInterruptLogic2;
            uiRegPreset_TxtValue2 = IOWiz_HSCFLBase.uiRegPreset_TxtValue2;

            //Chanel4
            btFreqMode3 = IOWiz_HSCFLBase.btFreqMode3;
            // Fourth block, suffix 3.
            iHSC_EnableContrl3 = IOWiz_HSCFLBase.usHSC_EnableContrl3;
            iHSC_ConfigratnMode3 = IOWiz_HSCFLBase.usHSC_ConfigratnMode3;
            iUpDown_Mode3 = IOWiz_HSCFLBase.usUpDown_Mode3;
            iEdge3 = IOWiz_HSCFLBase.usEdge3;
            iCounting_Direction3 = IOWiz_HSCFLBase.usCounting_Direction3;
            iResetSelection3 = IOWiz_HSCFLBase.usResetSelection3;

            btRateCalculation3 = IOWiz_HSCFLBase.btRateCalculation3;
            uiRateSpanRegister3 = IOWiz_HSCFLBase.uiRateSpanRegister3;
            btActionOnPreset3 = IOWiz_HSCFLBase.btActionOnPreset3;
            iPreset_Value3 = IOWiz_HSCFLBase.usPreset_Value3;
            uiKPreset_TxtValue3 = IOWiz_HSCFLBase.uiKPreset_TxtValue3;

            btForceOutpt_Control3 = IOWiz_HSCFLBase.btForceOutpt_Control3;
            btTurnOn_PresetReach3 = IOWiz_HSCFLBase.btTurnOn_PresetReach3;
            btTurnOff_PresetReach3 = IOWiz_HSCFLBase.btTurnOff_PresetReach3;
            btExecuteInterruptLogic3 = IOWiz_HSCFLBase.btExecuteInterruptLogic3;
            iExecuteInterruptLogic3 = IOWiz_HSCFLBase.usExecuteInterruptLogic3;
            uiRegPreset_TxtValue3 = IOWiz_HSCFLBase.uiRegPreset_TxtValue3;

            //Chanel5
            btFreqMode4 = IOWiz_HSCFLBase.btFreqMode4;
            // Fifth block, suffix 4.
            iHSC_EnableContrl4 = IOWiz_HSCFLBase.usHSC_EnableContrl4;
            iHSC_ConfigratnMode4 = IOWiz_HSCFLBase.usHSC_ConfigratnMode4;
            iUpDown_Mode4 = IOWiz_HSCFLBase.usUpDown_Mode4;
            iEdge4 = IOWiz_HSCFLBase.usEdge4;
            iCounting_Direction4 = IOWiz_HSCFLBase.usCounting_Direction4;
            iResetSelection4 = IOWiz_HSCFLBase.usResetSelection4;

            btRateCalculation4 = IOWiz_HSCFLBase.btRateCalculation4;
            uiRateSpanRegister4 = IOWiz_HSCFLBase.uiRateSpanRegister4;
            btActionOnPreset4 = IOWiz_HSCFLBase.btActionOnPreset4;
            iPreset_Value4 = IOWiz_HSCFLBase.usPreset_Value4;
            uiKPreset_TxtValue4 = IOWiz_HSCFLBase.uiKPreset_TxtValue4;

            btForceOutpt_Control4 = IOWiz_HSCFLBase.btForceOutpt_Control4;
            btTurnOn_PresetReach4 = IOWiz_HSCFLBase.btTurnOn_PresetReach4;
            btTurnOff_PresetReach4 = IOWiz_HSCFLBase.btTurnOff_PresetReach4;
            btExecuteInterruptLogic4 = IOWiz_HSCFLBase.btExecuteInterruptLogic4;
            iExecuteInterruptLogic4 = IOWiz_HSCFLBase.usExecuteInterruptLogic4;
            uiRegPreset_TxtValue4 = IOWiz_HSCFLBase.uiRegPreset_TxtValue4;

            //Chanel6
            btFreqMode5 = IOWiz_HSCFLBase.btFreqMode5;
            // Sixth block, suffix 5.
            iHSC_EnableContrl5 = IOWiz_HSCFLBase.usHSC_EnableContrl5;
            iHSC_ConfigratnMode5 = IOWiz_HSCFLBase.usHSC_ConfigratnMode5;
            iUpDown_Mode5 = IOWiz_HSCFLBase.usUpDown_Mode5;
            iEdge5 = IOWiz_HSCFLBase.usEdge5;
            iCounting_Direction5 = IOWiz_HSCFLBase.usCounting_Direction5;
            iResetSelection5 = IOWiz_HSCFLBase.usResetSelection5;

            btRateCalculation5 = IOWiz_HSCFLBase.btRateCalculation5;
            uiRateSpanRegister5 = IOWiz_HSCFLBase.uiRateSpanRegister5;
            btActionOnPreset5 = IOWiz_HSCFLBase.btActionOnPreset5;
            iPreset_Value5 = IOWiz_HSCFLBase.usPreset_Value5;
            uiKPreset_TxtValue5 = IOWiz_HSCFLBase.uiKPreset_TxtValue5;

            btForceOutpt_Control5 = IOWiz_HSCFLBase.btForceOutpt_Control5;
            btTurnOn_PresetReach5 = IOWiz_HSCFLBase.btTurnOn_PresetReach5;
            btTurnOff_PresetReach5 = IOWiz_HSCFLBase.btTurnOff_PresetReach5;
            btExecuteInterruptLogic5 = IOWiz_HSCFLBase.btExecuteInterruptLogic5;
            iExecuteInterruptLogic5 = IOWiz_HSCFLBase.usExecuteInterruptLogic5;
            uiRegPreset_TxtValue5 = IOWiz_HSCFLBase.uiRegPreset_TxtValue5;

            //Chanel7
            btFreqMode6 = IOWiz_HSCFLBase.btFreqMode6;
            // Seventh block, suffix 6.
            iHSC_EnableContrl6 = IOWiz_HSCFLBase.usHSC_EnableContrl6;
            iHSC_ConfigratnMode6 = IOWiz_HSCFLBase.usHSC_ConfigratnMode6;
            iUpDown_Mode6 = IOWiz_HSCFLBase.usUpDown_Mode6;
            iEdge6 = IOWiz_HSCFLBase.usEdge6;
            iCounting_Direction6 = IOWiz_HSCFLBase.usCounting_Direction6;
            iResetSelection6 = IOWiz_HSCFLBase.usResetSelection6;

            btRateCalculation6 = IOWiz_HSCFLBase.btRateCalculation6;
            uiRateSpanRegister6 = IOWiz_HSCFLBase.uiRateSpanRegister6;
            btActionOnPreset6 = IOWiz_HSCFLBase.btActionOnPreset6;
            iPreset_Value6 = IOWiz_HSCFLBase.usPreset_Value6;
            uiKPreset_TxtValue6 = IOWiz_HSCFLBase.uiKPreset_TxtValue6;

            btForceOutpt_Control6 = IOWiz_HSCFLBase.btForceOutpt_Control6;
            btTurnOn_PresetReach6 = IOWiz_HSCFLBase.btTurnOn_PresetReach6;
            btTurnOff_PresetReach6 = IOWiz_HSCFLBase.btTurnOff_PresetReach6;
            btExecuteInterruptLogic6 = IOWiz_HSCFLBase.btExecuteInterruptLogic6;
            iExecuteInterruptLogic6 = IOWiz_HSCFLBase.usExecuteInterruptLogic6;
            uiRegPreset_TxtValue6 = IOWiz_HSCFLBase.uiRegPreset_TxtValue6;

            //Chanel8
            btFreqMode7 = IOWiz_HSCFLBase.btFreqMode7;
            // Eighth block, suffix 7. Together these eight blocks match the eight combo-box pairs
            // that FillData fills.
            iHSC_EnableContrl7 = IOWiz_HSCFLBase.usHSC_EnableContrl7;
            iHSC_ConfigratnMode7 = IOWiz_HSCFLBase.usHSC_ConfigratnMode7;
            iUpDown_Mode7 = IOWiz_HSCFLBase.usUpDown_Mode7;
            iEdge7 = IOWiz_HSCFLBase.usEdge7;
            iCounting_Direction7 = IOWiz_HSCFLBase.usCounting_Direction7;
            iResetSelection7 = IOWiz_HSCFLBase.usResetSelection7;

            btRateCalculation7 = IOWiz_HSCFLBase.btRateCalculation7;
            uiRateSpanRegister7 = IOWiz_HSCFLBase.uiRateSpanRegister7;
            btActionOnPreset7 = IOWiz_HSCFLBase.btActionOnPreset7;
            iPreset_Value7 = IOWiz_HSCFLBase.usPreset_Value7;
            uiKPreset_TxtValue7 = IOWiz_HSCFLBase.uiKPreset_TxtValue7;

            btForceOutpt_Control7 = IOWiz_HSCFLBase.btForceOutpt_Control7;
            btTurnOn_PresetReach7 = IOWiz_HSCFLBase.btTurnOn_PresetReach7;
            btTurnOff_PresetReach7 = IOWiz_HSCFLBase.btTurnOff_PresetReach7;
            btExecuteInterruptLogic7 = IOWiz_HSCFLBase.btExecuteInterruptLogic7;
            iExecuteInterruptLogic7 = IOWiz_HSCFLBase.usExecuteInterruptLogic7;
            uiRegPreset_TxtValue7 = IOWiz_HSCFLBase.uiRegPreset_TxtValue7;
        }
        /// <summary>
        /// Rebuilds the item lists of the eight configuration-mode combo boxes and the eight
        /// execute-logic-block combo boxes. It picks a selection only in cmb_ConfigurationModeX0,
        /// so the other combo boxes are left for later code to set.
        /// </summary>
        private void FillData()
        {
            // Each list is cleared first, so calling this more than once, for example after
            // ProductID changes, does not add the same entries twice.
            cmb_ConfigurationModeX1.Items.Clear();
            cmb_ConfigurationModeX2.Items.Clear();
            cmb_ConfigurationModeX3.Items.Clear();
            cmb_ConfigurationModeX4.Items.Clear();
            cmb_ConfigurationModeX5.Items.Clear();                        
            cmb_ConfigurationModeX0.Items.Clear();
            cmb_ConfigurationModeX6.Items.Clear();
            cmb_ConfigurationModeX7.Items.Clear();
            // Reads the ConfigurationMode table by name. If the dataset has no table with that
            // name, the indexer returns null and the Select call below fails.
            DataTable dtConfigurationMode = dsDigitalBaseInputInfo.Tables["ConfigurationMode"];
            // Builds a filter expression from ProductID as a quoted literal. For example,
            // ProductID 12 gives the filter ProductID ='12'. Rows come back in table order, and
            // that order becomes the order of items in the lists.
            DataRow[] drSelectedConfigurationModeList = dtConfigurationMode.Select("ProductID ='" + ProductID.ToString() + "'");
            // Only rows whose IOType is "1" are used. A row whose ChanelNo is anything other than
            // "X0" or "X1" is skipped without notice.
            foreach (DataRow drConfigurationMode in drSelectedConfigurationModeList)
            {
                // Rows marked X0 go to the four even-numbered combo boxes (X0, X2, X4, X6), so all
                // four show the same options in the same order.
                if (drConfigurationMode["IOType"].ToString() == "1" && drConfigurationMode["ChanelNo"].ToString() == "X0")
                {
                    //Condigurationx0
                    cmb_ConfigurationModeX0.Items.Add(drConfigurationMode["Type"].ToString());
                    // The Type value is read and turned into a string again for each box. All four
                    // boxes get the same text.
                    cmb_ConfigurationModeX2.Items.Add(drConfigurationMode["Type"].ToString());                    
                    cmb_ConfigurationModeX4.Items.Add(drConfigurationMode["Type"].ToString());
                    cmb_ConfigurationModeX6.Items.Add(drConfigurationMode["Type"].ToString());
                }
                else if (drConfigurationMode["IOType"].ToString() == "1" && drConfigurationMode["ChanelNo"].ToString() == "X1")
                {
                    //Condigurationx1
                    cmb_ConfigurationModeX1.Items.Add(drConfigurationMode["Type"].ToString());
                    // Rows marked X1 go to the four odd-numbered combo boxes (X1, X3, X5, X7), so
                    // a product can offer different modes for odd and even channels.
                    cmb_ConfigurationModeX3.Items.Add(drConfigurationMode["Type"].ToString());
                    cmb_ConfigurationModeX5.Items.Add(drConfigurationMode["Type"].ToString());
                    cmb_ConfigurationModeX7.Items.Add(drConfigurationMode["Type"].ToString());
                }
            }
            // Selecting index 0 raises SelectedIndexChanged for cmb_ConfigurationModeX0. If no X0
            // row matched the product, the list is empty and this assignment throws
            // ArgumentOutOfRangeException.
            cmb_ConfigurationModeX0.SelectedIndex = 0;
            

            // The combo box without a suffix belongs to the first channel. The ones numbered 1 to
            // 7 match the member suffixes used in LoadStructuredItems.
            cmb_ExecuteLogicBlock.Items.Clear();
            cmb_ExecuteLogicBlock1.Items.Clear();
            cmb_ExecuteLogicBlock2.Items.Clear();
            cmb_ExecuteLogicBlock3.Items.Clear();            
            cmb_ExecuteLogicBlock4.Items.Clear();
            cmb_ExecuteLogicBlock5.Items.Clear();                        
            cmb_ExecuteLogicBlock6.Items.Clear();
            cmb_ExecuteLogicBlock7.Items.Clear();

            // The placeholder entry always sits at index 0, so a block's position in the combo box
            // is one more than its position in HW_IntrptBlockList.
            cmb_ExecuteLogicBlock.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock1.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock2.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock3.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock4.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock5.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock6.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock7.Items.Add("- - Select- -");

            // Copies the blocks in list order. For example, a list of three blocks gives each
            // combo box four items, and the block at list index 2 ends up at combo index 3. An
            // empty list leaves only the placeholder.
            for (int i = 0; i < HW_IntrptBlockList.Count; i++)
            {
                // The same list item is added to all eight combo boxes, so every channel can
                // choose from the same set of blocks.
                cmb_ExecuteLogicBlock.Items.Add(HW_IntrptBlockList[i]);
                cmb_ExecuteLogicBlock1.Items.Add(HW_IntrptBlockList[i]);
                cmb_ExecuteLogicBlock2.Items.Add(HW_IntrptBlockList[i]);
                cmb_ExecuteLogicBlock3.Items.Add(HW_IntrptBlockList[i]);
                cmb_ExecuteLogicBlock4.Items.Add(HW_IntrptBlockList[i]);
                cmb_ExecuteLogicBlock5.Items.Add(HW_IntrptBlockList[i]);
                cmb_ExecuteLogicBlock6.Items.Add(HW_IntrptBlockList[i]);
                cmb_ExecuteLogicBlock7.Items.Add(HW_IntrptBlockList[i]);
            }
        }
        #endregion
    }
}
