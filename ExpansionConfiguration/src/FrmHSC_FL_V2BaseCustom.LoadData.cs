/*
 * Copies the high-speed counter settings for eight channels from the shared IOWiz_HSCFLBase object
 * into this form's fields, then fills the per-channel combo boxes the user picks from.
 * LoadStructuredItems reads one block of settings per channel: the unsuffixed names are channel 0
 * and suffixes 1 to 7 are the other channels. Its one write goes the other way: it stores the
 * form's ProductID in IOWiz_HSCFLBase. FillData builds the configuration mode lists from the
 * ConfigurationMode table of dsDigitalBaseInputInfo, filtered by ProductID, and the execute logic
 * block lists from HW_IntrptBlockList. Both methods share only the form's fields and controls, and
 * neither checks whether the other has already run.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

#endregion

namespace ExpansionConfiguration {
    public partial class FrmHSC_FL_V2BaseCustom : Form {
        /// <summary>
        /// Each assignment copies a member of IOWiz_HSCFLBase into the form field with the matching
        /// name. The "us" prefix on the source becomes "i" on the form side, and "bt" and "ui"
        /// names are kept. Except for ConfirmFlag and btProdCode, every copied name appears once
        /// for each of the eight channels, so a setting added to one channel must be added to all
        /// eight blocks.
        /// </summary>
        private void LoadStructuredItems() {
            blConfirmFlag = IOWiz_HSCFLBase.ConfirmFlag;
            // This is the only line that writes into IOWiz_HSCFLBase. The cast to byte keeps only
            // the low 8 bits unless the code runs in a checked context, so a ProductID of 300
            // would be stored as 44.
            IOWiz_HSCFLBase.btProdCode = (byte) ProductID;
            // Channel 0 block. The same settings follow in the same order for channels 1 to 7,
            // each with its own numeric suffix.
            btFreqMode = IOWiz_HSCFLBase.btFreqMode; //Frequency Mode
            iHSC_EnableContrl = IOWiz_HSCFLBase.usHSC_EnableContrl;
            iHSC_ConfigratnMode = IOWiz_HSCFLBase.usHSC_ConfigratnMode;
            iUpDown_Mode = IOWiz_HSCFLBase.usUpDown_Mode;
            iEdge = IOWiz_HSCFLBase.usEdge;
            iCounting_Direction = IOWiz_HSCFLBase.usCounting_Direction;
            iResetSelection = IOWiz_HSCFLBase.usResetSelection;
            btRateCalculation = IOWiz_HSCFLBase.btRateCalculation;
            uiRateSpanRegister = IOWiz_HSCFLBase.uiRateSpanRegister;
            btActionOnPreset = IOWiz_HSCFLBase.btActionOnPreset;
            iPreset_Value = IOWiz_HSCFLBase.usPreset_Value;
            uiKPreset_TxtValue = IOWiz_HSCFLBase.uiKPreset_TxtValue;
            uiRegPreset_TxtValue = IOWiz_HSCFLBase.uiRegPreset_TxtValue;
            btForceOutpt_Control = IOWiz_HSCFLBase.btForceOutpt_Control;
            btTurnOn_PresetReach = IOWiz_HSCFLBase.btTurnOn_PresetReach;
            btTurnOff_PresetReach = IOWiz_HSCFLBase.btTurnOff_PresetReach;
            btExecuteInterruptLogic = IOWiz_HSCFLBase.btExecuteInterruptLogic;
            iExecuteInterruptLogic = IOWiz_HSCFLBase.usExecuteInterruptLogic;

            // Channel 1 block. Like channel 0, it copies uiRegPreset_TxtValue1 directly after
            // uiKPreset_TxtValue1.
            btFreqMode1 = IOWiz_HSCFLBase.btFreqMode1; //Frequency Mode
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

            // Channel 2 block. From this channel on, uiRegPreset_TxtValue is copied at the end of
            // the block instead of after the K preset value. Each field is still copied exactly
            // once.
            btFreqMode2 = IOWiz_HSCFLBase.btFreqMode2; //Frequency Mode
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

            // Channel 3 block, in the same order as channel 2.
            btFreqMode3 = IOWiz_HSCFLBase.btFreqMode3; //Frequency Mode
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

            // Channel 4 block, in the same order as channels 2 and 3.
            btFreqMode4 = IOWiz_HSCFLBase.btFreqMode4; //Frequency Mode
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

            // Channel 5 block, in the same order as channels 2 to 4.
            btFreqMode5 = IOWiz_HSCFLBase.btFreqMode5; //Frequency Mode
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

            // Channel 6 block, in the same order as channels 2 to 5.
            btFreqMode6 = IOWiz_HSCFLBase.btFreqMode6; //Frequency Mode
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

            // Channel 7 block, the last of the eight. It ends with uiRegPreset_TxtValue7, like
            // channels 2 to 6.
            btFreqMode7 = IOWiz_HSCFLBase.btFreqMode7; //Frequency Mode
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
        /// Rebuilds the item lists of all eight configuration mode boxes and all eight execute
        /// logic block boxes. It adds items only and selects just one entry, in the X0
        /// configuration mode box.
        /// </summary>
        private void FillData() {
            // All eight boxes are cleared before anything is added. Without this, a second call
            // would append a second copy of every mode.
            cmb_ConfigurationModeX0.Items.Clear();
            cmb_ConfigurationModeX1.Items.Clear();
            cmb_ConfigurationModeX2.Items.Clear();
            cmb_ConfigurationModeX3.Items.Clear();
            cmb_ConfigurationModeX4.Items.Clear();
            cmb_ConfigurationModeX5.Items.Clear();
            cmb_ConfigurationModeX6.Items.Clear();
            cmb_ConfigurationModeX7.Items.Clear();
            // The DataTableCollection string indexer returns null when no table has that name. In
            // that case the Select call below throws a NullReferenceException.
            DataTable dtConfiguration = dsDigitalBaseInputInfo.Tables["ConfigurationMode"];
            // ProductID is placed inside quotes in the filter string, so the column is compared
            // with its text. For example, a ProductID of 5 gives the filter ProductID ='5'.
            DataRow[] drConfiguration = dtConfiguration.Select("ProductID ='" + ProductID + "'");
            // Rows are handled in the order Select returns them. That order becomes the item order
            // in every box this loop fills.
            foreach (DataRow drInfo in drConfiguration) {
                // Only rows with IOType "1" are used, and ChanelNo chooses which boxes a row goes
                // to. A row for X0 is added to X0, X2, X4 and X6, so every even channel offers the
                // same modes. A DBNull cell converts to an empty string, so such a row matches
                // neither branch and is skipped.
                if (drInfo["IOType"].ToString() == "1" && drInfo["ChanelNo"].ToString() == "X0") {
                    cmb_ConfigurationModeX0.Items.Add(drInfo["Type"].ToString());
                    cmb_ConfigurationModeX2.Items.Add(drInfo["Type"].ToString());
                    cmb_ConfigurationModeX4.Items.Add(drInfo["Type"].ToString());
                    cmb_ConfigurationModeX6.Items.Add(drInfo["Type"].ToString());
                } else if (drInfo["IOType"].ToString() == "1" && drInfo["ChanelNo"].ToString() == "X1") {
                    // Rows for X1 feed the odd channels X1, X3, X5 and X7. A row with any other
                    // ChanelNo, such as X2, is ignored, because the even and odd boxes are filled
                    // only from X0 and X1 rows.
                    cmb_ConfigurationModeX1.Items.Add(drInfo["Type"].ToString());
                    cmb_ConfigurationModeX3.Items.Add(drInfo["Type"].ToString());
                    cmb_ConfigurationModeX5.Items.Add(drInfo["Type"].ToString());
                    cmb_ConfigurationModeX7.Items.Add(drInfo["Type"].ToString());
                }
            }
            // Only the X0 box gets a selection here, and the other seven are left with none. If no
            // row matched X0, the box is empty and setting index 0 throws an
            // ArgumentOutOfRangeException.
            cmb_ConfigurationModeX0.SelectedIndex = 0;

            // The execute logic block boxes are rebuilt the same way. Each is cleared so that
            // repeated calls do not pile up the placeholder and the block names.
            cmb_ExecuteLogicBlock.Items.Clear();
            cmb_ExecuteLogicBlock1.Items.Clear();
            cmb_ExecuteLogicBlock2.Items.Clear();
            cmb_ExecuteLogicBlock3.Items.Clear();
            cmb_ExecuteLogicBlock4.Items.Clear();
            cmb_ExecuteLogicBlock5.Items.Clear();
            cmb_ExecuteLogicBlock6.Items.Clear();
            cmb_ExecuteLogicBlock7.Items.Clear();
            // The placeholder always sits at index 0. As a result, entry i of HW_IntrptBlockList
            // ends up at index i + 1 in every box. For example, the first block name is at index
            // 1.
            cmb_ExecuteLogicBlock.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock1.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock2.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock3.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock4.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock5.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock6.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock7.Items.Add("- - Select- -");
            // Every box receives the whole of HW_IntrptBlockList in list order, so the same index
            // means the same block in all eight boxes. If the list is empty, each box holds only
            // the placeholder. None of these boxes is given a selection here.
            for (int HSCIntrptBlockList = 0; HSCIntrptBlockList < HW_IntrptBlockList.Count; HSCIntrptBlockList++) {
                cmb_ExecuteLogicBlock.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
                cmb_ExecuteLogicBlock1.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
                cmb_ExecuteLogicBlock2.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
                cmb_ExecuteLogicBlock3.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
                cmb_ExecuteLogicBlock4.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
                cmb_ExecuteLogicBlock5.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
                cmb_ExecuteLogicBlock6.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
                cmb_ExecuteLogicBlock7.Items.Add(HW_IntrptBlockList[HSCIntrptBlockList]);
            }
        }
    }
}
