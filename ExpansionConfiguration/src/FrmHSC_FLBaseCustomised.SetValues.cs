/*
 * Copies stored counter settings for channels 0 to 7 into the form's controls, receives the
 * product ID and interrupt lists from the caller, and reacts to changes of channel 0's high-speed
 * input control. SetValues takes channel 0's fields, which have no suffix, and each later
 * channel's fields, suffixed 1 to 7, and turns them into radio button states, combo box indices,
 * check boxes and numeric values. SetValues reads HW_IntrptBlockList.Count, so that list is to be
 * handed in through GetHardwareIntrptBlockNameList before SetValues runs. The Get* methods store
 * what they receive in fields that SetValues and other form code read.
 */
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    using System;
    using System.Collections;

    public partial class FrmHSC_FLBaseCustomised : System.Windows.Forms.Form
    {

        #region setValues
        /// <summary>
        /// Runs the same mapping for each of the eight channels, one after another. Flags named bt*
        /// are compared with 1 or passed to Convert.ToBoolean, i* fields become combo indices, and
        /// ui* fields become numeric up-down values. Nothing is checked except the execute-logic
        /// index, so any stored value outside a control's range makes the property setter throw,
        /// and the channels after it are not filled.
        /// </summary>
        private void SetValues()
        {
            // Both radio buttons are set explicitly, so the pair never keeps an old state. Only
            // the exact value 1 selects high frequency; 0, 2 or any other value selects low
            // frequency.
            if (btFreqMode == 1)
            {
                rbtn_HighFreqMode.Checked = true;
                rbtn_LowFreqMode.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode.Checked = true;
                rbtn_HighFreqMode.Checked = false;
            }
            // Each stored index goes straight to SelectedIndex. A ComboBox accepts only -1, which
            // clears the selection, or 0 to Items.Count - 1, and anything else raises
            // ArgumentOutOfRangeException. Changing the index also raises that combo's
            // SelectedIndexChanged event during this assignment.
            cmbBx_HSInputControl.SelectedIndex = iHSC_EnableContrl;
            cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
            cmbBx_Modes.SelectedIndex = iUpDown_Mode;
            cmbBx_EdgeSelectionX0.SelectedIndex = iEdge;
            cmbBx_CountingDirectionX0.SelectedIndex = iCounting_Direction;
            cmbBx_ResetSel.SelectedIndex = iResetSelection;
            // Convert.ToBoolean on a number yields false only for 0, so any nonzero value ticks
            // the box. The radio flags below test for exactly 1: a stored 2 would tick chkBx_Rate
            // but leave rdbtn_forceOpCH0 unchecked.
            chkBx_Rate.Checked = Convert.ToBoolean(btRateCalculation);
            // NumericUpDown.Value is a decimal, so the stored value is widened on assignment. It
            // must lie between the control's Minimum and Maximum, or the setter throws
            // ArgumentOutOfRangeException.
            NUD_RateSpanReg.Value = uiRateSpanRegister;
            chkBx_actionOnPreset.Checked = Convert.ToBoolean(btActionOnPreset);
            cmbBx_PresetValueX0.SelectedIndex = iPreset_Value;
            NUD_KPresetValue.Value = uiKPreset_TxtValue;
            // Only 1 checks the button, and every other value clears it, so a state left from an
            // earlier call is overwritten.
            if (btForceOutpt_Control == 1)
                rdbtn_forceOpCH0.Checked = true;
            else
                rdbtn_forceOpCH0.Checked = false;
            // The turn-on and turn-off buttons are each driven by their own flag, independently of
            // each other.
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
            // The guard uses <=, so a value equal to Count is passed through, and negative values
            // pass as well. With four blocks in the list, 4 is kept as the index and 5 falls back
            // to 0. The combo's own item count still decides whether the setter accepts the index.
            if (iExecuteInterruptLogic <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock.SelectedIndex = iExecuteInterruptLogic;
            else
                cmb_ExecuteLogicBlock.SelectedIndex = 0;
            //****************************chanel 1 **************************************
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
            // Channel 1 follows the same mapping as channel 0, with every field and control name
            // ending in 1, and the same value rules apply.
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
            // Every channel is checked against the same shared HW_IntrptBlockList, not against a
            // list of its own.
            if (iExecuteInterruptLogic1 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock1.SelectedIndex = iExecuteInterruptLogic1;
            else
                cmb_ExecuteLogicBlock1.SelectedIndex = 0;

            //****************************chanel 2 **************************************
            if (btFreqMode2 == 1)
            {
                // Channel 2 gets the frequency radio pair under the same rule: only 1 selects
                // high.
                rbtn_HighFreqMode2.Checked = true;
                rbtn_LowFreqMode2.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode2.Checked = true;
                rbtn_HighFreqMode2.Checked = false;
            }
            // Channel 2's combo indices, check boxes and numeric values follow channel 0's range
            // rules.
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
            // The same <= Count fallback to 0 applies to channel 2's execute-logic block.
            if (iExecuteInterruptLogic2 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock2.SelectedIndex = iExecuteInterruptLogic2;
            else
                cmb_ExecuteLogicBlock2.SelectedIndex = 0;

            //*********************************chanel 3*********************************
            if (btFreqMode3 == 1)
            {
                // Channel 3 repeats the mapping with fields and controls ending in 3.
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
            // Channel 3's block index is reset to 0 only when it is greater than the block count.
            if (iExecuteInterruptLogic3 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock3.SelectedIndex = iExecuteInterruptLogic3;
            else
                cmb_ExecuteLogicBlock3.SelectedIndex = 0;

            //*******************************4 chanel*********************************************
            if (btFreqMode4 == 1)
            {
                // Channel 4 repeats the mapping with fields and controls ending in 4.
                rbtn_HighFreqMode4.Checked = true;
                rbtn_LowFreqMode4.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode4.Checked = true;
                rbtn_HighFreqMode4.Checked = false;
            }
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
            // Channel 4's execute-logic index falls back to 0 only when it is greater than
            // HW_IntrptBlockList.Count.
            if (iExecuteInterruptLogic4 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock4.SelectedIndex = iExecuteInterruptLogic4;
            else
                cmb_ExecuteLogicBlock4.SelectedIndex = 0;
            //chanel5 code
            if (btFreqMode5 == 1)
            {
                // Channel 5 repeats the mapping with fields and controls ending in 5.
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
            // Channel 5's execute-logic index falls back to 0 only when it is greater than
            // HW_IntrptBlockList.Count.
            if (iExecuteInterruptLogic5 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock5.SelectedIndex = iExecuteInterruptLogic5;
            else
                cmb_ExecuteLogicBlock5.SelectedIndex = 0;
            //chanel6 code
            if (btFreqMode6 == 1)
            {
                // Channel 6 repeats the mapping with fields and controls ending in 6.
                rbtn_HighFreqMode6.Checked = true;
                rbtn_LowFreqMode6.Checked = false;
            }
            else
            {
                rbtn_LowFreqMode6.Checked = true;
                rbtn_HighFreqMode6.Checked = false;
            }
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
            // Channel 6's execute-logic index falls back to 0 only when it is greater than
            // HW_IntrptBlockList.Count.
            if (iExecuteInterruptLogic6 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock6.SelectedIndex = iExecuteInterruptLogic6;
            else
                cmb_ExecuteLogicBlock6.SelectedIndex = 0;
            //channel7 code
            if (btFreqMode7 == 1)
            {
                // Channel 7 is the last one filled; if any earlier assignment throws, this block
                // is never reached.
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
            // As for channels 0 to 6, 0 is used only when the stored index is greater than the
            // block count.
            if (iExecuteInterruptLogic7 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock7.SelectedIndex = iExecuteInterruptLogic7;
            else
                cmb_ExecuteLogicBlock7.SelectedIndex = 0;
        }
        #endregion


        #region ReceivePara
        /// <summary>
        /// Stores the given ID in ProductID and returns the same value unchanged, with no range or
        /// validity check.
        /// </summary>
        public int GetProductID(int pProductID) 
        {
            ProductID = pProductID;
            return ProductID;
        }

        /// <summary>
        /// Keeps a reference to the caller's ArrayList rather than a copy, so later changes the
        /// caller makes to that list are seen by SetValues' Count checks. Passing null would make
        /// those checks throw.
        /// </summary>
        public ArrayList GetHardwareIntrptBlockNameList(ArrayList pHW_IntrptBlockList)
        {
            HW_IntrptBlockList = pHW_IntrptBlockList;
            return HW_IntrptBlockList;
        }
        /// <summary>
        /// Stores the caller's list reference in HW_IntrptChanelInfo and returns that same
        /// reference.
        /// </summary>
        public ArrayList GetHW_intrrptchanelInfo(ArrayList pHW_intrptChanelInfo)
        {
            HW_IntrptChanelInfo = pHW_intrptChanelInfo;
            return HW_IntrptChanelInfo;
        }
        #endregion

        #region  HighSpeed Chnl Conf
        /// <summary>
        /// Index 2 shows and enables the label, and index 1 hides it. Any other index, including -1
        /// when nothing is selected, is forced to 0 with the label hidden.
        /// </summary>
        private void cmbBx_HSInputControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl.SelectedIndex == 2)
            {
                lbl_HS_IP_control.Enabled = true;
                lbl_HS_IP_control.Visible = true;
            }
            else
            {
                if (cmbBx_HSInputControl.SelectedIndex == 1)
                {
                    lbl_HS_IP_control.Enabled = false;
                    lbl_HS_IP_control.Visible = false;
                }
                else
                {
                    // Setting the index from inside its own handler raises SelectedIndexChanged
                    // again when the index actually changes. On that second pass the index is 0,
                    // so the same branch runs, and assigning 0 again does not change it, so the
                    // event is not raised a third time.
                    cmbBx_HSInputControl.SelectedIndex = 0;
                    lbl_HS_IP_control.Enabled = false;
                    lbl_HS_IP_control.Visible = false;
                }
            }
            // Any change to this combo clears btnConfigFlag0 when that flag or
            // IOWiz_HSCFLBase.ConfirmFlagFLBase0 is set. ConfirmFlagFLBase0 itself is only read
            // and keeps its value.
            if ((btnConfigFlag0 == true ) || (IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true))
                btnConfigFlag0 = false;
        }
        #endregion
    }
}
