/*
 * Refreshes the high-speed counter controls of one channel whenever the selected tab of
 * TBC_ChannelNo changes, for channels 0 to 7. Each case either loads defaults into a channel that
 * is neither configured nor confirmed, or copies a confirmed channel's stored fields back into its
 * controls; when btnConfigFlagN is set it skips both steps. It then enables or disables that
 * channel's tab page from the stored reset choice, confirm flag and combo text of paired channels,
 * so channels 0/1, 0/4, 2/3, 2/6, 4/5 and 6/7 constrain each other. Every case ends with
 * HW_IntrptBlockList_Validation, and after the switch SetToolTip and EnableDisableTabpages run for
 * the new index.
 */
using ExpansionConfiguration;
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {

        /// <summary>
        /// Handles the tab change of TBC_ChannelNo. Each case writes only its own channel's
        /// controls, but reads the confirm flags, stored reset choices and combo text of its paired
        /// channels. The Secondform flag is shared by all channels and is cleared by whichever
        /// channel's default branch runs.
        /// </summary>
        private void TBC_ChannelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab index is the channel number. Channel 0's controls and stored fields carry no
            // suffix, and those of channels 1 to 7 end in the digit. There is no default case, so
            // an index outside 0 to 7, such as -1 when no tab is selected, skips the switch and
            // goes straight to the two calls after it.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                #region Channel 0

                // Channel 0 is an even channel. Its high-frequency option is offered, and its tab
                // depends on channels 4 and 1.
                case 0:

                    // Even channels re-enable the high-frequency button on every visit, before
                    // either branch runs, so it is usable whatever state a previous visit left.
                    rbtn_HighFreqMode.Enabled = true;

                    // Default branch: runs only when neither btnConfigFlag0 nor the confirm flag
                    // on IOWiz_HSCFLBase is set. If btnConfigFlag0 is set, neither this branch nor
                    // the restore branch below runs, and the controls keep their current values.
                    if (!btnConfigFlag0 && !IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                    {
                        // Assigning SelectedIndex or Checked raises the control's change event
                        // only when the value actually changes. So each default here may or may
                        // not run that control's own handler, depending on the previous value.
                        rbtn_LowFreqMode.Checked = true;
                        cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                        cmbBx_CountingDirectionX0.SelectedIndex = 0;
                        // While Secondform is true, the current configuration mode is kept instead
                        // of being reset to index 0. The flag is cleared further down in this
                        // branch, so it spares the mode for a single default pass only.
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset.Checked = false;
                        cmbBx_Modes.SelectedIndex = 0;
                        cmbBx_HSInputControl.SelectedIndex = 0;
                        lbl_Mxxx.Visible = false;
                        lbl_HSC_Physical_Reset.Visible = false;
                        cmbBx_ResetSel.SelectedIndex = 0;


                        // The rate-span box is disabled here and also set to zero further down, so
                        // it starts inactive with a zero value.
                        NUD_RateSpanReg.Enabled = false;
                        chkBx_Rate.Checked = false;
                        rdbtn_forceOpCH0.Checked = false;
                        rdbtn_ExecuteLogicCH0.Checked = false;
                        // Setting Checked to false raises no CheckedChanged event when the box was
                        // already unchecked. The handler is therefore called directly, so its
                        // dependent controls always match the unchecked state. It is passed a null
                        // sender and null arguments, so it must not rely on either.
                        chkBx_actionOnPreset_CheckedChanged(null, null);

                        lbl_rateReg.Enabled = false;
                        lbl_pulsesPerScanReg.Enabled = false;

                        // Secondform is one field for all channels. The first default pass on any
                        // channel after it was set clears it, so later channels reset their mode
                        // again.
                        Secondform = false;

                        // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                        // Minimum..Maximum, so zero must lie within each box's range.
                        NUD_RateSpanReg.Value = 0;
                        // These values are written after the handler call above, so they end at
                        // zero even if that handler changed them.
                        NUD_KPresetValue.Value = 0;

                        // The preset value box starts disabled at zero, together with the
                        // unchecked action-on-preset box.
                        NUD_KPresetValue.Enabled = false;
                        cmbBx_PresetValueX0.SelectedIndex = 0;
                        cmb_ExecuteLogicBlock.SelectedIndex = 0;
                        // Called after every control holds its default, so it sees index 0 in the
                        // combos, unchecked boxes and zero in the value boxes.
                        AddConfigureValueForTab0();
                    }
                    else if (!btnConfigFlag0 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                    {


                        // Restore branch: reached only when channel 0 is confirmed and
                        // btnConfigFlag0 is clear. A btFreqMode of 1 checks high frequency. Any
                        // other value checks low frequency, so 0 and 2 both give low.
                        if (btFreqMode == 1)
                        {
                            // Both buttons are set explicitly, so the result does not depend on
                            // the two buttons unchecking each other.
                            rbtn_HighFreqMode.Checked = true;
                            rbtn_LowFreqMode.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode.Checked = false;
                            rbtn_LowFreqMode.Checked = true;
                        }


                        // Each stored index goes straight into SelectedIndex. A ComboBox throws
                        // ArgumentOutOfRangeException for an index below -1, or one equal to or
                        // above its item count. The stored fields must therefore fit the items
                        // loaded at this moment.
                        cmbBx_HSInputControl.SelectedIndex = iHSC_EnableContrl;
                        if (iHSC_ConfigratnMode <= cmb_ConfigurationModeX0.Items.Count)
                            cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
                        else
                            cmbBx_HSInputControl.SelectedIndex = 0;

                        // Each assignment can fire that combo's SelectedIndexChanged handler
                        // before the next line runs, so the later combos are restored after the
                        // earlier ones' handlers have finished.
                        cmbBx_Modes.SelectedIndex = iUpDown_Mode;
                        cmbBx_EdgeSelectionX0.SelectedIndex = iEdge;
                        cmbBx_CountingDirectionX0.SelectedIndex = iCounting_Direction;
                        // iResetSelection, without a suffix, holds channel 0's reset choice. Cases
                        // 1 and 4 read it to decide whether their own tabs stay enabled.
                        cmbBx_ResetSel.SelectedIndex = iResetSelection;

                        // Convert.ToBoolean gives true for any nonzero number. A stored 2
                        // therefore checks this box, unlike the flag tests below, which require
                        // exactly 1.
                        chkBx_Rate.Checked = Convert.ToBoolean(btRateCalculation);
                        // The stored span must lie within the box's Minimum and Maximum, or the
                        // assignment throws.
                        NUD_RateSpanReg.Value = uiRateSpanRegister;

                        // The action-on-preset box is restored before the preset combo and its
                        // constant. If its value changes, its CheckedChanged handler runs before
                        // those two are written, so the stored preset values are what remain.
                        chkBx_actionOnPreset.Checked = Convert.ToBoolean(btActionOnPreset);

                        // The preset choice is written before the constant value, so a handler
                        // fired by the selection change cannot overwrite the restored constant.
                        cmbBx_PresetValueX0.SelectedIndex = iPreset_Value;
                        NUD_KPresetValue.Value = uiKPreset_TxtValue;


                        // Each flag field is compared with 1 exactly. A value of 1 checks the
                        // button, and 0 or any other value, such as 2, unchecks it.
                        if (btForceOutpt_Control == 1)
                            rdbtn_forceOpCH0.Checked = true;
                        else
                            rdbtn_forceOpCH0.Checked = false;

                        // Turn-on and turn-off are restored from separate fields, turn-on first.
                        // For example, btTurnOn_PresetReach 1 with btTurnOff_PresetReach 0 checks
                        // turn-on and unchecks turn-off.
                        if (btTurnOn_PresetReach == 1)
                            rbtn_turnOn_preset.Checked = true;
                        else
                            rbtn_turnOn_preset.Checked = false;

                        if (btTurnOff_PresetReach == 1)
                            rbtn_turnOff_preset.Checked = true;
                        else
                            rbtn_turnOff_preset.Checked = false;

                        // The interrupt-logic button and its block combo are restored as a pair:
                        // the button from its flag, and the block from the stored index below.
                        if (btExecuteInterruptLogic == 1)
                            rdbtn_ExecuteLogicCH0.Checked = true;
                        else
                            rdbtn_ExecuteLogicCH0.Checked = false;

                        // The stored block index is checked against HW_IntrptBlockList.Count, not
                        // against the combo's own item count. With four blocks in the list, a
                        // stored 6 falls back to index 0, while 4 or less is applied as it is.
                        if (iExecuteInterruptLogic <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock.SelectedIndex = iExecuteInterruptLogic;
                        else
                            cmb_ExecuteLogicBlock.SelectedIndex = 0;


                    }

                    // Tab X0 is disabled when a paired channel claims it. That is channel 4
                    // confirmed in two-input or quadrature mode with iResetSelection4 at 2, or
                    // channel 1 confirmed in single phase input with iResetSelection1 at 2, or
                    // either with no mode chosen and reset selection 2. The tests run in order and
                    // the first match wins; otherwise the tab is enabled. For example, channel 4
                    // in Quadrature with iResetSelection4 at 2 disables X0, but with 1 the chain
                    // moves on to channel 1.
                    if ((IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")) && iResetSelection4 == 2)
                    {
                        this.tabpage_X0.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase1 && iResetSelection1 == 2 && cmb_ConfigurationModeX1.Text == "Single Phase Input")
                        this.tabpage_X0.Enabled = false;
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && cmb_ConfigurationModeX4.Text == "- - Select - -" && iResetSelection4 == 2)
                    {
                        this.tabpage_X0.Enabled = false;
                    }

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase1 && cmb_ConfigurationModeX1.Text == "- - Select - -" && iResetSelection1 == 2)
                        this.tabpage_X0.Enabled = false;
                    else
                        this.tabpage_X0.Enabled = true;



                    // Whenever channel 0 is confirmed, the frequency buttons are set again from
                    // btFreqMode after the tab rules. This also happens when btnConfigFlag0 kept
                    // both branches above from running, so the buttons always match the stored
                    // mode when the case ends.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                    {


                        if (btFreqMode == 1)
                        {
                            rbtn_HighFreqMode.Checked = true;
                            rbtn_LowFreqMode.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode.Checked = false;
                            rbtn_LowFreqMode.Checked = true;
                        }
                    }

                    // Runs last in every case, after the controls are filled and the tab's Enabled
                    // state is chosen, with the same index the switch used.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;

                #endregion

                #region Channel 1

                // Channel 1 is an odd channel. High frequency is unavailable and low frequency is
                // forced on entry, its tab is governed only by channel 0, and its stored
                // configuration mode is applied without comparing it to the item count.
                case 1:


                    // Low frequency is checked before either branch runs. The restore branch can
                    // still check the disabled high-frequency button when btFreqMode1 is 1,
                    // because only its Checked state is changed there.
                    rbtn_HighFreqMode1.Enabled = false; rbtn_LowFreqMode1.Checked = true;

                    if (!btnConfigFlag1 && !IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                    {
                        // Unlike channel 0's defaults, channel 1 checks its turn-on-preset button
                        // by default.
                        rbtn_turnOn_preset1.Checked = true;
                        cmbBx_EdgeSelectionX1.SelectedIndex = 0;
                        cmbBx_CountingDirectionX1.SelectedIndex = 0;
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX1.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset1.Checked = false;
                        cmbBx_Modes1.SelectedIndex = 0;
                        cmbBx_HSInputControl1.SelectedIndex = 0;

                        cmbBx_PresetValueX1.SelectedIndex = 0;

                        // The rate-span label, value box and ms unit all start disabled, together
                        // with the rate check box, which starts unchecked.
                        lbl_RateSpan1.Enabled = false;
                        NUD_RateSpanReg1.Enabled = false;
                        lbl_ms1.Enabled = false;


                        chkBx_Rate1.Checked = false;
                        rdbtn_forceOpCH1.Checked = false;
                        rdbtn_ExecuteLogicCH1.Checked = false;
                        // Called directly for the same reason as on channel 0: a Checked value
                        // that does not change raises no event, and null arguments are passed.
                        chkBx_actionOnPreset1_CheckedChanged(null, null);


                        cmb_ExecuteLogicBlock1.SelectedIndex = 0;

                        lbl_rateReg1.Enabled = false;
                        lbl_pulsesPerScanReg1.Enabled = false;

                        // Clearing the shared flag here means a later default pass on any other
                        // channel resets its configuration mode.
                        Secondform = false;
                        lbl_Mxxx1.Visible = false;
                        lbl_HSC_Physical_Reset1.Visible = false;
                        cmbBx_ResetSel1.SelectedIndex = 0;

                        // Both value boxes are zeroed after the handler call, so the handler
                        // cannot leave other values in them.
                        NUD_RateSpanReg1.Value = 0;

                        NUD_KPresetValue1.Value = 0;

                        NUD_RateSpanReg1.Enabled = false;

                        NUD_KPresetValue1.Enabled = false;

                        cmbBx_PresetValueX1.SelectedIndex = 0;

                        cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                        // Runs after all of channel 1's defaults are in place.
                        AddConfigureValueForTab1();

                    }
                    else if (!btnConfigFlag1 && IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                    {


                        // Restore path for a confirmed channel 1 whose btnConfigFlag1 is clear. A
                        // btFreqMode1 of 1 checks the high-frequency button; any other value
                        // checks low frequency.
                        if (btFreqMode1 == 1)
                        {
                            rbtn_HighFreqMode1.Checked = true;
                            rbtn_LowFreqMode1.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode1.Checked = false;
                            rbtn_LowFreqMode1.Checked = true;
                        }


                        cmbBx_HSInputControl1.SelectedIndex = iHSC_EnableContrl1;
                        // Here the stored mode is assigned without a bounds test. An index at or
                        // above the combo's item count throws ArgumentOutOfRangeException, so
                        // iHSC_ConfigratnMode1 must fit the loaded items.
                        cmb_ConfigurationModeX1.SelectedIndex = iHSC_ConfigratnMode1;
                        cmbBx_Modes1.SelectedIndex = iUpDown_Mode1;
                        cmbBx_EdgeSelectionX1.SelectedIndex = iEdge1;
                        cmbBx_CountingDirectionX1.SelectedIndex = iCounting_Direction1;
                        cmbBx_ResetSel1.SelectedIndex = iResetSelection1;

                        // Any nonzero stored byte checks the rate box. For example, 1 checks it
                        // and 0 leaves it unchecked.
                        chkBx_Rate1.Checked = Convert.ToBoolean(btRateCalculation1);
                        NUD_RateSpanReg1.Value = uiRateSpanRegister1;

                        chkBx_actionOnPreset1.Checked = Convert.ToBoolean(btActionOnPreset1);

                        cmbBx_PresetValueX1.SelectedIndex = iPreset_Value1;
                        NUD_KPresetValue1.Value = uiKPreset_TxtValue1;


                        // As on channel 0, only a stored value of exactly 1 checks the button.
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

                        // The stored value falls back to block 0 when it exceeds the interrupt
                        // block list's count. For example, 5 with three blocks gives index 0.
                        if (iExecuteInterruptLogic1 <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock1.SelectedIndex = iExecuteInterruptLogic1;
                        else
                            cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                    }

                    // Tab X1 depends only on channel 0. When channel 0 is confirmed, two-input or
                    // quadrature mode disables X1 whatever the reset choice, while single phase
                    // input or no selection disables it only when iResetSelection is 2. These Text
                    // tests rely on the exact item strings of cmb_ConfigurationModeX0.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature"))
                    {
                        this.tabPage_X1.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && cmb_ConfigurationModeX0.Text == "Single Phase Input" && iResetSelection == 2)
                        this.tabPage_X1.Enabled = false;

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && cmb_ConfigurationModeX0.Text == "- - Select - -" && iResetSelection == 2)
                        this.tabPage_X1.Enabled = false;
                    else
                        this.tabPage_X1.Enabled = true;




                    // Runs after the chain and overrides it. When channel 0's stored frequency
                    // mode btFreqMode is 1, X1 is disabled even if the chain just enabled it. The
                    // test reads the stored field, not the radio button, and does not look at
                    // channel 0's confirm flag.
                    if (btFreqMode == 1)
                        this.tabPage_X1.Enabled = false;

                    // Validation runs after the tab's Enabled state is final for this case.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;

                #endregion


                #region Channel 2

                // Channel 2 mirrors channel 0 with suffix 2. Its tab is governed by channels 6 and
                // 3, in the same way that X0 is governed by channels 4 and 1.
                case 2:


                    // The high-frequency button is re-enabled on every visit, as on the other even
                    // channels.
                    rbtn_HighFreqMode2.Enabled = true;

                    // Besides the defaults that channel 0 uses, this branch also disables the rate
                    // and action-on-preset check boxes and the ms label.
                    if (!btnConfigFlag2 && !IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                    {
                        rbtn_LowFreqMode2.Checked = true;
                        cmbBx_EdgeSelectionX2.SelectedIndex = 0;
                        cmbBx_CountingDirectionX2.SelectedIndex = 0;
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset2.Checked = false;
                        cmbBx_Modes2.SelectedIndex = 0;
                        cmbBx_HSInputControl2.SelectedIndex = 0;
                        lbl_Mxxx2.Visible = false;
                        lbl_HSC_Physical_Reset2.Visible = false;
                        cmbBx_ResetSel2.SelectedIndex = 0;

                        NUD_KPresetValue2.Enabled = false;
                        chkBx_Rate2.Enabled = false;
                        // Disabling the action-on-preset box before the direct handler call means
                        // the handler runs with the box already inactive and unchecked.
                        chkBx_actionOnPreset2.Enabled = false;
                        lbl_ms2.Enabled = false;
                        NUD_RateSpanReg2.Enabled = false;
                        chkBx_Rate2.Checked = false;
                        rdbtn_forceOpCH2.Checked = false;
                        rdbtn_ExecuteLogicCH2.Checked = false;
                        // Called directly because setting Checked to false raises no event if the
                        // box was already unchecked. Null sender and arguments are passed.
                        chkBx_actionOnPreset2_CheckedChanged(null, null);

                        lbl_rateReg2.Enabled = false;
                        lbl_pulsesPerScanReg2.Enabled = false;

                        // The shared Secondform flag is cleared only after the mode combo has been
                        // handled above.
                        Secondform = false;

                        NUD_RateSpanReg2.Value = 0;
                        NUD_KPresetValue2.Value = 0;

                        NUD_KPresetValue2.Enabled = false;
                        cmbBx_PresetValueX2.SelectedIndex = 0;
                        cmb_ExecuteLogicBlock2.SelectedIndex = 0;
                        // Runs once channel 2's controls all hold their defaults.
                        AddConfigureValueForTab2();
                    }
                    else if (!btnConfigFlag2 && IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                    {


                        // Restore path: a btFreqMode2 of 1 checks high frequency, and any other
                        // value checks low frequency.
                        if (btFreqMode2 == 1)
                        {
                            rbtn_HighFreqMode2.Checked = true;
                            rbtn_LowFreqMode2.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode2.Checked = false;
                            rbtn_LowFreqMode2.Checked = true;
                        }

                        // Stored indexes must fit the current items of each combo, since
                        // SelectedIndex throws for an index out of range.
                        cmbBx_HSInputControl2.SelectedIndex = iHSC_EnableContrl2;
                        if (iHSC_ConfigratnMode2 <= cmb_ConfigurationModeX2.Items.Count)
                            cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;
                        else
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                        cmbBx_Modes2.SelectedIndex = iUpDown_Mode2;
                        cmbBx_EdgeSelectionX2.SelectedIndex = iEdge2;
                        cmbBx_CountingDirectionX2.SelectedIndex = iCounting_Direction2;
                        cmbBx_ResetSel2.SelectedIndex = iResetSelection2;

                        chkBx_Rate2.Checked = Convert.ToBoolean(btRateCalculation2);
                        NUD_RateSpanReg2.Value = uiRateSpanRegister2;

                        // Restored before the preset combo and value, so any handler it fires runs
                        // before those two are written.
                        chkBx_actionOnPreset2.Checked = Convert.ToBoolean(btActionOnPreset2);

                        cmbBx_PresetValueX2.SelectedIndex = iPreset_Value2;
                        NUD_KPresetValue2.Value = uiKPreset_TxtValue2;


                        // Only an exact 1 checks each button. A 0 or any other value unchecks it.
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

                        // The stored block falls back to index 0 when it exceeds the interrupt
                        // block list's count. For example, 7 with four blocks gives 0.
                        if (iExecuteInterruptLogic2 <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock2.SelectedIndex = iExecuteInterruptLogic2;
                        else
                            cmb_ExecuteLogicBlock2.SelectedIndex = 0;


                    }

                    // Same pattern as X0. Channel 6 in two-input or quadrature mode disables X2
                    // only with iResetSelection6 at 2, and channel 3 in single phase input only
                    // with iResetSelection3 at 2; then the no-selection case is tried for each.
                    // For example, channel 3 confirmed in Single Phase Input with iResetSelection3
                    // at 0 leaves X2 enabled unless channel 6 matches a later test.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && iResetSelection6 == 2)
                    {
                        this.tabpage_X2.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase3 && iResetSelection3 == 2 && cmb_ConfigurationModeX3.Text == "Single Phase Input")
                        this.tabpage_X2.Enabled = false;
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && cmb_ConfigurationModeX6.Text == "- - Select - -" && iResetSelection6 == 2)
                    {
                        this.tabpage_X2.Enabled = false;
                    }

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase3 && cmb_ConfigurationModeX3.Text == "- - Select - -" && iResetSelection3 == 2)
                        this.tabpage_X2.Enabled = false;

                    else
                        this.tabpage_X2.Enabled = true;



                    // Re-applies the stored frequency mode whenever channel 2 is confirmed,
                    // including when btnConfigFlag2 skipped both branches.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                    {


                        if (btFreqMode2 == 1)
                        {
                            rbtn_HighFreqMode2.Checked = true;
                            rbtn_LowFreqMode2.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode2.Checked = false;
                            rbtn_LowFreqMode2.Checked = true;
                        }
                    }

                    // Runs after the frequency buttons are final for channel 2.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;

                #endregion

                #region Channel 3

                // Channel 3 mirrors channel 1, against channel 2 instead of channel 0.
                case 3:


                    // The odd channel's high-frequency option is disabled and low frequency
                    // checked before either branch runs.
                    rbtn_HighFreqMode3.Enabled = false; rbtn_LowFreqMode3.Checked = true;

                    if (!btnConfigFlag3 && !IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                    {
                        // Channel 3's defaults check turn-on-preset and disable more controls than
                        // channel 1: the rate box, action-on-preset, and later the preset combo.
                        rbtn_turnOn_preset3.Checked = true;
                        cmbBx_EdgeSelectionX3.SelectedIndex = 0;
                        cmbBx_CountingDirectionX3.SelectedIndex = 0;
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX3.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset3.Checked = false;
                        cmbBx_Modes3.SelectedIndex = 0;
                        cmbBx_HSInputControl3.SelectedIndex = 0;
                        cmbBx_ResetSel3.SelectedIndex = 0;

                        cmbBx_PresetValueX3.SelectedIndex = 0;

                        lbl_RateSpan3.Enabled = false;
                        lbl_Mxxx3.Visible = false;
                        lbl_HSC_Physical_Reset3.Visible = false;
                        cmbBx_ResetSel3.SelectedIndex = 0;

                        chkBx_Rate3.Enabled = false;
                        chkBx_actionOnPreset3.Enabled = false;
                        NUD_RateSpanReg3.Enabled = false;
                        NUD_KPresetValue3.Enabled = false;
                        lbl_ms3.Enabled = false;
                        chkBx_Rate3.Checked = false;
                        rdbtn_forceOpCH3.Checked = false;
                        rdbtn_ExecuteLogicCH3.Checked = false;
                        // Called directly so the dependent controls match the unchecked box even
                        // when its Checked value did not change.
                        chkBx_actionOnPreset3_CheckedChanged(null, null);

                        cmb_ExecuteLogicBlock3.SelectedIndex = 0;

                        lbl_rateReg3.Enabled = false;
                        lbl_pulsesPerScanReg3.Enabled = false;

                        Secondform = false;

                        NUD_RateSpanReg3.Value = 0;
                        NUD_KPresetValue3.Value = 0;

                        NUD_KPresetValue3.Enabled = false;

                        cmb_ExecuteLogicBlock3.SelectedIndex = 0;

                        // The preset combo is disabled only after it has been given index 0.
                        // Channels 4 to 7 also disable theirs, unlike channels 0 to 2.
                        cmbBx_PresetValueX3.Enabled = false;

                        // Called after all defaults, including the disabled preset combo.
                        AddConfigureValueForTab3();
                    }
                    else if (!btnConfigFlag3 && IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                    {


                        // Restore path: btFreqMode3 set to 1 checks the disabled high-frequency
                        // button; any other value checks low frequency.
                        if (btFreqMode3 == 1)
                        {
                            rbtn_HighFreqMode3.Checked = true;
                            rbtn_LowFreqMode3.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode3.Checked = false;
                            rbtn_LowFreqMode3.Checked = true;
                        }


                        cmbBx_HSInputControl3.SelectedIndex = iHSC_EnableContrl3;
                        // Assigned without a bounds test, so iHSC_ConfigratnMode3 must be below
                        // the combo's item count.
                        cmb_ConfigurationModeX3.SelectedIndex = iHSC_ConfigratnMode3;
                        cmbBx_Modes3.SelectedIndex = iUpDown_Mode3;
                        cmbBx_EdgeSelectionX3.SelectedIndex = iEdge3;
                        cmbBx_CountingDirectionX3.SelectedIndex = iCounting_Direction3;
                        cmbBx_ResetSel3.SelectedIndex = iResetSelection3;

                        // Any nonzero value checks the rate box.
                        chkBx_Rate3.Checked = Convert.ToBoolean(btRateCalculation3);
                        NUD_RateSpanReg3.Value = uiRateSpanRegister3;

                        chkBx_actionOnPreset3.Checked = Convert.ToBoolean(btActionOnPreset3);

                        cmbBx_PresetValueX3.SelectedIndex = iPreset_Value3;
                        NUD_KPresetValue3.Value = uiKPreset_TxtValue3;


                        // Only an exact 1 checks each of these buttons.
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

                        // The stored value falls back to block 0 when it exceeds the interrupt
                        // block list's count.
                        if (iExecuteInterruptLogic3 <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock3.SelectedIndex = iExecuteInterruptLogic3;
                        else
                            cmb_ExecuteLogicBlock3.SelectedIndex = 0;
                    }

                    // Tab X3 follows channel 2 exactly as X1 follows channel 0. When channel 2 is
                    // confirmed, two-input or quadrature mode disables X3 outright, while single
                    // phase input or no selection does so only when iResetSelection2 is 2.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature"))
                    {
                        this.tabpage_X3.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && cmb_ConfigurationModeX2.Text == "Single Phase Input" && iResetSelection2 == 2)
                        this.tabpage_X3.Enabled = false;

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && cmb_ConfigurationModeX2.Text == "- - Select - -" && iResetSelection2 == 2)
                    {
                        this.tabpage_X3.Enabled = false;
                    }

                    else
                        this.tabpage_X3.Enabled = true;


                    // Overrides the chain: channel 2's stored frequency mode of 1 disables X3,
                    // whatever the chain decided.
                    if (btFreqMode2 == 1)
                        this.tabpage_X3.Enabled = false;

                    // Called once the tab's final Enabled state is known.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;

                #endregion

                #region Channel 4

                // Channel 4 is even like channels 0 and 2. It adds a call to
                // QuadratureHighFrevalidation and a product check on the frequency restore, and
                // its tab depends on channels 0 and 5.
                case 4:


                    // Re-enabled on every visit, before the later product and mode checks decide
                    // which frequency button is checked.
                    rbtn_HighFreqMode4.Enabled = true;

                    // Defaults set low frequency, check turn-on-preset, and also disable the mode
                    // combo cmbBx_Modes4, along with the preset and rate controls.
                    if (!btnConfigFlag4 && !IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                    {
                        rbtn_LowFreqMode4.Checked = true;
                        rbtn_turnOn_preset4.Checked = true;
                        cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                        cmbBx_CountingDirectionX4.SelectedIndex = 0;
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset4.Checked = false;
                        cmbBx_Modes4.SelectedIndex = 0;
                        cmbBx_HSInputControl4.SelectedIndex = 0;
                        cmbBx_ResetSel4.SelectedIndex = 0;

                        cmbBx_PresetValueX4.SelectedIndex = 0;

                        lbl_RateSpan4.Enabled = false;
                        lbl_Mxxx4.Visible = false;
                        lbl_HSC_Physical_Reset4.Visible = false;
                        cmbBx_ResetSel4.SelectedIndex = 0;


                        chkBx_Rate4.Enabled = false;
                        chkBx_actionOnPreset4.Enabled = false;
                        lbl_rateReg4.Enabled = false;
                        lbl_pulsesPerScanReg4.Enabled = false;

                        cmbBx_PresetValueX4.Enabled = false;
                        // cmbBx_Modes4 is disabled in channel 4's defaults, as are the mode combos
                        // of channels 5 to 7. Channels 0 to 3 leave theirs enabled.
                        cmbBx_Modes4.Enabled = false;
                        NUD_RateSpanReg4.Enabled = false;
                        lbl_ms4.Enabled = false;
                        chkBx_Rate4.Checked = false;
                        rdbtn_forceOpCH4.Checked = false;
                        rdbtn_ExecuteLogicCH4.Checked = false;
                        // Called directly so that an action-on-preset box which is already
                        // unchecked still updates its dependent controls.
                        chkBx_actionOnPreset4_CheckedChanged(null, null);


                        cmb_ExecuteLogicBlock4.SelectedIndex = 0;

                        lbl_rateReg4.Enabled = false;
                        lbl_pulsesPerScanReg4.Enabled = false;

                        Secondform = false;

                        NUD_RateSpanReg4.Value = 0;
                        NUD_KPresetValue4.Value = 0;

                        NUD_KPresetValue4.Enabled = false;

                        cmbBx_PresetValueX4.SelectedIndex = 0;

                        cmb_ExecuteLogicBlock4.SelectedIndex = 0;


                        // Runs after all of channel 4's defaults are written.
                        AddConfigureValueForTab4();
                    }
                    else if (!btnConfigFlag4 && IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                    {


                        // Restore path: btFreqMode4 set to 1 checks high frequency, and any other
                        // value checks low. The product check further down may set the buttons
                        // again.
                        if (btFreqMode4 == 1)
                        {
                            rbtn_HighFreqMode4.Checked = true;
                            rbtn_LowFreqMode4.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode4.Checked = false;
                            rbtn_LowFreqMode4.Checked = true;
                        }


                        cmbBx_HSInputControl4.SelectedIndex = iHSC_EnableContrl4;
                        if (iHSC_ConfigratnMode4 <= cmb_ConfigurationModeX4.Items.Count)
                            cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                        else
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                        // The mode combo receives its stored index even though the default branch
                        // disables it. Only the selection is restored here, not its Enabled state.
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

                        // The stored value falls back to block 0 when it exceeds the interrupt
                        // block list's count.
                        if (iExecuteInterruptLogic4 <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock4.SelectedIndex = iExecuteInterruptLogic4;
                        else
                            cmb_ExecuteLogicBlock4.SelectedIndex = 0;
                    }

                    // X4 is disabled by channel 0 in two-input or quadrature mode with reset
                    // selection 2, by channel 5 in single phase input with reset selection 2, or
                    // by either with no mode chosen and reset selection 2. Channel 0's reset
                    // choice is the unsuffixed iResetSelection.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature") && iResetSelection == 2)
                    {
                        this.tabpage_X4.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && iResetSelection5 == 2 && cmb_ConfigurationModeX5.Text == "Single Phase Input")
                        this.tabpage_X4.Enabled = false;

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && cmb_ConfigurationModeX0.Text == "- - Select - -" && iResetSelection == 2)
                    {
                        this.tabpage_X4.Enabled = false;
                    }

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && cmb_ConfigurationModeX5.Text == "- - Select - -" && iResetSelection5 == 2)
                        this.tabpage_X4.Enabled = false;

                    else
                        this.tabpage_X4.Enabled = true;

                    // Runs after the tab's Enabled state is set and before the frequency restore.
                    // For product IDs outside the listed set, the restore below therefore decides
                    // the final Checked state of both frequency buttons.
                    QuadratureHighFrevalidation();

                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                    {
                        // For a confirmed channel 4 with a product ID outside the six listed, the
                        // stored mode is applied again. For a listed ID such as 995 this block is
                        // skipped, and the buttons keep whatever the earlier steps left.
                        if (ProductID != 996 && ProductID != 995 && ProductID != 994
                                && ProductID != 993 && ProductID != 997 && ProductID != 998)
                        {
                            // High frequency is shown only when btFreqMode4 is 1 and the stored
                            // configuration mode index is not 3. So btFreqMode4 of 1 with mode 3
                            // gives low frequency, and btFreqMode4 of 0 gives low frequency for
                            // any mode.
                            if (btFreqMode4 == 1 && iHSC_ConfigratnMode4 != 3)
                            {
                                rbtn_HighFreqMode4.Checked = true;
                                rbtn_LowFreqMode4.Checked = false;
                            }
                            else
                            {
                                rbtn_HighFreqMode4.Checked = false;
                                rbtn_LowFreqMode4.Checked = true;
                            }
                        }
                    }
                    // Validation comes after both the frequency check and the quadrature check.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;

                #endregion

                #region Channel 5

                // Channel 5 mirrors channel 1, against channel 4 instead of channel 0.
                case 5:


                    // As on every odd channel, high frequency is disabled and low frequency
                    // checked on entry.
                    rbtn_HighFreqMode5.Enabled = false; rbtn_LowFreqMode5.Checked = true;

                    if (!btnConfigFlag5 && !IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                    {
                        // Channel 5's defaults check turn-on-preset.
                        rbtn_turnOn_preset5.Checked = true;
                        cmbBx_EdgeSelectionX5.SelectedIndex = 0;
                        cmbBx_CountingDirectionX5.SelectedIndex = 0;
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX5.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset5.Checked = false;
                        cmbBx_Modes5.SelectedIndex = 0;
                        cmbBx_HSInputControl5.SelectedIndex = 0;
                        cmbBx_ResetSel5.SelectedIndex = 0;

                        cmbBx_PresetValueX5.SelectedIndex = 0;

                        lbl_Mxxx5.Visible = false;
                        lbl_HSC_Physical_Reset5.Visible = false;
                        cmbBx_ResetSel5.SelectedIndex = 0;

                        chkBx_Rate5.Enabled = false;
                        chkBx_actionOnPreset5.Enabled = false;
                        cmbBx_PresetValueX5.Enabled = false;
                        cmbBx_Modes5.Enabled = false;
                        // Channel 5's defaults also disable grpBx_select5, as channels 6 and 7 do
                        // with their own group boxes.
                        grpBx_select5.Enabled = false;

                        lbl_RateSpan5.Enabled = false;
                        NUD_RateSpanReg5.Enabled = false;
                        lbl_ms5.Enabled = false;
                        chkBx_Rate5.Checked = false;
                        rdbtn_forceOpCH5.Checked = false;
                        rdbtn_ExecuteLogicCH5.Checked = false;
                        // Called directly with null arguments, so an unchanged Checked value still
                        // updates the dependent controls.
                        chkBx_actionOnPreset5_CheckedChanged(null, null);

                        cmb_ExecuteLogicBlock5.SelectedIndex = 0;

                        lbl_rateReg5.Enabled = false;
                        lbl_pulsesPerScanReg5.Enabled = false;

                        Secondform = false;

                        NUD_RateSpanReg5.Value = 0;
                        NUD_KPresetValue5.Value = 0;

                        NUD_KPresetValue5.Enabled = false;

                        cmbBx_PresetValueX5.SelectedIndex = 0;

                        cmb_ExecuteLogicBlock5.SelectedIndex = 0;
                        // Called after the defaults, with the group box and preset controls
                        // already disabled.
                        AddConfigureValueForTab5();
                    }
                    else if (!btnConfigFlag5 && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                    {


                        // Restore path: btFreqMode5 set to 1 checks high frequency on the disabled
                        // button; any other value checks low.
                        if (btFreqMode5 == 1)
                        {
                            rbtn_HighFreqMode5.Checked = true;
                            rbtn_LowFreqMode5.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode5.Checked = false;
                            rbtn_LowFreqMode5.Checked = true;
                        }


                        cmbBx_HSInputControl5.SelectedIndex = iHSC_EnableContrl5;
                        // Assigned without a bounds test, so the stored mode must fit the combo's
                        // items.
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

                        // The stored value falls back to block 0 when it exceeds the interrupt
                        // block list's count.
                        if (iExecuteInterruptLogic5 <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock5.SelectedIndex = iExecuteInterruptLogic5;
                        else
                            cmb_ExecuteLogicBlock5.SelectedIndex = 0;
                    }

                    // X5 is disabled whenever a confirmed channel 4 is in two-input or quadrature
                    // mode, or in single phase input or no selection with iResetSelection4 at 2.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature"))
                    {
                        this.tabpage_X5.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && cmb_ConfigurationModeX4.Text == "Single Phase Input" && iResetSelection4 == 2)
                        this.tabpage_X5.Enabled = false;

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && cmb_ConfigurationModeX4.Text == "- - Select - -" && iResetSelection4 == 2)
                    {
                        this.tabpage_X5.Enabled = false;
                    }

                    else
                        this.tabpage_X5.Enabled = true;

                    // Overrides the chain when channel 4's stored frequency mode is 1, even if
                    // channel 4 is not confirmed.
                    if (btFreqMode4 == 1)
                        this.tabpage_X5.Enabled = false;

                    // Runs after X5's Enabled state is final.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;

                #endregion

                #region Channel 6

                // Channel 6 is an even channel like channel 4. It calls
                // QuadratureHighFrevalidation, the product ID decides whether the force-control
                // label is shown, and its tab depends on channels 2 and 7.
                case 6:


                    // Re-enabled on every visit, as on the other even channels.
                    rbtn_HighFreqMode6.Enabled = true;

                    // Defaults for channel 6 disable the rate, preset, mode and group-box
                    // controls, as well as the force and logic buttons.
                    if (!btnConfigFlag6 && !IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                    {
                        rbtn_LowFreqMode6.Checked = true;
                        cmbBx_EdgeSelectionX6.SelectedIndex = 0;
                        cmbBx_CountingDirectionX6.SelectedIndex = 0;
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset6.Checked = false;
                        lbl_RateSpan6.Enabled = false;
                        cmbBx_Modes6.SelectedIndex = 0;
                        cmbBx_HSInputControl6.SelectedIndex = 0;
                        cmbBx_ResetSel6.SelectedIndex = 0;

                        cmbBx_PresetValueX6.SelectedIndex = 0;

                        lbl_Mxxx6.Visible = false;
                        lbl_HSC_Physical_Reset6.Visible = false;
                        cmbBx_ResetSel6.SelectedIndex = 0;

                        chkBx_Rate6.Enabled = false;
                        chkBx_actionOnPreset6.Enabled = false;
                        lbl_rateReg6.Enabled = false;
                        lbl_pulsesPerScanReg6.Enabled = false;

                        cmbBx_PresetValueX6.Enabled = false;
                        cmbBx_Modes6.Enabled = false;
                        NUD_KPresetValue6.Enabled = false;
                        grpBx_select6.Enabled = false;
                        NUD_RateSpanReg6.Enabled = false;
                        lbl_ms6.Enabled = false;
                        chkBx_Rate6.Checked = false;
                        rdbtn_forceOpCH6.Checked = false;
                        rdbtn_ExecuteLogicCH6.Checked = false;
                        // Called directly because an unchanged Checked value raises no
                        // CheckedChanged event.
                        chkBx_actionOnPreset6_CheckedChanged(null, null);

                        cmb_ExecuteLogicBlock6.SelectedIndex = 0;

                        lbl_rateReg6.Enabled = false;
                        lbl_pulsesPerScanReg6.Enabled = false;

                        Secondform = false;

                        NUD_RateSpanReg6.Value = 0;
                        NUD_KPresetValue6.Value = 0;

                        NUD_KPresetValue6.Enabled = false;

                        cmbBx_PresetValueX6.SelectedIndex = 0;

                        cmb_ExecuteLogicBlock6.SelectedIndex = 0;


                        // Runs after every default has been written for channel 6.
                        AddConfigureValueForTab6();
                    }
                    else if (!btnConfigFlag6 && IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                    {


                        // Restore path: btFreqMode6 set to 1 checks high frequency, and any other
                        // value checks low.
                        if (btFreqMode6 == 1)
                        {
                            rbtn_HighFreqMode6.Checked = true;
                            rbtn_LowFreqMode6.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode6.Checked = false;
                            rbtn_LowFreqMode6.Checked = true;
                        }


                        cmbBx_HSInputControl6.SelectedIndex = iHSC_EnableContrl6;
                        // The stored mode is compared with the item count before it is applied.
                        if (iHSC_ConfigratnMode6 <= cmb_ConfigurationModeX6.Items.Count)
                            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                        else
                            cmbBx_HSInputControl6.SelectedIndex = 0;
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

                        // The stored value falls back to block 0 when it exceeds the interrupt
                        // block list's count.
                        if (iExecuteInterruptLogic6 <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock6.SelectedIndex = iExecuteInterruptLogic6;
                        else
                            cmb_ExecuteLogicBlock6.SelectedIndex = 0;


                    }

                    // lbl_ForceControl6 is shown for every product except the six IDs listed. For
                    // example, ProductID 1311 hides it and 996 shows it. This ID set differs from
                    // the one tested in channel 4.
                    if (ProductID != 1310 && ProductID != 1311 && ProductID != 1312
                        && ProductID != 1872 && ProductID != 1873 && ProductID != 1876)
                    {
                        lbl_ForceControl6.Visible = true;
                    }
                    else
                    {
                        lbl_ForceControl6.Visible = false;
                    }

                    // X6 is disabled by channel 2 in two-input or quadrature mode with
                    // iResetSelection2 at 2, by channel 7 in single phase input with
                    // iResetSelection7 at 2, or by either with no mode chosen and reset selection
                    // 2. The first match wins.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && iResetSelection2 == 2)

                    {
                        this.tabpage_X6.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase7 && iResetSelection7 == 2 && cmb_ConfigurationModeX7.Text == "Single Phase Input")
                        this.tabpage_X6.Enabled = false;

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && cmb_ConfigurationModeX2.Text == "- - Select - -" && iResetSelection2 == 2)
                    {
                        this.tabpage_X6.Enabled = false;
                    }

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase7 && cmb_ConfigurationModeX7.Text == "- - Select - -" && iResetSelection7 == 2)
                        this.tabpage_X6.Enabled = false;
                    else
                        this.tabpage_X6.Enabled = true;

                    // Called before the frequency restore, as in channel 4. Here, however, the
                    // restore has no product check and ignores the configuration mode.
                    QuadratureHighFrevalidation();
                    // When channel 6 is confirmed, the stored mode decides both buttons last, so
                    // they match btFreqMode6 when the case ends.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                    {


                        if (btFreqMode6 == 1)
                        {
                            rbtn_HighFreqMode6.Checked = true;
                            rbtn_LowFreqMode6.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode6.Checked = false;
                            rbtn_LowFreqMode6.Checked = true;
                        }

                    }

                    // Runs after the frequency buttons are final.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;

                #endregion

                #region Channel 7

                // Channel 7 mirrors channel 5 against channel 6, and uses the same force-control
                // label rule as channel 6.
                case 7:


                    // As on every odd channel, high frequency is disabled and low frequency
                    // checked on entry.
                    rbtn_HighFreqMode7.Enabled = false; rbtn_LowFreqMode7.Checked = true;

                    if (!btnConfigFlag7 && !IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                    {
                        // Defaults check turn-on-preset and disable the rate, preset, mode and
                        // group-box controls.
                        rbtn_turnOn_preset7.Checked = true;
                        cmbBx_EdgeSelectionX7.SelectedIndex = 0;
                        cmbBx_CountingDirectionX7.SelectedIndex = 0;
                        if (!Secondform)
                        {
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                        }
                        chkBx_actionOnPreset7.Checked = false;
                        cmbBx_Modes7.SelectedIndex = 0;
                        cmbBx_HSInputControl7.SelectedIndex = 0;
                        cmbBx_ResetSel7.SelectedIndex = 0;

                        cmbBx_PresetValueX7.SelectedIndex = 0;

                        lbl_RateSpan7.Enabled = false;
                        lbl_Mxxx7.Visible = false;
                        lbl_HSC_Physical_Reset7.Visible = false;
                        cmbBx_ResetSel7.SelectedIndex = 0;

                        chkBx_Rate7.Enabled = false;
                        chkBx_actionOnPreset7.Enabled = false;
                        cmbBx_PresetValueX7.Enabled = false;
                        cmbBx_Modes7.Enabled = false;
                        grpBx_select7.Enabled = false;
                        NUD_KPresetValue7.Enabled = false;
                        NUD_RateSpanReg7.Enabled = false;
                        lbl_ms7.Enabled = false;
                        chkBx_Rate7.Checked = false;
                        rdbtn_forceOpCH7.Checked = false;
                        rdbtn_ExecuteLogicCH7.Checked = false;
                        // Called directly with null arguments so the dependent controls match the
                        // unchecked box.
                        chkBx_actionOnPreset7_CheckedChanged(null, null);


                        cmb_ExecuteLogicBlock7.SelectedIndex = 0;

                        lbl_rateReg7.Enabled = false;
                        lbl_pulsesPerScanReg7.Enabled = false;

                        Secondform = false;

                        NUD_RateSpanReg7.Value = 0;
                        NUD_KPresetValue7.Value = 0;

                        NUD_KPresetValue7.Enabled = false;

                        cmbBx_PresetValueX7.SelectedIndex = 0;

                        cmb_ExecuteLogicBlock7.SelectedIndex = 0;

                        // Called once channel 7's defaults are complete.
                        AddConfigureValueForTab7();
                    }
                    else if (!btnConfigFlag7 && IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                    {


                        // Restore path: btFreqMode7 set to 1 checks high frequency, and any other
                        // value checks low.
                        if (btFreqMode7 == 1)
                        {
                            rbtn_HighFreqMode7.Checked = true;
                            rbtn_LowFreqMode7.Checked = false;
                        }
                        else
                        {
                            rbtn_HighFreqMode7.Checked = false;
                            rbtn_LowFreqMode7.Checked = true;
                        }


                        cmbBx_HSInputControl7.SelectedIndex = iHSC_EnableContrl7;
                        // Assigned without a bounds test, so iHSC_ConfigratnMode7 must be below
                        // the combo's item count.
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

                        // The stored value falls back to block 0 when it exceeds the interrupt
                        // block list's count.
                        if (iExecuteInterruptLogic7 <= HW_IntrptBlockList.Count)
                            cmb_ExecuteLogicBlock7.SelectedIndex = iExecuteInterruptLogic7;
                        else
                            cmb_ExecuteLogicBlock7.SelectedIndex = 0;
                    }

                    // The same six product IDs as channel 6 hide lbl_ForceControl7, and every
                    // other ID shows it.
                    if (ProductID != 1310 && ProductID != 1311 && ProductID != 1312
                        && ProductID != 1872 && ProductID != 1873 && ProductID != 1876)
                    {
                        lbl_ForceControl7.Visible = true;
                    }
                    else
                    {
                        lbl_ForceControl7.Visible = false;
                    }

                    // X7 is disabled whenever a confirmed channel 6 is in two-input or quadrature
                    // mode, or in single phase input or no selection with iResetSelection6 at 2.
                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature"))
                    {
                        this.tabpage_X7.Enabled = false;
                    }
                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && cmb_ConfigurationModeX6.Text == "Single Phase Input" && iResetSelection6 == 2)
                        this.tabpage_X7.Enabled = false;

                    else if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && cmb_ConfigurationModeX6.Text == "- - Select - -" && iResetSelection6 == 2)
                    {
                        this.tabpage_X7.Enabled = false;
                    }

                    else
                        this.tabpage_X7.Enabled = true;

                    // Overrides the chain when channel 6's stored frequency mode is 1.
                    if (btFreqMode6 == 1)
                        this.tabpage_X7.Enabled = false;

                    // Runs after X7's Enabled state is final.
                    HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    break;
                    #endregion
            }


            // Runs after the switch for every index, including one that matched no case, so the
            // tooltips are refreshed once the channel's controls hold their final values.
            SetToolTip();

            // Called last with the new tab index. Because it runs after the case chose this tab's
            // Enabled state, any tab state it sets takes precedence.
            EnableDisableTabpages(TBC_ChannelNo.SelectedIndex);
        }

    }
}
