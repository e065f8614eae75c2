/*
 * Keeps the eight counter-channel tabs of this form consistent and copies each channel's control
 * values into per-channel fields. Each ValidationTab method reads one channel's reset-selection
 * and configuration-mode combo indices, enables or disables neighbouring channel tabs, and may
 * then pass tab numbers to EnableDisableTabAsPID. Each AddConfigureValueForTab method copies one
 * channel's controls into fields, turning check and radio states into 1 or 0, and sets DirtyFlag.
 * The reset button picks a per-channel routine from the visible tab. That routine clears the
 * channel's confirm flag, re-enables the tabs its validation can lock, and reruns the tab-change
 * handler. Tabs X2 and X6 are each written by two validation methods, so the last call decides
 * their state.
 */
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        /// <summary>
        /// Recomputes which tabs channel X2's choices lock. Reset selection index 2 combined with
        /// mode 2 or 3 locks both X3 and X6. With mode 1 it locks only X3, and with any other mode
        /// it locks neither. When reset selection is not 2, modes 2 and 3 lock only X3. Every
        /// branch assigns both tabs, so calling this again always fully replaces the previous lock
        /// state. Tabs the product lacks stay disabled.
        /// </summary>
        private void ValidationTab2()
        {

            if (cmbBx_ResetSel2.SelectedIndex == 2)
            {
                // SelectedIndex is -1 when nothing is chosen, so an empty mode box matches neither
                // test and falls to the final else, which enables both tabs.
                if (cmb_ConfigurationModeX2.SelectedIndex == 2 || cmb_ConfigurationModeX2.SelectedIndex == 3)
                {
                    this.tabpage_X3.Enabled = false;
                    this.tabpage_X6.Enabled = false;
                }
                else if (cmb_ConfigurationModeX2.SelectedIndex == 1)
                {

                    this.tabpage_X6.Enabled = true;
                    this.tabpage_X3.Enabled = false;
                }
                else
                {
                    this.tabpage_X6.Enabled = true;
                    this.tabpage_X3.Enabled = true;
                }
            }
            else
            {
                // Here the reset selection is anything but 2, including -1 for an empty box. X6 is
                // enabled on both paths, so only X3 can be locked; for example reset 0 with mode 3
                // gives X3 disabled and X6 enabled.
                if (cmb_ConfigurationModeX2.SelectedIndex == 2 || cmb_ConfigurationModeX2.SelectedIndex == 3)
                {

                    this.tabpage_X3.Enabled = false;
                    this.tabpage_X6.Enabled = true;
                }
                else
                {
                    this.tabpage_X3.Enabled = true;
                    this.tabpage_X6.Enabled = true;
                }
            }
            // These calls run only after both tabs have been assigned, so whatever
            // EnableDisableTabAsPID sets on tabs 3 and 6 is not overwritten by the branches above.
            EnableDisableTabAsPID(3);
            EnableDisableTabAsPID(6);
        }
        /// <summary>
        /// Decides only tabpage_X2 from channel X3's choices: reset index 2 with mode 1 disables
        /// it, and every other pairing enables it, including modes 2 and 3 or an unselected box.
        /// ValidationTab6 also writes tabpage_X2. If ValidationTab6 locks X2 and ValidationTab3
        /// runs afterwards with reset 0, X2 ends up enabled again, so the order of calls matters.
        /// </summary>
        private void ValidationTab3()
        {
            if (cmbBx_ResetSel3.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX3.SelectedIndex == 1)
                    this.tabpage_X2.Enabled = false;
                else
                    this.tabpage_X2.Enabled = true;
            }
            else
                this.tabpage_X2.Enabled = true;
        }
        /// <summary>
        /// Same decision table as ValidationTab2, applied to channel X4 and the tabs X5 and X0.
        /// Reset index 2 with mode 2 or 3 disables both tabs, mode 1 disables only X5, and any
        /// other mode disables neither. With any other reset selection, modes 2 and 3 disable X5
        /// alone. X0 is disabled only in the first case, so a later call with other choices
        /// re-enables it.
        /// </summary>
        private void ValidationTab4()
        {
            if (cmbBx_ResetSel4.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX4.SelectedIndex == 2 || cmb_ConfigurationModeX4.SelectedIndex == 3)
                {
                    this.tabpage_X5.Enabled = false;
                    this.tabpage_X0.Enabled = false;
                }
                else if (cmb_ConfigurationModeX4.SelectedIndex == 1)
                {
                    this.tabpage_X0.Enabled = true;
                    this.tabpage_X5.Enabled = false;
                }
                else
                {
                    this.tabpage_X5.Enabled = true;
                    this.tabpage_X0.Enabled = true;
                }
            }
            else
            {
                // For example reset 1 with mode 2 lands here: X5 disabled, X0 enabled.
                if (cmb_ConfigurationModeX4.SelectedIndex == 2 || cmb_ConfigurationModeX4.SelectedIndex == 3)
                {
                    this.tabpage_X5.Enabled = false;
                    this.tabpage_X0.Enabled = true;
                }
                else
                {
                    this.tabpage_X5.Enabled = true;
                    this.tabpage_X0.Enabled = true;
                }
            }
            // Only tab 5 is passed on here; X0's enabled state stays exactly as the branches above
            // set it.
            EnableDisableTabAsPID(5);
        }
        /// <summary>
        /// Decides only tabpage_X4 from channel X5's choices: reset index 2 with mode 1 disables
        /// it, and any other pairing, including an empty box at -1, enables it.
        /// </summary>
        private void ValidationTab5()
        {
            if (cmbBx_ResetSel5.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX5.SelectedIndex == 1)
                    this.tabpage_X4.Enabled = false;
                else
                    this.tabpage_X4.Enabled = true;
            }
            else
                this.tabpage_X4.Enabled = true;
            // Called after the assignment so that any setting EnableDisableTabAsPID makes on tab 4
            // is the last one applied.
            EnableDisableTabAsPID(4);
        }
        /// <summary>
        /// Decision table for channel X6 over tabs X2 and X7. Reset index 2 with mode 2 or 3
        /// disables both, mode 1 disables only X7, and any other mode enables both. Any other reset
        /// selection lets modes 2 and 3 disable X7 alone. X2 is locked only in the first case.
        /// Because ValidationTab3 also writes X2, a later ValidationTab3 call can undo that lock.
        /// </summary>
        private void ValidationTab6()
        {
            if (cmbBx_ResetSel6.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX6.SelectedIndex == 2 || cmb_ConfigurationModeX6.SelectedIndex == 3)
                {
                    this.tabpage_X2.Enabled = false;
                    this.tabpage_X7.Enabled = false;
                }
                else if (cmb_ConfigurationModeX6.SelectedIndex == 1)
                {
                    this.tabpage_X7.Enabled = false;
                    this.tabpage_X2.Enabled = true;
                }
                else
                {
                    this.tabpage_X2.Enabled = true;
                    this.tabpage_X7.Enabled = true;
                }
            }
            else
            {
                if (cmb_ConfigurationModeX6.SelectedIndex == 2 || cmb_ConfigurationModeX6.SelectedIndex == 3)
                {
                    this.tabpage_X7.Enabled = false;
                    this.tabpage_X2.Enabled = true;
                }
                else
                {
                    this.tabpage_X2.Enabled = true;
                    this.tabpage_X7.Enabled = true;
                }
            }
            // Only tab 7 is passed on; tabpage_X2 is left as the branches set it.
            EnableDisableTabAsPID(7);
        }
        /// <summary>
        /// Decides only tabpage_X6 from channel X7's choices: reset index 2 with mode 1 disables
        /// it, and anything else enables it. ValidationTab2 also writes tabpage_X6. For example,
        /// ValidationTab2 with reset 2 and mode 3 disables X6, and a later ValidationTab7 call with
        /// reset 0 turns it back on.
        /// </summary>
        private void ValidationTab7()
        {
            if (cmbBx_ResetSel7.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX7.SelectedIndex == 1)
                    this.tabpage_X6.Enabled = false;
                else
                    this.tabpage_X6.Enabled = true;
            }
            else
                this.tabpage_X6.Enabled = true;
            EnableDisableTabAsPID(6);
        }
        /// <summary>
        /// Snapshots every control on channel X0's tab into the unsuffixed X0 fields. The other
        /// seven AddConfigureValueForTab methods repeat the same steps in the same order for fields
        /// ending in their channel digit, so a new setting has to be added to all eight. Combo
        /// boxes store SelectedIndex, which is -1 when nothing is selected; no range or consistency
        /// check is done here.
        /// </summary>
        private void AddConfigureValueForTab0()
        {
            iHSC_EnableContrl = cmbBx_HSInputControl.SelectedIndex;
            iHSC_ConfigratnMode = cmb_ConfigurationModeX0.SelectedIndex;
            iUpDown_Mode = cmbBx_Modes.SelectedIndex;
            iEdge = cmbBx_EdgeSelectionX0.SelectedIndex;
            iCounting_Direction = cmbBx_CountingDirectionX0.SelectedIndex;
            iResetSelection = cmbBx_ResetSel.SelectedIndex;
            // Boolean control states are stored as 1 or 0 flags rather than bools; every flag
            // below follows this same pattern.
            if (chkBx_Rate.Checked == true)
                btRateCalculation = 1;
            else
                btRateCalculation = 0;

            // The explicit decimal-to-uint cast truncates toward zero, so 12.7 stores 12. A value
            // of -1 or lower cannot fit a uint and throws OverflowException, which this method
            // does not catch.
            uiRateSpanRegister = (uint)NUD_RateSpanReg.Value;
            if (chkBx_actionOnPreset.Checked == true)
                btActionOnPreset = 1;
            else
                btActionOnPreset = 0;
            iPreset_Value = cmbBx_PresetValueX0.SelectedIndex;
            // Convert.ToInt32 rounds to the nearest integer with ties going to even, so 12.5
            // stores 12 and 13.5 stores 14. This differs from the truncating cast above, and a
            // value outside the Int32 range throws OverflowException.
            uiKPreset_TxtValue = Convert.ToInt32(NUD_KPresetValue.Value);
            if (rdbtn_forceOpCH0.Checked == true)
                btForceOutpt_Control = 1;
            else
                btForceOutpt_Control = 0;
            // The turn-on and turn-off buttons are read independently of each other, so nothing in
            // this method forces exactly one of the two flags to be 1.
            if (rbtn_turnOn_preset.Checked == true)
                btTurnOn_PresetReach = 1;
            else
                btTurnOn_PresetReach = 0;
            if (rbtn_turnOff_preset.Checked == true)
                btTurnOff_PresetReach = 1;
            else
                btTurnOff_PresetReach = 0;
            if (rdbtn_ExecuteLogicCH0.Checked == true)
                btExecuteInterruptLogic = 1;
            else
                btExecuteInterruptLogic = 0;
            iExecuteInterruptLogic = cmb_ExecuteLogicBlock.SelectedIndex;
            // Set last, after every field is written. If a conversion above throws, some fields
            // are already updated but DirtyFlag keeps its old value.
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel X1 copy: same steps and order as the X0 method, writing the fields that end in 1
        /// and finishing by setting DirtyFlag.
        /// </summary>
        private void AddConfigureValueForTab1()
        {
            iHSC_EnableContrl1 = cmbBx_HSInputControl1.SelectedIndex;
            iHSC_ConfigratnMode1 = cmb_ConfigurationModeX1.SelectedIndex;
            iUpDown_Mode1 = cmbBx_Modes1.SelectedIndex;
            iEdge1 = cmbBx_EdgeSelectionX1.SelectedIndex;
            iCounting_Direction1 = cmbBx_CountingDirectionX1.SelectedIndex;
            iResetSelection1 = cmbBx_ResetSel1.SelectedIndex;
            if (chkBx_Rate1.Checked == true)
                btRateCalculation1 = 1;
            else
                btRateCalculation1 = 0;
            // Truncating cast again: 300.9 in NUD_RateSpanReg1 stores 300, and a value of -1 or
            // less throws.
            uiRateSpanRegister1 = (uint)NUD_RateSpanReg1.Value;
            if (chkBx_actionOnPreset1.Checked == true)
                btActionOnPreset1 = 1;
            else
                btActionOnPreset1 = 0;
            iPreset_Value1 = cmbBx_PresetValueX1.SelectedIndex;
            // Rounds half to even like channel 0, so 2.5 stores 2.
            uiKPreset_TxtValue1 = Convert.ToInt32(NUD_KPresetValue1.Value);
            if (rdbtn_forceOpCH1.Checked == true)
                btForceOutpt_Control1 = 1;
            else
                btForceOutpt_Control1 = 0;
            if (rbtn_turnOn_preset1.Checked == true)
                btTurnOn_PresetReach1 = 1;
            else
                btTurnOn_PresetReach1 = 0;
            if (rbtn_turnOff_preset1.Checked == true)
                btTurnOff_PresetReach1 = 1;
            else
                btTurnOff_PresetReach1 = 0;
            if (rdbtn_ExecuteLogicCH1.Checked == true)
                btExecuteInterruptLogic1 = 1;
            else
                btExecuteInterruptLogic1 = 0;
            iExecuteInterruptLogic1 = cmb_ExecuteLogicBlock1.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel X2 copy. Its mode and reset-selection indices come from the same two combo boxes
        /// that ValidationTab2 tests, so both methods see the same values.
        /// </summary>
        private void AddConfigureValueForTab2()
        {
            iHSC_EnableContrl2 = cmbBx_HSInputControl2.SelectedIndex;
            iHSC_ConfigratnMode2 = cmb_ConfigurationModeX2.SelectedIndex;
            iUpDown_Mode2 = cmbBx_Modes2.SelectedIndex;
            iEdge2 = cmbBx_EdgeSelectionX2.SelectedIndex;
            iCounting_Direction2 = cmbBx_CountingDirectionX2.SelectedIndex;
            iResetSelection2 = cmbBx_ResetSel2.SelectedIndex;
            if (chkBx_Rate2.Checked == true)
                btRateCalculation2 = 1;
            else
                btRateCalculation2 = 0;

            uiRateSpanRegister2 = (uint)NUD_RateSpanReg2.Value;
            if (chkBx_actionOnPreset2.Checked == true)
                btActionOnPreset2 = 1;
            else
                btActionOnPreset2 = 0;
            iPreset_Value2 = cmbBx_PresetValueX2.SelectedIndex;
            uiKPreset_TxtValue2 = Convert.ToInt32(NUD_KPresetValue2.Value);
            if (rdbtn_forceOpCH2.Checked == true)
                btForceOutpt_Control2 = 1;
            else
                btForceOutpt_Control2 = 0;
            if (rbtn_turnOn_preset2.Checked == true)
                btTurnOn_PresetReach2 = 1;
            else
                btTurnOn_PresetReach2 = 0;
            if (rbtn_turnOff_preset2.Checked == true)
                btTurnOff_PresetReach2 = 1;
            else
                btTurnOff_PresetReach2 = 0;
            if (rdbtn_ExecuteLogicCH2.Checked == true)
                btExecuteInterruptLogic2 = 1;
            else
                btExecuteInterruptLogic2 = 0;
            iExecuteInterruptLogic2 = cmb_ExecuteLogicBlock2.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel X3 copy into the fields ending in 3, in the same order as the other channels.
        /// </summary>
        private void AddConfigureValueForTab3()
        {
            iHSC_EnableContrl3 = cmbBx_HSInputControl3.SelectedIndex;
            iHSC_ConfigratnMode3 = cmb_ConfigurationModeX3.SelectedIndex;
            iUpDown_Mode3 = cmbBx_Modes3.SelectedIndex;
            iEdge3 = cmbBx_EdgeSelectionX3.SelectedIndex;
            iCounting_Direction3 = cmbBx_CountingDirectionX3.SelectedIndex;
            iResetSelection3 = cmbBx_ResetSel3.SelectedIndex;
            if (chkBx_Rate3.Checked == true)
                btRateCalculation3 = 1;
            else
                btRateCalculation3 = 0;
            uiRateSpanRegister3 = (uint)NUD_RateSpanReg3.Value;
            if (chkBx_actionOnPreset3.Checked == true)
                btActionOnPreset3 = 1;
            else
                btActionOnPreset3 = 0;
            iPreset_Value3 = cmbBx_PresetValueX3.SelectedIndex;
            uiKPreset_TxtValue3 = Convert.ToInt32(NUD_KPresetValue3.Value);
            if (rdbtn_forceOpCH3.Checked == true)
                btForceOutpt_Control3 = 1;
            else
                btForceOutpt_Control3 = 0;
            if (rbtn_turnOn_preset3.Checked == true)
                btTurnOn_PresetReach3 = 1;
            else
                btTurnOn_PresetReach3 = 0;
            if (rbtn_turnOff_preset3.Checked == true)
                btTurnOff_PresetReach3 = 1;
            else
                btTurnOff_PresetReach3 = 0;
            if (rdbtn_ExecuteLogicCH3.Checked == true)
                btExecuteInterruptLogic3 = 1;
            else
                btExecuteInterruptLogic3 = 0;
            iExecuteInterruptLogic3 = cmb_ExecuteLogicBlock3.SelectedIndex;
            DirtyFlag = true;
        }
        /// <summary>
        /// Channel X4 copy. The mode and reset-selection combo boxes read here are the ones
        /// ValidationTab4 tests.
        /// </summary>
        private void AddConfigureValueForTab4()
        {
            iHSC_EnableContrl4 = cmbBx_HSInputControl4.SelectedIndex;
            iHSC_ConfigratnMode4 = cmb_ConfigurationModeX4.SelectedIndex;
            iUpDown_Mode4 = cmbBx_Modes4.SelectedIndex;
            iEdge4 = cmbBx_EdgeSelectionX4.SelectedIndex;
            iCounting_Direction4 = cmbBx_CountingDirectionX4.SelectedIndex;
            iResetSelection4 = cmbBx_ResetSel4.SelectedIndex;
            if (chkBx_Rate4.Checked == true)
                btRateCalculation4 = 1;
            else
                btRateCalculation4 = 0;
            uiRateSpanRegister4 = (uint)NUD_RateSpanReg4.Value;
            if (chkBx_actionOnPreset4.Checked == true)
                btActionOnPreset4 = 1;
            else
                btActionOnPreset4 = 0;
            iPreset_Value4 = cmbBx_PresetValueX4.SelectedIndex;
            uiKPreset_TxtValue4 = Convert.ToInt32(NUD_KPresetValue4.Value);
            if (rdbtn_forceOpCH4.Checked == true)
                btForceOutpt_Control4 = 1;
            else
                btForceOutpt_Control4 = 0;
            if (rbtn_turnOn_preset4.Checked == true)
                btTurnOn_PresetReach4 = 1;
            else
                btTurnOn_PresetReach4 = 0;
            if (rbtn_turnOff_preset4.Checked == true)
                btTurnOff_PresetReach4 = 1;
            else
                btTurnOff_PresetReach4 = 0;
            if (rdbtn_ExecuteLogicCH4.Checked == true)
                btExecuteInterruptLogic4 = 1;
            else
                btExecuteInterruptLogic4 = 0;
            iExecuteInterruptLogic4 = cmb_ExecuteLogicBlock4.SelectedIndex;
            DirtyFlag = true;
        }
        /// <summary>
        /// Channel X5 copy into the fields ending in 5.
        /// </summary>
        private void AddConfigureValueForTab5()
        {
            iHSC_EnableContrl5 = cmbBx_HSInputControl5.SelectedIndex;
            iHSC_ConfigratnMode5 = cmb_ConfigurationModeX5.SelectedIndex;
            iUpDown_Mode5 = cmbBx_Modes5.SelectedIndex;
            iEdge5 = cmbBx_EdgeSelectionX5.SelectedIndex;
            iCounting_Direction5 = cmbBx_CountingDirectionX5.SelectedIndex;
            iResetSelection5 = cmbBx_ResetSel5.SelectedIndex;
            if (chkBx_Rate5.Checked == true)
                btRateCalculation5 = 1;
            else
                btRateCalculation5 = 0;
            uiRateSpanRegister5 = (uint)NUD_RateSpanReg5.Value;
            if (chkBx_actionOnPreset5.Checked == true)
                btActionOnPreset5 = 1;
            else
                btActionOnPreset5 = 0;
            iPreset_Value5 = cmbBx_PresetValueX5.SelectedIndex;
            uiKPreset_TxtValue5 = Convert.ToInt32(NUD_KPresetValue5.Value);
            if (rdbtn_forceOpCH5.Checked == true)
                btForceOutpt_Control5 = 1;
            else
                btForceOutpt_Control5 = 0;
            if (rbtn_turnOn_preset5.Checked == true)
                btTurnOn_PresetReach5 = 1;
            else
                btTurnOn_PresetReach5 = 0;
            if (rbtn_turnOff_preset5.Checked == true)
                btTurnOff_PresetReach5 = 1;
            else
                btTurnOff_PresetReach5 = 0;
            if (rdbtn_ExecuteLogicCH5.Checked == true)
                btExecuteInterruptLogic5 = 1;
            else
                btExecuteInterruptLogic5 = 0;
            iExecuteInterruptLogic5 = cmb_ExecuteLogicBlock5.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel X6 copy. The mode and reset-selection combo boxes read here are the ones
        /// ValidationTab6 tests.
        /// </summary>
        private void AddConfigureValueForTab6()
        {
            iHSC_EnableContrl6 = cmbBx_HSInputControl6.SelectedIndex;
            iHSC_ConfigratnMode6 = cmb_ConfigurationModeX6.SelectedIndex;
            iUpDown_Mode6 = cmbBx_Modes6.SelectedIndex;
            iEdge6 = cmbBx_EdgeSelectionX6.SelectedIndex;
            iCounting_Direction6 = cmbBx_CountingDirectionX6.SelectedIndex;
            iResetSelection6 = cmbBx_ResetSel6.SelectedIndex;
            if (chkBx_Rate6.Checked == true)
                btRateCalculation6 = 1;
            else
                btRateCalculation6 = 0;
            uiRateSpanRegister6 = (uint)NUD_RateSpanReg6.Value;
            if (chkBx_actionOnPreset6.Checked == true)
                btActionOnPreset6 = 1;
            else
                btActionOnPreset6 = 0;
            iPreset_Value6 = cmbBx_PresetValueX6.SelectedIndex;
            uiKPreset_TxtValue6 = Convert.ToInt32(NUD_KPresetValue6.Value);
            if (rdbtn_forceOpCH6.Checked == true)
                btForceOutpt_Control6 = 1;
            else
                btForceOutpt_Control6 = 0;
            if (rbtn_turnOn_preset6.Checked == true)
                btTurnOn_PresetReach6 = 1;
            else
                btTurnOn_PresetReach6 = 0;
            if (rbtn_turnOff_preset6.Checked == true)
                btTurnOff_PresetReach6 = 1;
            else
                btTurnOff_PresetReach6 = 0;
            if (rdbtn_ExecuteLogicCH6.Checked == true)
                btExecuteInterruptLogic6 = 1;
            else
                btExecuteInterruptLogic6 = 0;
            iExecuteInterruptLogic6 = cmb_ExecuteLogicBlock6.SelectedIndex;
            DirtyFlag = true;
        }

        /// <summary>
        /// Channel X7 copy into the fields ending in 7; like the others it ends by setting
        /// DirtyFlag.
        /// </summary>
        private void AddConfigureValueForTab7()
        {
            iHSC_EnableContrl7 = cmbBx_HSInputControl7.SelectedIndex;
            iHSC_ConfigratnMode7 = cmb_ConfigurationModeX7.SelectedIndex;
            iUpDown_Mode7 = cmbBx_Modes7.SelectedIndex;
            iEdge7 = cmbBx_EdgeSelectionX7.SelectedIndex;
            iCounting_Direction7 = cmbBx_CountingDirectionX7.SelectedIndex;
            iResetSelection7 = cmbBx_ResetSel7.SelectedIndex;
            if (chkBx_Rate7.Checked == true)
                btRateCalculation7 = 1;
            else
                btRateCalculation7 = 0;
            uiRateSpanRegister7 = (uint)NUD_RateSpanReg7.Value;
            if (chkBx_actionOnPreset7.Checked == true)
                btActionOnPreset7 = 1;
            else
                btActionOnPreset7 = 0;
            iPreset_Value7 = cmbBx_PresetValueX7.SelectedIndex;
            uiKPreset_TxtValue7 = Convert.ToInt32(NUD_KPresetValue7.Value);
            if (rdbtn_forceOpCH7.Checked == true)
                btForceOutpt_Control7 = 1;
            else
                btForceOutpt_Control7 = 0;
            if (rbtn_turnOn_preset7.Checked == true)
                btTurnOn_PresetReach7 = 1;
            else
                btTurnOn_PresetReach7 = 0;
            if (rbtn_turnOff_preset7.Checked == true)
                btTurnOff_PresetReach7 = 1;
            else
                btTurnOff_PresetReach7 = 0;
            if (rdbtn_ExecuteLogicCH7.Checked == true)
                btExecuteInterruptLogic7 = 1;
            else
                btExecuteInterruptLogic7 = 0;
            iExecuteInterruptLogic7 = cmb_ExecuteLogicBlock7.SelectedIndex;
            DirtyFlag = true;
        }
        /// <summary>
        /// One handler serves every channel: it chooses the reset routine from the selected page
        /// index of TBC_ChannelNo, so the visible tab decides which channel is reset. An index
        /// outside 0 to 7, such as -1 when no page is selected, matches no case and nothing
        /// happens.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {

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
        /// Undoes channel X0's confirmation. It marks the form changed, clears btnConfigFlag0 and
        /// copies false into IOWiz_HSCFLBase.ConfirmFlagFLBase0 so the two flags agree, zeroes
        /// ComboBoxIndexXo, and re-enables tabs X1 and X4.
        /// </summary>
        private void btn_Reset_Click_Tab0()
        {
            DirtyFlag = true;
            btnConfigFlag0 = false;
            // The resets work in channel pairs that share one index field: X0 and X1 both zero
            // ComboBoxIndexXo, X2 and X3 ComboBoxIndexX2, X4 and X5 ComboBoxIndexX4, and X6 and X7
            // ComboBoxIndexX6.
            ComboBoxIndexXo = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase0 = btnConfigFlag0;

            tabPage_X1.Enabled = true;
            tabpage_X4.Enabled = true;
            // Reruns the tab-change handler directly with a null sender and null event args, so
            // that handler must not dereference either. It runs after the flag and tab updates so
            // that it sees the reset state.
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Resets channel X1 in the same order as channel X0 and re-enables only tabpage_X0.
        /// </summary>
        private void btn_Reset_Click_Tab1()
        {
            DirtyFlag = true;
            btnConfigFlag1 = false;
            ComboBoxIndexXo = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase1 = btnConfigFlag1;

            tabpage_X0.Enabled = true;

            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Re-enables exactly the two tabs ValidationTab2 can lock, X3 and X6. This also lifts an
        /// X6 lock set by ValidationTab7.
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
        /// Re-enables tabpage_X2, which both ValidationTab3 and ValidationTab6 can lock, so
        /// resetting X3 also clears a lock that X6 set on X2.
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
        /// Re-enables X5 and X0, the two tabs ValidationTab4 can lock.
        /// </summary>
        private void btn_Reset_Click_Tab4()
        {
            DirtyFlag = true;
            btnConfigFlag4 = false;
            ComboBoxIndexX4 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase4 = btnConfigFlag4;

            tabpage_X5.Enabled = true;
            tabpage_X0.Enabled = true;

            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Re-enables tabpage_X4, the only tab ValidationTab5 writes.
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
        /// Re-enables X7 and X2, the two tabs ValidationTab6 can lock; the confirm flag is cleared
        /// before the tab-change handler runs.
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
        /// Re-enables tabpage_X6, the only tab ValidationTab7 writes, then reruns the tab-change
        /// handler with null arguments like the other resets.
        /// </summary>
        private void btn_Reset_Click_Tab7()
        {
            DirtyFlag = true;
            btnConfigFlag7 = false;
            ComboBoxIndexX6 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase7 = btnConfigFlag7;
            tabpage_X6.Enabled = true;

            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
    }
}
