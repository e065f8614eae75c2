/*
 * Pushes the form's stored high-speed counter settings into its controls for eight channels,
 * numbered 0 to 7, and takes in a product id and hardware interrupt lists from the caller.
 * SetValues reads per-channel fields (combo indexes, byte flags and unsigned register values) and
 * writes each one to the matching combo box, check box, radio button or numeric up-down. The
 * interrupt-block combos are checked against HW_IntrptBlockList, so GetHardwareIntrptBlockNameList
 * must have supplied a list before SetValues runs. The three Get methods store their argument in a
 * field and hand the same value back. The channel 0 input-control handler shows or hides a label
 * based on the selected index, and leaves btnConfigFlag0 false.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        /// <summary>
        /// This function set values to combo Boxes, Check Box and Numeric Up Down buttons.
        /// </summary>
        private void SetValues()
        {
            // Channel 0 is always shown in high frequency mode, whatever the stored fields hold.
            // Channels 2, 4 and 6 repeat this fixed pattern below, while the odd channels read
            // their own btFreqMode field.
            rbtn_HighFreqMode.Checked = true;
            rbtn_LowFreqMode.Checked = false;
            // Disabling the low radio stops the user from moving channel 0 off high frequency; the
            // high radio is re-enabled in case it was disabled earlier.
            rbtn_LowFreqMode.Enabled = false;
            rbtn_HighFreqMode.Enabled = true;
            // Each SelectedIndex assignment needs the stored index to be -1 or less than the
            // combo's item count. Otherwise the ComboBox throws ArgumentOutOfRangeException and
            // every control after it stays unset. Assigning also raises SelectedIndexChanged, so
            // any handler on that combo runs now, before the later fields are applied.
            cmbBx_HSInputControl.SelectedIndex = iHSC_EnableContrl;
            cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
            cmbBx_Modes.SelectedIndex = iUpDown_Mode;
            cmbBx_EdgeSelectionX0.SelectedIndex = iEdge;
            cmbBx_CountingDirectionX0.SelectedIndex = iCounting_Direction;
            cmbBx_ResetSel.SelectedIndex = iResetSelection;
            // Convert.ToBoolean on a byte gives true for any nonzero value, so a stored 2 checks
            // the box just as 1 does. This differs from the == 1 tests further down, where 2
            // leaves the radio unchecked.
            chkBx_Rate.Checked = Convert.ToBoolean(btRateCalculation);
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the unsigned value lies
            // outside the control's Minimum and Maximum, so every stored register value must fit
            // that control's range.
            NUD_RateSpanReg.Value = uiRateSpanRegister;
            chkBx_actionOnPreset.Checked = Convert.ToBoolean(btActionOnPreset);
            cmbBx_PresetValueX0.SelectedIndex = iPreset_Value;
            // The preset number follows the same range rule as the rate span register above; the
            // combo on the line before only picks the preset source.
            NUD_KPresetValue.Value = uiKPreset_TxtValue;
            // Only a flag of exactly 1 checks the radio button; 0 or any other byte value clears
            // it. The same holds for the three flag tests that follow.
            if (btForceOutpt_Control == 1)
                rdbtn_forceOpCH0.Checked = true;
            else
                rdbtn_forceOpCH0.Checked = false;
            if (btTurnOn_PresetReach == 1)
                rbtn_turnOn_preset.Checked = true;
            else
                rbtn_turnOn_preset.Checked = false;
            if (btTurnOff_PresetReach == 1)
                rbtn_turnOff_preset.Checked = true;
            else
                rbtn_turnOff_preset.Checked = false;
            if (btExecuteInterruptLogic == 1)
                rdbtn_ExecuteLogicCH0.Checked = true;
            else
                rdbtn_ExecuteLogicCH0.Checked = false;
            // The stored block index is used when it is at most the list's element count, and is
            // replaced by 0 otherwise. For example, with 3 names listed, an index of 5 selects
            // item 0. HW_IntrptBlockList must be non-null here, or reading Count throws
            // NullReferenceException.
            if (iExecuteInterruptLogic <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock.SelectedIndex = iExecuteInterruptLogic;
            else
                cmb_ExecuteLogicBlock.SelectedIndex = 0;
            // Odd channels follow their stored frequency mode: 1 selects high and any other value
            // selects low. Both radios are set explicitly in each branch, so the pair never shows
            // both or neither checked.
            if (btFreqMode1 == 1)
            {
                rbtn_HighFreqMode1.Checked = true;
                rbtn_LowFreqMode1.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode1.Checked = true;
                rbtn_HighFreqMode1.Checked = false;
            }
            // Channel 1 repeats the channel 0 sequence using the fields and controls suffixed 1.
            // Each later channel block does the same with its own suffix.
            cmbBx_HSInputControl1.SelectedIndex = iHSC_EnableContrl1;
            cmb_ConfigurationModeX1.SelectedIndex = iHSC_ConfigratnMode1;
            cmbBx_Modes1.SelectedIndex = iUpDown_Mode1;
            cmbBx_EdgeSelectionX1.SelectedIndex = iEdge1;
            cmbBx_CountingDirectionX1.SelectedIndex = iCounting_Direction1;
            cmbBx_ResetSel1.SelectedIndex = iResetSelection1;
            chkBx_Rate1.Checked = Convert.ToBoolean(btRateCalculation1);
            NUD_RateSpanReg1.Value = uiRateSpanRegister1;
            chkBx_actionOnPreset1.Checked = Convert.ToBoolean(btActionOnPreset1);
            cmbBx_PresetValueX1.SelectedIndex = iPreset_Value1;
            NUD_KPresetValue1.Value = uiKPreset_TxtValue1;
            if (btForceOutpt_Control1 == 1)
                rdbtn_forceOpCH1.Checked = true;
            else
                rdbtn_forceOpCH1.Checked = false;
            if (btTurnOn_PresetReach1 == 1)
                rbtn_turnOn_preset1.Checked = true;
            else
                rbtn_turnOn_preset1.Checked = false;
            if (btTurnOff_PresetReach1 == 1)
                rbtn_turnOff_preset1.Checked = true;
            else
                rbtn_turnOff_preset1.Checked = false;
            if (btExecuteInterruptLogic1 == 1)
                rdbtn_ExecuteLogicCH1.Checked = true;
            else
                rdbtn_ExecuteLogicCH1.Checked = false;
            // This is the same fallback as channel 0: an index above the list count selects the
            // first block.
            if (iExecuteInterruptLogic1 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock1.SelectedIndex = iExecuteInterruptLogic1;
            else
                cmb_ExecuteLogicBlock1.SelectedIndex = 0;
            // Channel 2, like channels 0, 4 and 6, is fixed to high frequency with the low option
            // disabled.
            rbtn_HighFreqMode2.Checked = true;
            rbtn_LowFreqMode2.Checked = false;
            rbtn_LowFreqMode2.Enabled = false;
            rbtn_HighFreqMode2.Enabled = true;
            cmbBx_HSInputControl2.SelectedIndex = iHSC_EnableContrl2;
            cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;
            cmbBx_Modes2.SelectedIndex = iUpDown_Mode2;
            cmbBx_EdgeSelectionX2.SelectedIndex = iEdge2;
            cmbBx_CountingDirectionX2.SelectedIndex = iCounting_Direction2;
            cmbBx_ResetSel2.SelectedIndex = iResetSelection2;
            chkBx_Rate2.Checked = Convert.ToBoolean(btRateCalculation2);
            NUD_RateSpanReg2.Value = uiRateSpanRegister2;
            chkBx_actionOnPreset2.Checked = Convert.ToBoolean(btActionOnPreset2);
            cmbBx_PresetValueX2.SelectedIndex = iPreset_Value2;
            NUD_KPresetValue2.Value = uiKPreset_TxtValue2;
            if (btForceOutpt_Control2 == 1)
                rdbtn_forceOpCH2.Checked = true;
            else
                rdbtn_forceOpCH2.Checked = false;
            if (btTurnOn_PresetReach2 == 1)
                rbtn_turnOn_preset2.Checked = true;
            else
                rbtn_turnOn_preset2.Checked = false;
            if (btTurnOff_PresetReach2 == 1)
                rbtn_turnOff_preset2.Checked = true;
            else
                rbtn_turnOff_preset2.Checked = false;
            if (btExecuteInterruptLogic2 == 1)
                rdbtn_ExecuteLogicCH2.Checked = true;
            else
                rdbtn_ExecuteLogicCH2.Checked = false;
            if (iExecuteInterruptLogic2 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock2.SelectedIndex = iExecuteInterruptLogic2;
            else
                cmb_ExecuteLogicBlock2.SelectedIndex = 0;
            // Channel 3 takes its frequency mode from btFreqMode3, as channels 1, 5 and 7 do from
            // their own fields.
            if (btFreqMode3 == 1)
            {
                rbtn_HighFreqMode3.Checked = true;
                rbtn_LowFreqMode3.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode3.Checked = true;
                rbtn_HighFreqMode3.Checked = false;
            }
            cmbBx_HSInputControl3.SelectedIndex = iHSC_EnableContrl3;
            cmb_ConfigurationModeX3.SelectedIndex = iHSC_ConfigratnMode3;
            cmbBx_Modes3.SelectedIndex = iUpDown_Mode3;
            cmbBx_EdgeSelectionX3.SelectedIndex = iEdge3;
            cmbBx_CountingDirectionX3.SelectedIndex = iCounting_Direction3;
            cmbBx_ResetSel3.SelectedIndex = iResetSelection3;
            chkBx_Rate3.Checked = Convert.ToBoolean(btRateCalculation3);
            NUD_RateSpanReg3.Value = uiRateSpanRegister3;
            chkBx_actionOnPreset3.Checked = Convert.ToBoolean(btActionOnPreset3);
            cmbBx_PresetValueX3.SelectedIndex = iPreset_Value3;
            NUD_KPresetValue3.Value = uiKPreset_TxtValue3;
            if (btForceOutpt_Control3 == 1)
                rdbtn_forceOpCH3.Checked = true;
            else
                rdbtn_forceOpCH3.Checked = false;
            if (btTurnOn_PresetReach3 == 1)
                rbtn_turnOn_preset3.Checked = true;
            else
                rbtn_turnOn_preset3.Checked = false;
            if (btTurnOff_PresetReach3 == 1)
                rbtn_turnOff_preset3.Checked = true;
            else
                rbtn_turnOff_preset3.Checked = false;
            if (btExecuteInterruptLogic3 == 1)
                rdbtn_ExecuteLogicCH3.Checked = true;
            else
                rdbtn_ExecuteLogicCH3.Checked = false;
            if (iExecuteInterruptLogic3 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock3.SelectedIndex = iExecuteInterruptLogic3;
            else
                cmb_ExecuteLogicBlock3.SelectedIndex = 0;
            // Channel 4 is again fixed to high frequency, with its low radio disabled.
            rbtn_HighFreqMode4.Checked = true;
            rbtn_LowFreqMode4.Checked = false;
            rbtn_LowFreqMode4.Enabled = false;
            rbtn_HighFreqMode4.Enabled = true;
            cmbBx_HSInputControl4.SelectedIndex = iHSC_EnableContrl4;
            cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
            cmbBx_Modes4.SelectedIndex = iUpDown_Mode4;
            cmbBx_EdgeSelectionX4.SelectedIndex = iEdge4;
            cmbBx_CountingDirectionX4.SelectedIndex = iCounting_Direction4;
            cmbBx_ResetSel4.SelectedIndex = iResetSelection4;
            chkBx_Rate4.Checked = Convert.ToBoolean(btRateCalculation4);
            NUD_RateSpanReg4.Value = uiRateSpanRegister4;
            chkBx_actionOnPreset4.Checked = Convert.ToBoolean(btActionOnPreset4);
            cmbBx_PresetValueX4.SelectedIndex = iPreset_Value4;
            NUD_KPresetValue4.Value = uiKPreset_TxtValue4;
            if (btForceOutpt_Control4 == 1)
                rdbtn_forceOpCH4.Checked = true;
            else
                rdbtn_forceOpCH4.Checked = false;
            if (btTurnOn_PresetReach4 == 1)
                rbtn_turnOn_preset4.Checked = true;
            else
                rbtn_turnOn_preset4.Checked = false;
            if (btTurnOff_PresetReach4 == 1)
                rbtn_turnOff_preset4.Checked = true;
            else
                rbtn_turnOff_preset4.Checked = false;
            if (btExecuteInterruptLogic4 == 1)
                rdbtn_ExecuteLogicCH4.Checked = true;
            else
                rdbtn_ExecuteLogicCH4.Checked = false;
            if (iExecuteInterruptLogic4 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock4.SelectedIndex = iExecuteInterruptLogic4;
            else
                cmb_ExecuteLogicBlock4.SelectedIndex = 0;
            // Channel 5 reads btFreqMode5: 1 selects high, and anything else selects low.
            if (btFreqMode5 == 1)
            {
                rbtn_HighFreqMode5.Checked = true;
                rbtn_LowFreqMode5.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode5.Checked = true;
                rbtn_HighFreqMode5.Checked = false;
            }
            cmbBx_HSInputControl5.SelectedIndex = iHSC_EnableContrl5;
            cmb_ConfigurationModeX5.SelectedIndex = iHSC_ConfigratnMode5;
            cmbBx_Modes5.SelectedIndex = iUpDown_Mode5;
            cmbBx_EdgeSelectionX5.SelectedIndex = iEdge5;
            cmbBx_CountingDirectionX5.SelectedIndex = iCounting_Direction5;
            cmbBx_ResetSel5.SelectedIndex = iResetSelection5;
            chkBx_Rate5.Checked = Convert.ToBoolean(btRateCalculation5);
            NUD_RateSpanReg5.Value = uiRateSpanRegister5;
            chkBx_actionOnPreset5.Checked = Convert.ToBoolean(btActionOnPreset5);
            cmbBx_PresetValueX5.SelectedIndex = iPreset_Value5;
            NUD_KPresetValue5.Value = uiKPreset_TxtValue5;
            if (btForceOutpt_Control5 == 1)
                rdbtn_forceOpCH5.Checked = true;
            else
                rdbtn_forceOpCH5.Checked = false;
            if (btTurnOn_PresetReach5 == 1)
                rbtn_turnOn_preset5.Checked = true;
            else
                rbtn_turnOn_preset5.Checked = false;
            if (btTurnOff_PresetReach5 == 1)
                rbtn_turnOff_preset5.Checked = true;
            else
                rbtn_turnOff_preset5.Checked = false;
            if (btExecuteInterruptLogic5 == 1)
                rdbtn_ExecuteLogicCH5.Checked = true;
            else
                rdbtn_ExecuteLogicCH5.Checked = false;
            if (iExecuteInterruptLogic5 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock5.SelectedIndex = iExecuteInterruptLogic5;
            else
                cmb_ExecuteLogicBlock5.SelectedIndex = 0;
            // Channel 6 is the last channel fixed to high frequency.
            rbtn_HighFreqMode6.Checked = true;
            rbtn_LowFreqMode6.Checked = false;
            rbtn_LowFreqMode6.Enabled = false;
            rbtn_HighFreqMode6.Enabled = true;
            cmbBx_HSInputControl6.SelectedIndex = iHSC_EnableContrl6;
            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
            cmbBx_Modes6.SelectedIndex = iUpDown_Mode6;
            cmbBx_EdgeSelectionX6.SelectedIndex = iEdge6;
            cmbBx_CountingDirectionX6.SelectedIndex = iCounting_Direction6;
            cmbBx_ResetSel6.SelectedIndex = iResetSelection6;
            chkBx_Rate6.Checked = Convert.ToBoolean(btRateCalculation6);
            NUD_RateSpanReg6.Value = uiRateSpanRegister6;
            chkBx_actionOnPreset6.Checked = Convert.ToBoolean(btActionOnPreset6);
            cmbBx_PresetValueX6.SelectedIndex = iPreset_Value6;
            NUD_KPresetValue6.Value = uiKPreset_TxtValue6;
            if (btForceOutpt_Control6 == 1)
                rdbtn_forceOpCH6.Checked = true;
            else
                rdbtn_forceOpCH6.Checked = false;
            if (btTurnOn_PresetReach6 == 1)
                rbtn_turnOn_preset6.Checked = true;
            else
                rbtn_turnOn_preset6.Checked = false;
            if (btTurnOff_PresetReach6 == 1)
                rbtn_turnOff_preset6.Checked = true;
            else
                rbtn_turnOff_preset6.Checked = false;
            if (btExecuteInterruptLogic6 == 1)
                rdbtn_ExecuteLogicCH6.Checked = true;
            else
                rdbtn_ExecuteLogicCH6.Checked = false;
            if (iExecuteInterruptLogic6 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock6.SelectedIndex = iExecuteInterruptLogic6;
            else
                cmb_ExecuteLogicBlock6.SelectedIndex = 0;
            // Channel 7 is the last block. After it, every control of all eight channels reflects
            // the stored fields.
            if (btFreqMode7 == 1)
            {
                rbtn_HighFreqMode7.Checked = true;
                rbtn_LowFreqMode7.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode7.Checked = true;
                rbtn_HighFreqMode7.Checked = false;
            }
            cmbBx_HSInputControl7.SelectedIndex = iHSC_EnableContrl7;
            cmb_ConfigurationModeX7.SelectedIndex = iHSC_ConfigratnMode7;
            cmbBx_Modes7.SelectedIndex = iUpDown_Mode7;
            cmbBx_EdgeSelectionX7.SelectedIndex = iEdge7;
            cmbBx_CountingDirectionX7.SelectedIndex = iCounting_Direction7;
            cmbBx_ResetSel7.SelectedIndex = iResetSelection7;
            chkBx_Rate7.Checked = Convert.ToBoolean(btRateCalculation7);
            NUD_RateSpanReg7.Value = uiRateSpanRegister7;
            chkBx_actionOnPreset7.Checked = Convert.ToBoolean(btActionOnPreset7);
            cmbBx_PresetValueX7.SelectedIndex = iPreset_Value7;
            NUD_KPresetValue7.Value = uiKPreset_TxtValue7;
            if (btForceOutpt_Control7 == 1)
                rdbtn_forceOpCH7.Checked = true;
            else
                rdbtn_forceOpCH7.Checked = false;
            if (btTurnOn_PresetReach7 == 1)
                rbtn_turnOn_preset7.Checked = true;
            else
                rbtn_turnOn_preset7.Checked = false;
            if (btTurnOff_PresetReach7 == 1)
                rbtn_turnOff_preset7.Checked = true;
            else
                rbtn_turnOff_preset7.Checked = false;
            if (btExecuteInterruptLogic7 == 1)
                rdbtn_ExecuteLogicCH7.Checked = true;
            else
                rdbtn_ExecuteLogicCH7.Checked = false;
            // An index above the block list's count falls back to the first entry, as on the other
            // channels.
            if (iExecuteInterruptLogic7 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock7.SelectedIndex = iExecuteInterruptLogic7;
            else
                cmb_ExecuteLogicBlock7.SelectedIndex = 0;

        }
        /// <summary>
        /// This function get the product id.
        /// </summary>
        /// <param name="pProductID">product id</param>
        /// <returns>product id</returns>
        public int GetProductID(int pProductID)
        {
            // Despite its name, this stores the caller's value in ProductID and returns that same
            // value, so calling it is how the form receives its product id.
            ProductID = pProductID;
            return ProductID;
        }
        /// <summary>
        /// This function get the hardware interrupt block list.
        /// </summary>
        /// <param name="pHW_IntrptBlockList">interrupt block list</param>
        /// <returns>interrupt block list</returns>
        public ArrayList GetHardwareIntrptBlockNameList(ArrayList pHW_IntrptBlockList)
        {
            // This keeps a reference to the caller's list rather than a copy, so later changes the
            // caller makes to that list show up in the Count checks in SetValues. Call it before
            // SetValues.
            HW_IntrptBlockList = pHW_IntrptBlockList;
            return HW_IntrptBlockList;
        }
        /// <summary>
        /// This function get the hardware interrupt count info.
        /// </summary>
        /// <param name="pHW_intrptChanelInfo">interrupt count info</param>
        /// <returns>interrupt Count</returns>
        public ArrayList GetHW_intrrptchanelInfo(ArrayList pHW_intrptChanelInfo)
        {
            // Stores the channel info list in HW_IntrptChanelInfo and returns it; nothing in this
            // file reads that field.
            HW_IntrptChanelInfo = pHW_intrptChanelInfo;
            return HW_IntrptChanelInfo;
        }

        /// <summary>
        /// Handles a change of cmbBx_HSInputControl's selection by tying the visibility of
        /// lbl_HS_IP_control to the chosen index.
        /// </summary>
        private void cmbBx_HSInputControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is the only choice that makes the label enabled and visible; index 1 hides
            // it.
            if (cmbBx_HSInputControl.SelectedIndex == 2)
            {
                lbl_HS_IP_control.Enabled = true;
                lbl_HS_IP_control.Visible = true;
            }
            else if (cmbBx_HSInputControl.SelectedIndex == 1)
            {
                lbl_HS_IP_control.Enabled = false;
                lbl_HS_IP_control.Visible = false;
            }
            else
            {
                // Any other index, including 0 and -1, is set to 0 and the label is hidden. When
                // the index was not already 0, this assignment changes the selection again. If
                // this method is attached to the combo's SelectedIndexChanged event, that change
                // re-enters it, and the second pass lands in this branch with index 0.
                cmbBx_HSInputControl.SelectedIndex = 0;
                lbl_HS_IP_control.Enabled = false;
                lbl_HS_IP_control.Visible = false;
            }
            // If either flag is set, btnConfigFlag0 is cleared. If neither is set, it is already
            // false. So the field is false after every pass through this handler.
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;
        }
    }
}
