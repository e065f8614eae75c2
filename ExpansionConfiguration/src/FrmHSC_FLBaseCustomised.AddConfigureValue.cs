/*
 * Keeps eight counter channel tabs, X0 to X7, consistent with one another and with the form's
 * stored settings. The ValidationTab methods enable or disable partner tabs from the reset
 * selection and the configuration mode text that channels 4 to 7 show. Each
 * AddConfigureValueForTab method copies one tab's controls into that channel's fields and sets
 * DirtyFlag. The methods for channels 0, 2, 4 and 6 first reset the next odd channel when
 * high-frequency mode is picked. Each reset clears a channel's confirm flag, re-enables the tabs
 * it pairs with and re-runs the tab-change handler; channels 0 and 1, 2 and 3, 4 and 5, 6 and 7
 * share one combo box index field.
 */
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {
        #region Tab Validation (0-7)

        /// <summary>
        /// Sets whether tabs X5 and X0 can be used, from channel 4's reset selection and
        /// configuration mode text. Mode names are matched exactly, case included, so any other
        /// text takes the branch that enables both tabs.
        /// </summary>
        private void ValidationTab4()
        {
            //--------------    CASE 1  ------------------//
            if (cmbBx_ResetSel4.SelectedIndex == 2)
            {
                // In this case two-input and quadrature modes block both partner tabs.
                if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")
                {
                    tabpage_X5.Enabled = false;//channel
                    tabpage_X0.Enabled = false;//channel-1
                }
                else if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
                {
                    // Single-phase input blocks only X5 here, so X0 stays usable.
                    tabpage_X0.Enabled = true;
                    tabpage_X5.Enabled = false;
                }
                else
                {
                    // Any other mode, or text that matches none of the names above, frees both
                    // tabs, which undoes an earlier disable.
                    tabpage_X5.Enabled = true;
                    tabpage_X0.Enabled = true;
                }
            }
            //---------------     Case 2  ------------------------//
            else
            {
                // Without the third reset entry, two-input and quadrature modes still block X5 but
                // leave X0 usable. Every other mode, single-phase input included, enables both.
                if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")
                {
                    tabpage_X5.Enabled = false;
                    tabpage_X0.Enabled = true;
                }
                else
                {
                    tabpage_X5.Enabled = true;
                    tabpage_X0.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Channel 5 gates only X4. That tab is disabled just when the reset selection is index 2
        /// and the mode reads exactly "Single Phase Input". Every other combination re-enables X4,
        /// so calling this again undoes an earlier disable.
        /// </summary>
        private void ValidationTab5()
        {
            if (cmbBx_ResetSel5.SelectedIndex == 2)
            {
                // This is an exact, case-sensitive text match, so a renamed list entry would
                // always fall to the enabling branch.
                if (cmb_ConfigurationModeX5.Text == "Single Phase Input")
                    tabpage_X4.Enabled = false;
                else tabpage_X4.Enabled = true;
            }
            else tabpage_X4.Enabled = true;
        }

        /// <summary>
        /// Mirrors ValidationTab4, with X2 in the place of X0 and X7 in the place of X5. With reset
        /// index 2, two-input or quadrature disables both, single-phase input disables only X7, and
        /// any other mode enables both.
        /// </summary>
        private void ValidationTab6()//Same as Tab 4
        {
            //------------   Case 1 ------------------//
            if (cmbBx_ResetSel6.SelectedIndex == 2)
            {
                // Two-input and quadrature modes under reset index 2 block both X2 and X7.
                if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")
                {
                    tabpage_X2.Enabled = false;
                    tabpage_X7.Enabled = false;
                }
                else if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
                {
                    tabpage_X7.Enabled = false;
                    tabpage_X2.Enabled = true;
                }
                else
                {
                    tabpage_X2.Enabled = true;
                    tabpage_X7.Enabled = true;
                }
            }
            //---------------- Case 2  ------------------//
            else
            {
                // Outside reset index 2, only X7 is blocked, and only for two-input or quadrature;
                // X2 stays enabled.
                if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")
                {
                    tabpage_X7.Enabled = false;
                    tabpage_X2.Enabled = true;
                }
                else
                {
                    tabpage_X2.Enabled = true;
                    tabpage_X7.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Gates X6 from channel 7 the same way ValidationTab5 gates X4 from channel 5. X6 is
        /// disabled only for reset index 2 together with the exact text "Single Phase Input", and
        /// enabled otherwise.
        /// </summary>
        private void ValidationTab7()
        {
            if (cmbBx_ResetSel7.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX7.Text == "Single Phase Input")
                    tabpage_X6.Enabled = false;
                else tabpage_X6.Enabled = true;
            }
            else tabpage_X6.Enabled = true;
        }

        #endregion

        #region Configure Value Enable / Disable (0-7)

        /// <summary>
        /// Reads channel 0's tab into its fields and marks the configuration dirty. Selected
        /// indexes are stored as they are, so a combo box with nothing chosen stores -1. Checked
        /// check boxes and radio buttons become 1, and unchecked ones become 0.
        /// </summary>
        private void AddConfigureValueForTab0()
        {
            if (rbtn_HighFreqMode.Checked == true)
            {
                btFreqMode = 1;
                // Resets channel 1 before anything is read. This clears channel 1's confirm flag,
                // re-enables tab X0 and re-runs TBC_ChannelNo_SelectedIndexChanged, so the values
                // read below are whatever the controls hold after that handler returns.
                btn_Reset_Click_Tab1();
            }
            else
            {
                btFreqMode = 0;
            }
            // Each stored value is the item's position in its combo box, so reordering the items
            // in a list changes what gets saved.
            iHSC_EnableContrl = cmbBx_HSInputControl.SelectedIndex;
            iHSC_ConfigratnMode = cmb_ConfigurationModeX0.SelectedIndex;
            iUpDown_Mode = cmbBx_Modes.SelectedIndex;
            iEdge = cmbBx_EdgeSelectionX0.SelectedIndex;
            iCounting_Direction = cmbBx_CountingDirectionX0.SelectedIndex;
            iResetSelection = cmbBx_ResetSel.SelectedIndex;
            if (chkBx_Rate.Checked == true)
            {
                btRateCalculation = 1;
            }
            else btRateCalculation = 0;
            // The cast from decimal throws OverflowException if the control's value truncates to a
            // negative number or to one beyond uint's range. The control's minimum and maximum
            // therefore have to stay within 0 to uint.MaxValue.
            uiRateSpanRegister = (uint)NUD_RateSpanReg.Value;
            if (chkBx_actionOnPreset.Checked == true)
            {
                btActionOnPreset = 1;
            }
            else { btActionOnPreset = 0; }
            iPreset_Value = cmbBx_PresetValueX0.SelectedIndex;
            // Convert.ToInt32 rounds a fractional value to the nearest integer with ties going to
            // the even one, so 2.5 gives 2 and 3.5 gives 4. It throws OverflowException outside
            // int's range.
            uiKPreset_TxtValue = Convert.ToInt32(NUD_KPresetValue.Value);
            if (rdbtn_forceOpCH0.Checked == true)
            {
                btForceOutpt_Control = 1;
            }
            else { btForceOutpt_Control = 0; }
            if (rbtn_turnOn_preset.Checked == true)
            {
                btTurnOn_PresetReach = 1;
            }
            else btTurnOn_PresetReach = 0;

            if (rbtn_turnOff_preset.Checked == true)
            {
                btTurnOff_PresetReach = 1;
            }
            else btTurnOff_PresetReach = 0;
            if (rdbtn_ExecuteLogicCH0.Checked == true)
            {
                btExecuteInterruptLogic = 1;
            }
            else btExecuteInterruptLogic = 0;
            iExecuteInterruptLogic = cmb_ExecuteLogicBlock.SelectedIndex;
            // Each call marks the form changed, even when every value read matches what was
            // already stored.
            DirtyFlag = true;
        }

        /// <summary>
        /// Same mapping as AddConfigureValueForTab0, applied to channel 1's controls. Here
        /// high-frequency mode only sets btFreqMode1 and triggers no reset.
        /// </summary>
        private void AddConfigureValueForTab1()
        {
            if (rbtn_HighFreqMode1.Checked == true)
            {
                btFreqMode1 = 1;
            }
            else { btFreqMode1 = 0; }
            iHSC_EnableContrl1 = cmbBx_HSInputControl1.SelectedIndex;
            iHSC_ConfigratnMode1 = cmb_ConfigurationModeX1.SelectedIndex;
            iUpDown_Mode1 = cmbBx_Modes1.SelectedIndex;
            iEdge1 = cmbBx_EdgeSelectionX1.SelectedIndex;
            iCounting_Direction1 = cmbBx_CountingDirectionX1.SelectedIndex;
            iResetSelection1 = cmbBx_ResetSel1.SelectedIndex;
            if (chkBx_Rate1.Checked == true)
            {
                btRateCalculation1 = 1;
            }
            else btRateCalculation1 = 0;
            uiRateSpanRegister1 = (uint)NUD_RateSpanReg1.Value;
            if (chkBx_actionOnPreset1.Checked == true)
            {
                btActionOnPreset1 = 1;
            }
            else { btActionOnPreset1 = 0; }
            iPreset_Value1 = cmbBx_PresetValueX1.SelectedIndex;
            uiKPreset_TxtValue1 = Convert.ToInt32(NUD_KPresetValue1.Value);
            if (rdbtn_forceOpCH1.Checked == true)
            {
                btForceOutpt_Control1 = 1;
            }
            else { btForceOutpt_Control1 = 0; }
            if (rbtn_turnOn_preset1.Checked == true)
            {
                btTurnOn_PresetReach1 = 1;
            }
            else btTurnOn_PresetReach1 = 0;
            if (rbtn_turnOff_preset1.Checked == true)
            {
                btTurnOff_PresetReach1 = 1;
            }
            else btTurnOff_PresetReach1 = 0;
            if (rdbtn_ExecuteLogicCH1.Checked == true)
            {
                btExecuteInterruptLogic1 = 1;
            }
            else btExecuteInterruptLogic1 = 0;
            iExecuteInterruptLogic1 = cmb_ExecuteLogicBlock1.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel 2's version of the tab 0 mapping. High-frequency mode resets channel 3 before
        /// the controls are read.
        /// </summary>
        private void AddConfigureValueForTab2()
        {
            if (rbtn_HighFreqMode2.Checked == true)
            {
                btFreqMode2 = 1;
                // Runs before the reads below. It clears channel 3's confirm flag, re-enables X2
                // and re-runs the tab-change handler.
                btn_Reset_Click_Tab3();
            }
            else
            {
                btFreqMode2 = 0;
            }
            iHSC_EnableContrl2 = cmbBx_HSInputControl2.SelectedIndex;
            iHSC_ConfigratnMode2 = cmb_ConfigurationModeX2.SelectedIndex;
            iUpDown_Mode2 = cmbBx_Modes2.SelectedIndex;
            iEdge2 = cmbBx_EdgeSelectionX2.SelectedIndex;
            iCounting_Direction2 = cmbBx_CountingDirectionX2.SelectedIndex;
            iResetSelection2 = cmbBx_ResetSel2.SelectedIndex;
            if (chkBx_Rate2.Checked == true)
            {
                btRateCalculation2 = 1;
            }
            else btRateCalculation2 = 0;
            uiRateSpanRegister2 = (uint)NUD_RateSpanReg2.Value;
            if (chkBx_actionOnPreset2.Checked == true)
            {
                btActionOnPreset2 = 1;
            }
            else { btActionOnPreset2 = 0; }
            iPreset_Value2 = cmbBx_PresetValueX2.SelectedIndex;
            uiKPreset_TxtValue2 = Convert.ToInt32(NUD_KPresetValue2.Value);
            if (rdbtn_forceOpCH2.Checked == true)
            {
                btForceOutpt_Control2 = 1;
            }
            else { btForceOutpt_Control2 = 0; }
            if (rbtn_turnOn_preset2.Checked == true)
            {
                btTurnOn_PresetReach2 = 1;
            }
            else btTurnOn_PresetReach2 = 0;

            if (rbtn_turnOff_preset2.Checked == true)
            {
                btTurnOff_PresetReach2 = 1;
            }
            else btTurnOff_PresetReach2 = 0;
            if (rdbtn_ExecuteLogicCH2.Checked == true)
            {
                btExecuteInterruptLogic2 = 1;
            }
            else btExecuteInterruptLogic2 = 0;
            iExecuteInterruptLogic2 = cmb_ExecuteLogicBlock2.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel 3's mapping. Like the other odd channels, it resets nothing when high-frequency
        /// mode is chosen.
        /// </summary>
        private void AddConfigureValueForTab3()
        {
            if (rbtn_HighFreqMode3.Checked == true)
            {
                btFreqMode3 = 1;
            }
            else { btFreqMode3 = 0; }
            iHSC_EnableContrl3 = cmbBx_HSInputControl3.SelectedIndex;
            iHSC_ConfigratnMode3 = cmb_ConfigurationModeX3.SelectedIndex;
            iUpDown_Mode3 = cmbBx_Modes3.SelectedIndex;
            iEdge3 = cmbBx_EdgeSelectionX3.SelectedIndex;
            iCounting_Direction3 = cmbBx_CountingDirectionX3.SelectedIndex;
            iResetSelection3 = cmbBx_ResetSel3.SelectedIndex;
            if (chkBx_Rate3.Checked == true)
            {
                btRateCalculation3 = 1;
            }
            else btRateCalculation3 = 0;
            uiRateSpanRegister3 = (uint)NUD_RateSpanReg3.Value;
            if (chkBx_actionOnPreset3.Checked == true)
            {
                btActionOnPreset3 = 1;
            }
            else { btActionOnPreset3 = 0; }
            iPreset_Value3 = cmbBx_PresetValueX3.SelectedIndex;
            uiKPreset_TxtValue3 = Convert.ToInt32(NUD_KPresetValue3.Value);
            if (rdbtn_forceOpCH3.Checked == true)
            {
                btForceOutpt_Control3 = 1;
            }
            else { btForceOutpt_Control3 = 0; }
            if (rbtn_turnOn_preset3.Checked == true)
            {
                btTurnOn_PresetReach3 = 1;
            }
            else btTurnOn_PresetReach3 = 0;
            if (rbtn_turnOff_preset3.Checked == true)
            {
                btTurnOff_PresetReach3 = 1;
            }
            else btTurnOff_PresetReach3 = 0;
            if (rdbtn_ExecuteLogicCH3.Checked == true)
            {
                btExecuteInterruptLogic3 = 1;
            }
            else btExecuteInterruptLogic3 = 0;
            iExecuteInterruptLogic3 = cmb_ExecuteLogicBlock3.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel 4's mapping. High-frequency mode resets channel 5, which re-enables X4 and
        /// clears ConfirmFlagFLBase5 before the controls are read.
        /// </summary>
        private void AddConfigureValueForTab4()
        {
            if (rbtn_HighFreqMode4.Checked == true)
            {
                btFreqMode4 = 1;
                // Because this reset re-enables X4, any disable that ValidationTab5 applied is
                // lifted until validation runs again.
                btn_Reset_Click_Tab5();
            }
            else
            {
                btFreqMode4 = 0;
            }
            iHSC_EnableContrl4 = cmbBx_HSInputControl4.SelectedIndex;
            iHSC_ConfigratnMode4 = cmb_ConfigurationModeX4.SelectedIndex;
            iUpDown_Mode4 = cmbBx_Modes4.SelectedIndex;
            iEdge4 = cmbBx_EdgeSelectionX4.SelectedIndex;
            iCounting_Direction4 = cmbBx_CountingDirectionX4.SelectedIndex;
            iResetSelection4 = cmbBx_ResetSel4.SelectedIndex;
            if (chkBx_Rate4.Checked == true)
            {
                btRateCalculation4 = 1;
            }
            else btRateCalculation4 = 0;
            uiRateSpanRegister4 = (uint)NUD_RateSpanReg4.Value;
            if (chkBx_actionOnPreset4.Checked == true)
            {
                btActionOnPreset4 = 1;
            }
            else { btActionOnPreset4 = 0; }
            iPreset_Value4 = cmbBx_PresetValueX4.SelectedIndex;
            uiKPreset_TxtValue4 = Convert.ToInt32(NUD_KPresetValue4.Value);
            if (rdbtn_forceOpCH4.Checked == true)
            {
                btForceOutpt_Control4 = 1;
            }
            else { btForceOutpt_Control4 = 0; }
            if (rbtn_turnOn_preset4.Checked == true)
            {
                btTurnOn_PresetReach4 = 1;
            }
            else btTurnOn_PresetReach4 = 0;

            if (rbtn_turnOff_preset4.Checked == true)
            {
                btTurnOff_PresetReach4 = 1;
            }
            else btTurnOff_PresetReach4 = 0;
            if (rdbtn_ExecuteLogicCH4.Checked == true)
            {
                btExecuteInterruptLogic4 = 1;
            }
            else btExecuteInterruptLogic4 = 0;
            iExecuteInterruptLogic4 = cmb_ExecuteLogicBlock4.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel 5's mapping, with no reset on high-frequency mode.
        /// </summary>
        private void AddConfigureValueForTab5()
        {
            if (rbtn_HighFreqMode5.Checked == true)
            {
                btFreqMode5 = 1;
            }
            else { btFreqMode5 = 0; }
            iHSC_EnableContrl5 = cmbBx_HSInputControl5.SelectedIndex;
            iHSC_ConfigratnMode5 = cmb_ConfigurationModeX5.SelectedIndex;
            iUpDown_Mode5 = cmbBx_Modes5.SelectedIndex;
            iEdge5 = cmbBx_EdgeSelectionX5.SelectedIndex;
            iCounting_Direction5 = cmbBx_CountingDirectionX5.SelectedIndex;
            iResetSelection5 = cmbBx_ResetSel5.SelectedIndex;
            if (chkBx_Rate5.Checked == true)
            {
                btRateCalculation5 = 1;
            }
            else btRateCalculation5 = 0;
            uiRateSpanRegister5 = (uint)NUD_RateSpanReg5.Value;
            if (chkBx_actionOnPreset5.Checked == true)
            {
                btActionOnPreset5 = 1;
            }
            else { btActionOnPreset5 = 0; }
            iPreset_Value5 = cmbBx_PresetValueX5.SelectedIndex;
            uiKPreset_TxtValue5 = Convert.ToInt32(NUD_KPresetValue5.Value);
            if (rdbtn_forceOpCH5.Checked == true)
            {
                btForceOutpt_Control5 = 1;
            }
            else { btForceOutpt_Control5 = 0; }
            if (rbtn_turnOn_preset5.Checked == true)
            {
                btTurnOn_PresetReach5 = 1;
            }
            else btTurnOn_PresetReach5 = 0;
            if (rbtn_turnOff_preset5.Checked == true)
            {
                btTurnOff_PresetReach5 = 1;
            }
            else btTurnOff_PresetReach5 = 0;
            if (rdbtn_ExecuteLogicCH5.Checked == true)
            {
                btExecuteInterruptLogic5 = 1;
            }
            else btExecuteInterruptLogic5 = 0;
            iExecuteInterruptLogic5 = cmb_ExecuteLogicBlock5.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel 6's mapping. High-frequency mode resets channel 7 first, which re-enables X6.
        /// </summary>
        private void AddConfigureValueForTab6()
        {
            if (rbtn_HighFreqMode6.Checked == true)
            {
                btFreqMode6 = 1;
                // Clears ConfirmFlagFLBase7 and re-runs the tab-change handler before any channel
                // 6 control is read.
                btn_Reset_Click_Tab7();
            }
            else
            {
                btFreqMode6 = 0;
            }
            iHSC_EnableContrl6 = cmbBx_HSInputControl6.SelectedIndex;
            iHSC_ConfigratnMode6 = cmb_ConfigurationModeX6.SelectedIndex;
            iUpDown_Mode6 = cmbBx_Modes6.SelectedIndex;
            iEdge6 = cmbBx_EdgeSelectionX6.SelectedIndex;
            iCounting_Direction6 = cmbBx_CountingDirectionX6.SelectedIndex;
            iResetSelection6 = cmbBx_ResetSel6.SelectedIndex;
            if (chkBx_Rate6.Checked == true)
            {
                btRateCalculation6 = 1;
            }
            else btRateCalculation6 = 0;
            uiRateSpanRegister6 = (uint)NUD_RateSpanReg6.Value;
            if (chkBx_actionOnPreset6.Checked == true)
            {
                btActionOnPreset6 = 1;
            }
            else { btActionOnPreset6 = 0; }
            iPreset_Value6 = cmbBx_PresetValueX6.SelectedIndex;
            uiKPreset_TxtValue6 = Convert.ToInt32(NUD_KPresetValue6.Value);
            if (rdbtn_forceOpCH6.Checked == true)
            {
                btForceOutpt_Control6 = 1;
            }
            else { btForceOutpt_Control6 = 0; }
            if (rbtn_turnOn_preset6.Checked == true)
            {
                btTurnOn_PresetReach6 = 1;
            }
            else btTurnOn_PresetReach6 = 0;

            if (rbtn_turnOff_preset6.Checked == true)
            {
                btTurnOff_PresetReach6 = 1;
            }
            else btTurnOff_PresetReach6 = 0;
            if (rdbtn_ExecuteLogicCH6.Checked == true)
            {
                btExecuteInterruptLogic6 = 1;
            }
            else btExecuteInterruptLogic6 = 0;
            iExecuteInterruptLogic6 = cmb_ExecuteLogicBlock6.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel 7's mapping, with no reset on high-frequency mode. Its fields are read in the
        /// same order as the other tabs.
        /// </summary>
        private void AddConfigureValueForTab7()
        {
            if (rbtn_HighFreqMode7.Checked == true)
            {
                btFreqMode7 = 1;
            }
            else { btFreqMode7 = 0; }
            iHSC_EnableContrl7 = cmbBx_HSInputControl7.SelectedIndex;
            iHSC_ConfigratnMode7 = cmb_ConfigurationModeX7.SelectedIndex;
            iUpDown_Mode7 = cmbBx_Modes7.SelectedIndex;
            iEdge7 = cmbBx_EdgeSelectionX7.SelectedIndex;
            iCounting_Direction7 = cmbBx_CountingDirectionX7.SelectedIndex;
            iResetSelection7 = cmbBx_ResetSel7.SelectedIndex;
            if (chkBx_Rate7.Checked == true)
            {
                btRateCalculation7 = 1;
            }
            else btRateCalculation7 = 0;
            // The same decimal-to-uint cast as on tab 0, so it throws for values below 0 or above
            // uint.MaxValue.
            uiRateSpanRegister7 = (uint)NUD_RateSpanReg7.Value;

            if (chkBx_actionOnPreset7.Checked == true)
            {
                btActionOnPreset7 = 1;
            }
            else { btActionOnPreset7 = 0; }
            iPreset_Value7 = cmbBx_PresetValueX7.SelectedIndex;
            // Rounded with ties to even and limited to int's range, as on tab 0.
            uiKPreset_TxtValue7 = Convert.ToInt32(NUD_KPresetValue7.Value);

            if (rdbtn_forceOpCH7.Checked == true)
            {
                btForceOutpt_Control7 = 1;
            }
            else { btForceOutpt_Control7 = 0; }
            if (rbtn_turnOn_preset7.Checked == true)
            {
                btTurnOn_PresetReach7 = 1;
            }
            else btTurnOn_PresetReach7 = 0;

            if (rbtn_turnOff_preset7.Checked == true)
            {
                btTurnOff_PresetReach7 = 1;
            }
            else btTurnOff_PresetReach7 = 0;

            if (rdbtn_ExecuteLogicCH7.Checked == true)
            {
                btExecuteInterruptLogic7 = 1;
            }
            else btExecuteInterruptLogic7 = 0;
            iExecuteInterruptLogic7 = cmb_ExecuteLogicBlock7.SelectedIndex;
            DirtyFlag = true;
        }
        #endregion

        #region RESET Button

        /// <summary>
        /// Resets only the channel whose tab is selected in TBC_ChannelNo. The sender and event
        /// arguments are not used.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // An index outside 0 to 7, such as -1 when no tab is selected, matches no case and
            // does nothing.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    btn_Reset_Click_Tab0();
                    break;
                case 1:
                    btn_Reset_Click_Tab1();
                    break;
                case 2:
                    btn_Reset_Click_Tab2();
                    break;
                case 3:
                    btn_Reset_Click_Tab3();
                    break;
                case 4:
                    btn_Reset_Click_Tab4();
                    break;
                case 5:
                    btn_Reset_Click_Tab5();
                    break;
                case 6:
                    btn_Reset_Click_Tab6();
                    break;
                case 7:
                    btn_Reset_Click_Tab7();
                    break;
            }
        }

        /// <summary>
        /// Resets channel 0. It marks the form dirty, clears the configured flag and its confirm
        /// flag in IOWiz_HSCFLBase, re-enables X1 and X4, then re-runs the tab-change handler
        /// directly.
        /// </summary>
        private void btn_Reset_Click_Tab0()
        {
            DirtyFlag = true;
            // btnConfigFlag0 is cleared before it is copied, so ConfirmFlagFLBase0 always receives
            // false. Swapping this line with the copy below would pass on the old value.
            btnConfigFlag0 = false;
            // ComboBoxIndexXo is also zeroed by channel 1's reset, so resetting either channel of
            // the pair puts it back to 0.
            ComboBoxIndexXo = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase0 = btnConfigFlag0;
            tabPage_X1.Enabled = true;
            tabpage_X4.Enabled = true;
            // Called with a null sender and null arguments to refresh the form for the current tab
            // without a real selection event. It runs last so that it sees the flags and tab
            // states set above.
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Channel 1's reset re-enables only X0. Like channel 0's reset, it puts ComboBoxIndexXo
        /// back to 0.
        /// </summary>
        private void btn_Reset_Click_Tab1()
        {
            DirtyFlag = true;
            btnConfigFlag1 = false;
            // This is the same field channel 0 resets, because the pair shares it.
            ComboBoxIndexXo = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase1 = btnConfigFlag1;
            tabpage_X0.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Channel 2's reset re-enables X3 and X6 and zeroes ComboBoxIndexX2, which channel 3's
        /// reset also zeroes.
        /// </summary>
        private void btn_Reset_Click_Tab2()
        {
            DirtyFlag = true;
            btnConfigFlag2 = false;
            ComboBoxIndexX2 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase2 = btnConfigFlag2;
            tabpage_X3.Enabled = true;
            tabpage_X6.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Channel 3's reset re-enables only X2. It also runs from AddConfigureValueForTab2 when
        /// channel 2 picks high-frequency mode.
        /// </summary>
        private void btn_Reset_Click_Tab3()
        {
            DirtyFlag = true;
            btnConfigFlag3 = false;
            ComboBoxIndexX2 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase3 = btnConfigFlag3;
            tabpage_X2.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Channel 4's reset re-enables X5 and X0, the two tabs that ValidationTab4 can disable. It
        /// zeroes ComboBoxIndexX4, which it shares with channel 5.
        /// </summary>
        private void btn_Reset_Click_Tab4()
        {
            DirtyFlag = true;
            btnConfigFlag4 = false;
            ComboBoxIndexX4 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase4 = btnConfigFlag4;
            tabpage_X5.Enabled = true;
            // Both partner tabs are enabled before the handler re-runs, so a disable from
            // ValidationTab4 does not survive the reset.
            tabpage_X0.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Channel 5's reset re-enables X4, the tab that ValidationTab5 can disable. It also runs
        /// from AddConfigureValueForTab4 on high-frequency mode.
        /// </summary>
        private void btn_Reset_Click_Tab5()
        {
            DirtyFlag = true;
            btnConfigFlag5 = false;
            ComboBoxIndexX4 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase5 = btnConfigFlag5;
            tabpage_X4.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Channel 6's reset re-enables X7 and X2, the tabs that ValidationTab6 can disable.
        /// ComboBoxIndexX6 is shared with channel 7.
        /// </summary>
        private void btn_Reset_Click_Tab6()
        {
            DirtyFlag = true;
            btnConfigFlag6 = false;
            ComboBoxIndexX6 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase6 = btnConfigFlag6;
            tabpage_X7.Enabled = true;
            tabpage_X2.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Channel 7's reset re-enables X6, undoing ValidationTab7. It also runs from
        /// AddConfigureValueForTab6 when channel 6 picks high-frequency mode.
        /// </summary>
        private void btn_Reset_Click_Tab7()
        {
            DirtyFlag = true;
            btnConfigFlag7 = false;
            ComboBoxIndexX6 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase7 = btnConfigFlag7;
            tabpage_X6.Enabled = true;
            // The handler runs last here as well, after ConfirmFlagFLBase7 is already false.
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        #endregion
    }//end of class
}//end of namespace
