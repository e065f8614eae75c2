/*
 * Keeps the eight channel tab pages of the high-speed counter form in step with the channel
 * selected in TBC_ChannelNo. For the selected index 0 to 7, it either loads starting values into
 * that channel's controls or copies the channel's stored fields back into them. It loads starting
 * values when neither the channel's btnConfigFlag nor its ConfirmFlagFLBase on IOWiz_HSCFLBase is
 * set, and restores stored fields when only the confirm flag is set. It then enables or locks the
 * tab page from the confirmed settings of paired channels and calls HW_IntrptBlockList_Validation
 * with the index. SetToolTip and EnableDisableTabpages follow for every selection, and the
 * Secondform field is shared by all eight channels.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        /// <summary>
        /// Runs on every change of the selected tab, whether the user or code changes
        /// SelectedIndex. When a channel's btnConfigFlag is set, neither fill branch runs, so its
        /// controls keep what they show. For that channel only the lock check, the validation call
        /// and the two trailing calls act.
        /// </summary>
        private void TBC_ChannelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Each index from 0 to 7 picks one channel case. The lock checks pair channels 0 and
            // 1, 2 and 3, 4 and 5, and 6 and 7, and also pair the even channels 0 with 4 and 2
            // with 6. An index outside 0 to 7, such as -1 with no tab selected, matches no case
            // and goes straight to the trailing calls.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:

                    {
                        // The even channels enable their high-frequency button on each entry,
                        // before either branch, whatever state the button was left in.
                        rbtn_HighFreqMode.Enabled = true;

                        // This is the default branch, taken when neither btnConfigFlag0 nor
                        // IOWiz_HSCFLBase.ConfirmFlagFLBase0 is set. Combos go to index 0, check
                        // boxes and the force and execute radio buttons are cleared, and the
                        // numeric boxes go to 0.
                        if (!btnConfigFlag0 && !IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                        {
                            
                            {
                                // The default starts the channel in low-frequency mode.
                                rbtn_LowFreqMode.Checked = true;
                                // Each SelectedIndex assignment that changes the index raises that
                                // combo's SelectedIndexChanged event at once. Any handler wired to
                                // it therefore runs in the middle of this sequence, before the
                                // lines that follow.
                                cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                                cmbBx_CountingDirectionX0.SelectedIndex = 0;

                                // When Secondform is true, the configuration mode combo keeps its
                                // current item. Secondform is set back to false later in this
                                // branch, so the skip covers this one reset only. Entering with
                                // true leaves the mode alone and leaves Secondform false for the
                                // next tab change.
                                if (!Secondform)
                                {
                                    // The lock checks for tabs 1 and 4 compare this combo's Text,
                                    // so the mode chosen here decides those locks the next time
                                    // those tabs are selected.
                                    cmb_ConfigurationModeX0.SelectedIndex = 0;
                                }
                                chkBx_actionOnPreset.Checked = false;
                                cmbBx_Modes.SelectedIndex = 0;
                                cmbBx_HSInputControl.SelectedIndex = 0;
                                lbl_Mxxx.Visible = false;
                                lbl_HSC_Physical_Reset.Visible = false;
                                // The lock checks on other tabs test the iResetSelection fields
                                // rather than this combo's index.
                                cmbBx_ResetSel.SelectedIndex = 0;
                                // The rate span box is disabled while chkBx_Rate is cleared, so
                                // the box and its check box agree in the default state.
                                NUD_RateSpanReg.Enabled = false;
                                chkBx_Rate.Checked = false;
                                rdbtn_forceOpCH0.Checked = false;
                                rdbtn_ExecuteLogicCH0.Checked = false;
                                // This handler is called directly because assigning false to
                                // Checked raises CheckedChanged only when the box was checked. The
                                // call makes the handler's updates run even when the box was
                                // already unchecked. It passes null for both the sender and the
                                // event arguments.
                                chkBx_actionOnPreset_CheckedChanged(null, null);
                                lbl_rateReg.Enabled = false;
                                lbl_pulsesPerScanReg.Enabled = false;

                                // Clearing Secondform here limits the configuration mode skip to
                                // the first channel reset after Secondform became true.
                                Secondform = false;
                                // A NumericUpDown throws ArgumentOutOfRangeException for a value
                                // outside its Minimum to Maximum range, so 0 must lie within that
                                // range for each box reset here. Disabling a box does not stop
                                // code from setting its Value.
                                NUD_RateSpanReg.Value = 0;
                                NUD_KPresetValue.Value = 0;
                                NUD_KPresetValue.Enabled = false;
                                cmbBx_PresetValueX0.SelectedIndex = 0;
                                cmb_ExecuteLogicBlock.SelectedIndex = 0;
                                // This is called only after every control of tab 0 holds its
                                // default, so anything it reads from these controls sees the
                                // defaults, not the previous channel's values.
                                AddConfigureValueForTab0();

                            }

                        }

                        else if (!btnConfigFlag0 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                        {
                            // This is the restore branch: the channel is confirmed in
                            // IOWiz_HSCFLBase and btnConfigFlag0 is not set, so the stored fields
                            // are copied back into the controls. Each stored index must lie from
                            // -1 to the combo's item count minus one, because SelectedIndex throws
                            // outside that range.
                            cmbBx_HSInputControl.SelectedIndex = iHSC_EnableContrl;
                            if (iHSC_ConfigratnMode <= cmb_ConfigurationModeX0.Items.Count)

                                cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;

                            else

                                cmbBx_HSInputControl.SelectedIndex = 0;


                            // The mode, edge and direction indices are used as stored, so each
                            // must match an item of its combo.
                            cmbBx_Modes.SelectedIndex = iUpDown_Mode;
                            cmbBx_EdgeSelectionX0.SelectedIndex = iEdge;
                            cmbBx_CountingDirectionX0.SelectedIndex = iCounting_Direction;

                            cmbBx_ResetSel.SelectedIndex = iResetSelection;
                            // Convert.ToBoolean on a numeric field returns true for any nonzero
                            // value, so a stored 1 checks chkBx_Rate and a stored 0 clears it.
                            chkBx_Rate.Checked = Convert.ToBoolean(btRateCalculation);
                            // uiRateSpanRegister must lie within NUD_RateSpanReg's Minimum to
                            // Maximum, and uiKPreset_TxtValue within NUD_KPresetValue's, or the
                            // assignment throws.
                            NUD_RateSpanReg.Value = uiRateSpanRegister;
                            chkBx_actionOnPreset.Checked = Convert.ToBoolean(btActionOnPreset);
                            cmbBx_PresetValueX0.SelectedIndex = iPreset_Value;
                            NUD_KPresetValue.Value = uiKPreset_TxtValue;
                            // Only an exact 1 checks the button; 0 and any other value, such as 2,
                            // clear it. The turn-on, turn-off and execute-logic flags below follow
                            // the same rule.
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

                            // The stored interrupt block index is kept only when it is not above
                            // the count of HW_IntrptBlockList; otherwise the first entry is
                            // chosen. With three blocks, a stored 2 is kept and a stored 5 becomes
                            // 0.
                            if (iExecuteInterruptLogic <= HW_IntrptBlockList.Count)
                            {
                                cmb_ExecuteLogicBlock.SelectedIndex = iExecuteInterruptLogic;
                            }
                            else
                            {
                                cmb_ExecuteLogicBlock.SelectedIndex = 0;
                            }
                        }
                        // This lock check for tab 0 runs after either branch, or after neither.
                        // Tab 0 is disabled when confirmed channel 4 shows a two-input or
                        // quadrature mode and iResetSelection4 is 2. It is also disabled when
                        // confirmed channel 1 shows single-phase input and iResetSelection1 is 2.
                        // Modes are compared by the partner combos' Text, so the checks depend on
                        // these exact item strings.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && iResetSelection4 == 2)
                        {
                            tabpage_X0.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase1 && iResetSelection1 == 2 && cmb_ConfigurationModeX1.Text == "Single Phase Input")
                        {
                            tabpage_X0.Enabled = false;

                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && cmb_ConfigurationModeX4.Text == "- - Select - -" && iResetSelection4 == 2)
                        {
                            // A confirmed partner whose mode combo still shows the placeholder
                            // text also locks the tab, but only when its reset selection is 2.
                            // Channel 4 on the placeholder with iResetSelection4 of 1 does not
                            // lock it.
                            tabpage_X0.Enabled = false;

                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase1 && cmb_ConfigurationModeX1.Text == "- - Select - -" && iResetSelection1 == 2)
                        {
                            tabpage_X0.Enabled = false;

                        }
                        else
                        {
                            // This is reached only when no rule matched, so a tab locked on an
                            // earlier visit becomes enabled again once its partners meet none of
                            // the rules.
                            tabpage_X0.Enabled = true;

                        }
                        // Runs after both branches and after the lock check, so a restored setup
                        // ends with its saved frequency mode checked.
                        if (!btnConfigFlag0 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                        {
                            // Both buttons are written. A stored 1 checks high and unchecks low,
                            // and 0 or any other value does the reverse.
                            rbtn_HighFreqMode.Checked = btFreqMode == 1;
                            rbtn_LowFreqMode.Checked = btFreqMode != 1;
                        }
                        // This is called last in the case, after the restore, the lock check and
                        // the frequency mode, with the same selected index.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                        break;
                    }

                // Channel 1 has no high-frequency mode on entry: the high button is disabled and
                // low is checked before either branch runs. When btFreqMode1 is 1, the restore
                // branch then checks the disabled high button.
                case 1:
                    {
                        rbtn_HighFreqMode1.Enabled = false;
                        rbtn_LowFreqMode1.Checked = true;

                        // This is the default branch for channel 1, taken when neither
                        // btnConfigFlag1 nor ConfirmFlagFLBase1 is set.
                        if (!btnConfigFlag1 && !IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                        {
                            {
                                // Channels 1, 3, 4, 5 and 7 start with the turn-on-at-preset
                                // button checked. Channels 0, 2 and 6 leave it as it was.
                                rbtn_turnOn_preset1.Checked = true;
                                cmbBx_EdgeSelectionX1.SelectedIndex = 0;
                                cmbBx_CountingDirectionX1.SelectedIndex = 0;

                                if (!Secondform)
                                {
                                    // Tab 0's lock check compares this combo's Text with the
                                    // single-phase and placeholder strings.
                                    cmb_ConfigurationModeX1.SelectedIndex = 0;
                                }

                                chkBx_actionOnPreset1.Checked = false;
                                cmbBx_Modes1.SelectedIndex = 0;
                                cmbBx_HSInputControl1.SelectedIndex = 0;
                                cmbBx_PresetValueX1.SelectedIndex = 0;
                                // The rate span label, box and unit label are disabled while
                                // chkBx_Rate1 is cleared.
                                lbl_RateSpan1.Enabled = false;
                                NUD_RateSpanReg1.Enabled = false;
                                lbl_ms1.Enabled = false;
                                chkBx_Rate1.Checked = false;
                                rdbtn_forceOpCH1.Checked = false;
                                rdbtn_ExecuteLogicCH1.Checked = false;
                                // This call comes after the check box is cleared, so the handler
                                // sees it unchecked even when no CheckedChanged event fired.
                                chkBx_actionOnPreset1_CheckedChanged(null, null);
                                cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                                lbl_rateReg1.Enabled = false;
                                lbl_pulsesPerScanReg1.Enabled = false;

                                Secondform = false;

                                lbl_Mxxx1.Visible = false;
                                lbl_HSC_Physical_Reset1.Visible = false;
                                cmbBx_ResetSel1.SelectedIndex = 0;
                                NUD_RateSpanReg1.Value = 0;
                                NUD_KPresetValue1.Value = 0;
                                NUD_RateSpanReg1.Enabled = false;
                                NUD_KPresetValue1.Enabled = false;
                                cmbBx_PresetValueX1.SelectedIndex = 0;
                                cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                                // As on tab 0, this is called only after all the defaults are in
                                // place.
                                AddConfigureValueForTab1();
                            }
                        }

                        else if (!btnConfigFlag1 && IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                        {
                            // Channel 1 restores its frequency mode at the start of this branch,
                            // not after the lock check as the even channels do. A stored 1 checks
                            // high and unchecks low; any other value does the reverse.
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
                            // The stored configuration mode index is assigned as it is, so it must
                            // match an item of cmb_ConfigurationModeX1.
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

                            // An interrupt block index above the count of HW_IntrptBlockList falls
                            // back to the first entry, as on tab 0.
                            if (iExecuteInterruptLogic1 <= HW_IntrptBlockList.Count)
                            {
                                cmb_ExecuteLogicBlock1.SelectedIndex = iExecuteInterruptLogic1;
                            }
                            else
                            {
                                cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                            }
                        }
                        // Tab 1 locks whenever confirmed channel 0 shows a two-input or quadrature
                        // mode, whatever iResetSelection holds. Single-phase input or the
                        // placeholder lock it only when iResetSelection is 2. So channel 0 on
                        // Quadrature with reset 0 locks tab 1, while channel 0 on single-phase
                        // input with reset 0 does not.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature"))
                        {
                            tabPage_X1.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && cmb_ConfigurationModeX0.Text == "Single Phase Input" && iResetSelection == 2)
                        {
                            tabPage_X1.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && cmb_ConfigurationModeX0.Text == "- - Select - -" && iResetSelection == 2)
                        {
                            tabPage_X1.Enabled = false;

                        }
                        else
                        {
                            // The tab is enabled only when no rule on channel 0 matched, and the
                            // frequency test below can still disable it.
                            tabPage_X1.Enabled = true;

                        }

                        // This test runs after the chain, so a btFreqMode of 1 for channel 0
                        // disables tab 1 even when the chain just enabled it. It does not check
                        // ConfirmFlagFLBase0, so the stored value counts whether or not channel 0
                        // is confirmed.
                        if (btFreqMode == 1)
                            tabPage_X1.Enabled = false;

                        
                            // Validation runs for index 1 whatever the lock result.
                            HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                        break;


                    }

                // Channel 2 follows the layout of channel 0 with its own controls and fields; its
                // lock partners are channels 6 and 3.
                case 2:
                    {
                        rbtn_HighFreqMode2.Enabled = true;

                        if (!btnConfigFlag2 && !IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                        {


                            {
                                rbtn_LowFreqMode2.Checked = true;
                                cmbBx_EdgeSelectionX2.SelectedIndex = 0;
                                cmbBx_CountingDirectionX2.SelectedIndex = 0;

                                if (!Secondform)
                                {
                                    // The lock checks for tabs 3 and 6 compare this combo's Text.
                                    cmb_ConfigurationModeX2.SelectedIndex = 0;
                                }
                                chkBx_actionOnPreset2.Checked = false;
                                cmbBx_Modes2.SelectedIndex = 0;
                                cmbBx_HSInputControl2.SelectedIndex = 0;
                                lbl_Mxxx2.Visible = false;
                                lbl_HSC_Physical_Reset2.Visible = false;
                                cmbBx_ResetSel2.SelectedIndex = 0;
                                NUD_KPresetValue2.Enabled = false;
                                // Unlike channels 0 and 1, this default also disables the rate and
                                // action-on-preset check boxes, and channels 3 to 7 do the same.
                                chkBx_Rate2.Enabled = false;
                                chkBx_actionOnPreset2.Enabled = false;
                                lbl_ms2.Enabled = false;
                                NUD_RateSpanReg2.Enabled = false;
                                chkBx_Rate2.Checked = false;
                                rdbtn_forceOpCH2.Checked = false;
                                rdbtn_ExecuteLogicCH2.Checked = false;
                                chkBx_actionOnPreset2_CheckedChanged(null, null);
                                lbl_rateReg2.Enabled = false;
                                lbl_pulsesPerScanReg2.Enabled = false;

                                Secondform = false;

                                NUD_RateSpanReg2.Value = 0;
                                NUD_KPresetValue2.Value = 0;
                                NUD_KPresetValue2.Enabled = false;
                                cmbBx_PresetValueX2.SelectedIndex = 0;
                                cmb_ExecuteLogicBlock2.SelectedIndex = 0;
                                // This is called only after all the defaults of tab 2 are in
                                // place.
                                AddConfigureValueForTab2();
                            }

                        }

                        else if (!btnConfigFlag2 && IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                        {
                            // This is the restore branch for channel 2, entered only when
                            // ConfirmFlagFLBase2 is set and btnConfigFlag2 is not.
                            cmbBx_HSInputControl2.SelectedIndex = iHSC_EnableContrl2;
                            if (iHSC_ConfigratnMode2 <= cmb_ConfigurationModeX2.Items.Count)

                                cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;

                            else

                                cmbBx_HSInputControl2.SelectedIndex = 0;


                            cmbBx_Modes2.SelectedIndex = iUpDown_Mode2;
                            cmbBx_EdgeSelectionX2.SelectedIndex = iEdge2;
                            cmbBx_CountingDirectionX2.SelectedIndex = iCounting_Direction2;

                            cmbBx_ResetSel2.SelectedIndex = iResetSelection2;
                            // A nonzero stored value checks the box and 0 clears it, as on tab 0.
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

                            // An interrupt block index above the count of HW_IntrptBlockList
                            // selects the first entry, as on tab 0.
                            if (iExecuteInterruptLogic2 <= HW_IntrptBlockList.Count)
                            {
                                cmb_ExecuteLogicBlock2.SelectedIndex = iExecuteInterruptLogic2;
                            }
                            else
                            {
                                cmb_ExecuteLogicBlock2.SelectedIndex = 0;
                            }

                        }

                        // Tab 2 locks when confirmed channel 6 shows a two-input or quadrature
                        // mode and iResetSelection6 is 2. It also locks when confirmed channel 3
                        // shows single-phase input and iResetSelection3 is 2, or when either
                        // confirmed partner shows the placeholder with its reset selection at 2.
                        // For example, channel 3 on single-phase input with iResetSelection3 of 2
                        // locks tab 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && iResetSelection6 == 2)
                        {
                            tabpage_X2.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase3 && iResetSelection3 == 2 && cmb_ConfigurationModeX3.Text == "Single Phase Input")
                        {
                            tabpage_X2.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && cmb_ConfigurationModeX6.Text == "- - Select - -" && iResetSelection6 == 2)
                        {
                            tabpage_X2.Enabled = false;

                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase3 && cmb_ConfigurationModeX3.Text == "- - Select - -" && iResetSelection3 == 2)
                        {
                            tabpage_X2.Enabled = false;

                        }
                        else
                        {
                            // The tab is enabled only when none of those four rules matched.
                            tabpage_X2.Enabled = true;

                        }
                        // Runs after either branch, so a restored setup ends with its saved
                        // frequency mode checked.
                        if (!btnConfigFlag2 && IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                        {
                            rbtn_HighFreqMode2.Checked = btFreqMode2 == 1;
                            rbtn_LowFreqMode2.Checked = btFreqMode2 != 1;
                        }
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                        break;
                    }

                // Channel 3 follows channel 1: high-frequency mode is disabled and low is checked
                // on entry. Its lock partner is channel 2.
                case 3:
                    {
                        rbtn_HighFreqMode3.Enabled = false;
                        rbtn_LowFreqMode3.Checked = true;

                        if (!btnConfigFlag3 && !IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                        {
                            {
                                rbtn_turnOn_preset3.Checked = true;
                                cmbBx_EdgeSelectionX3.SelectedIndex = 0;
                                cmbBx_CountingDirectionX3.SelectedIndex = 0;

                                if (!Secondform)
                                {
                                    // Tab 2's lock check compares this combo's Text.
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
                                chkBx_actionOnPreset3_CheckedChanged(null, null);
                                cmb_ExecuteLogicBlock3.SelectedIndex = 0;
                                lbl_rateReg3.Enabled = false;
                                lbl_pulsesPerScanReg3.Enabled = false;

                                Secondform = false;

                                NUD_RateSpanReg3.Value = 0;
                                NUD_KPresetValue3.Value = 0;
                                NUD_KPresetValue3.Enabled = false;
                                cmb_ExecuteLogicBlock3.SelectedIndex = 0;
                                // Channel 3's default also disables the preset value combo, which
                                // channels 0 to 2 leave enabled; channels 4 to 7 disable theirs as
                                // well.
                                cmbBx_PresetValueX3.Enabled = false;
                                AddConfigureValueForTab3();
                            }
                        }

                        else if (!btnConfigFlag3 && IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                        {
                            // The frequency mode is restored first, as on channel 1: a stored 1
                            // checks high and any other value checks low.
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
                            {
                                cmb_ExecuteLogicBlock3.SelectedIndex = iExecuteInterruptLogic3;
                            }
                            else
                            {
                                cmb_ExecuteLogicBlock3.SelectedIndex = 0;
                            }
                        }
                        // Tab 3 locks whenever confirmed channel 2 shows a two-input or quadrature
                        // mode, whatever iResetSelection2 holds. Single-phase input or the
                        // placeholder lock it only when iResetSelection2 is 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature"))
                        {
                            tabpage_X3.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && cmb_ConfigurationModeX2.Text == "Single Phase Input" && iResetSelection2 == 2)
                        {
                            tabpage_X3.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && cmb_ConfigurationModeX2.Text == "- - Select - -" && iResetSelection2 == 2)
                        {
                            tabpage_X3.Enabled = false;

                        }
                        else
                        {
                            tabpage_X3.Enabled = true;

                        }
                        // A btFreqMode2 of 1 disables tab 3 after the chain, even if the chain
                        // enabled it, whether or not channel 2 is confirmed.
                        if (btFreqMode2 == 1)
                            tabpage_X3.Enabled = false;
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                        break;
                    }

                // Channel 4 follows channel 0 with its own controls; its lock partners are
                // channels 0 and 5.
                case 4:
                    {
                        rbtn_HighFreqMode4.Enabled = true;
                        if (!btnConfigFlag4 && !IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                        {
                            {
                                rbtn_LowFreqMode4.Checked = true;
                                rbtn_turnOn_preset4.Checked = true;
                                cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                                cmbBx_CountingDirectionX4.SelectedIndex = 0;

                                if (!Secondform)
                                {
                                    // The lock checks for tabs 0 and 5 compare this combo's Text.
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
                                // From channel 4 on, the default also disables the up/down mode
                                // combo; channels 5, 6 and 7 do the same.
                                cmbBx_Modes4.Enabled = false;
                                NUD_RateSpanReg4.Enabled = false;
                                lbl_ms4.Enabled = false;
                                chkBx_Rate4.Checked = false;
                                rdbtn_forceOpCH4.Checked = false;
                                rdbtn_ExecuteLogicCH4.Checked = false;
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
                                // This is called only after all the defaults of tab 4 are in
                                // place.
                                AddConfigureValueForTab4();
                            }
                        }

                        else if (!btnConfigFlag4 && IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                        {
                            // This is the restore branch for channel 4, entered only when
                            // ConfirmFlagFLBase4 is set and btnConfigFlag4 is not.
                            cmbBx_HSInputControl4.SelectedIndex = iHSC_EnableContrl4;
                            if (iHSC_ConfigratnMode4 <= cmb_ConfigurationModeX4.Items.Count)

                                cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;

                            else

                                cmbBx_HSInputControl4.SelectedIndex = 0;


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
                            {
                                cmb_ExecuteLogicBlock4.SelectedIndex = iExecuteInterruptLogic4;
                            }
                            else
                            {
                                cmb_ExecuteLogicBlock4.SelectedIndex = 0;
                            }
                        }
                        // Tab 4 locks when confirmed channel 0 shows a two-input or quadrature
                        // mode and iResetSelection is 2. It also locks when confirmed channel 5
                        // shows single-phase input and iResetSelection5 is 2, or when either shows
                        // the placeholder with reset 2. Channel 0 on Quadrature with reset 0
                        // leaves tab 4 enabled, although the same setting locks tab 1.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature") && iResetSelection == 2)
                        {
                            tabpage_X4.Enabled = false;

                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && iResetSelection5 == 2 && cmb_ConfigurationModeX5.Text == "Single Phase Input")
                        {
                            tabpage_X4.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && cmb_ConfigurationModeX0.Text == "- - Select - -" && iResetSelection == 2)
                        {
                            tabpage_X4.Enabled = false;

                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && cmb_ConfigurationModeX5.Text == "- - Select - -" && iResetSelection5 == 2)
                        {
                            tabpage_X4.Enabled = false;

                        }
                        else
                        {
                            tabpage_X4.Enabled = true;

                        }

                        // Runs after either branch, so a restored setup ends with its saved
                        // frequency mode checked.
                        if (!btnConfigFlag4 && IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                        {
                            rbtn_HighFreqMode4.Checked = btFreqMode4 == 1;
                            rbtn_LowFreqMode4.Checked = btFreqMode4 != 1;
                        }
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                        break;
                    }

                // Channel 5 follows channel 1: high-frequency mode is disabled and low is checked
                // on entry. Its lock partner is channel 4.
                case 5:
                    {
                        rbtn_HighFreqMode5.Enabled = false;
                        rbtn_LowFreqMode5.Checked = true;

                        if (!btnConfigFlag5 && !IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                        {

                            {
                                rbtn_turnOn_preset5.Checked = true;
                                cmbBx_EdgeSelectionX5.SelectedIndex = 0;
                                cmbBx_CountingDirectionX5.SelectedIndex = 0;

                                if (!Secondform)
                                {
                                    // Tab 4's lock check compares this combo's Text.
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
                                // This default disables grpBx_select5 as a whole; channels 6 and 7
                                // disable their own group boxes in the same way.
                                grpBx_select5.Enabled = false;
                                lbl_RateSpan5.Enabled = false;
                                NUD_RateSpanReg5.Enabled = false;
                                lbl_ms5.Enabled = false;
                                chkBx_Rate5.Checked = false;
                                rdbtn_forceOpCH5.Checked = false;
                                rdbtn_ExecuteLogicCH5.Checked = false;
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
                                AddConfigureValueForTab5();
                            }
                        }


                        else if (!btnConfigFlag5 && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                        {
                            // The frequency mode is restored first, as on the other odd channels.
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
                            {
                                cmb_ExecuteLogicBlock5.SelectedIndex = iExecuteInterruptLogic5;
                            }
                            else
                            {
                                cmb_ExecuteLogicBlock5.SelectedIndex = 0;
                            }

                        }
                        // Tab 5 locks whenever confirmed channel 4 shows a two-input or quadrature
                        // mode. Single-phase input or the placeholder lock it only when
                        // iResetSelection4 is 2, so channel 4 on single-phase input with
                        // iResetSelection4 of 1 leaves tab 5 enabled.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature"))
                        {

                            tabpage_X5.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && cmb_ConfigurationModeX4.Text == "Single Phase Input" && iResetSelection4 == 2)
                        {
                            tabpage_X5.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && cmb_ConfigurationModeX4.Text == "- - Select - -" && iResetSelection4 == 2)
                        {
                            tabpage_X5.Enabled = false;

                        }
                        else
                        {
                            tabpage_X5.Enabled = true;

                        }
                        // A btFreqMode4 of 1 disables tab 5 after the chain, whether or not
                        // channel 4 is confirmed.
                        if (btFreqMode4 == 1)
                            tabpage_X5.Enabled = false;

                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                        break;
                    }

                // Channel 6 follows channel 0 inside an extra block. Its lock partners are
                // channels 2 and 7, and it also sets the force-control label's visibility from
                // ProductID.
                case 6:
                    {
                        {
                            rbtn_HighFreqMode6.Enabled = true;
                            if (!btnConfigFlag6 && !IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                            {

                                {
                                    rbtn_LowFreqMode6.Checked = true;
                                    cmbBx_EdgeSelectionX6.SelectedIndex = 0;
                                    cmbBx_CountingDirectionX6.SelectedIndex = 0;

                                    if (!Secondform)
                                    {
                                        // The lock checks for tabs 2 and 7 compare this combo's
                                        // Text.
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
                                    // This is called only after all the defaults of tab 6 are in
                                    // place.
                                    AddConfigureValueForTab6();
                                }
                            }

                            else if (!btnConfigFlag6 && IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                            {
                                // This is the restore branch for channel 6, entered only when
                                // ConfirmFlagFLBase6 is set and btnConfigFlag6 is not.
                                cmbBx_HSInputControl6.SelectedIndex = iHSC_EnableContrl6;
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

                                if (iExecuteInterruptLogic6 <= HW_IntrptBlockList.Count)
                                {
                                    cmb_ExecuteLogicBlock6.SelectedIndex = iExecuteInterruptLogic6;
                                }
                                else
                                {
                                    cmb_ExecuteLogicBlock6.SelectedIndex = 0;
                                }
                            }

                        }

                        // This runs on each visit to tab 6, whatever branch ran. ProductID 1310,
                        // 1311, 1312, 1872, 1873 or 1876 hides lbl_ForceControl6, and any other
                        // value shows it.
                        if (ProductID == 1310 || ProductID == 1311 || ProductID == 1312 || ProductID == 1872 || ProductID == 1873 || ProductID == 1876)
                            lbl_ForceControl6.Visible = false;
                        else
                            lbl_ForceControl6.Visible = true;


                        // Tab 6 locks when confirmed channel 2 shows a two-input or quadrature
                        // mode and iResetSelection2 is 2. It also locks when confirmed channel 7
                        // shows single-phase input and iResetSelection7 is 2, or when either shows
                        // the placeholder with reset 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && iResetSelection2 == 2)
                        {
                            tabpage_X6.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase7 && iResetSelection7 == 2 && cmb_ConfigurationModeX7.Text == "Single Phase Input")
                        {
                            tabpage_X6.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && cmb_ConfigurationModeX2.Text == "- - Select - -" && iResetSelection2 == 2)
                        {
                            tabpage_X6.Enabled = false;

                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase7 && cmb_ConfigurationModeX7.Text == "- - Select - -" && iResetSelection7 == 2)
                        {
                            tabpage_X6.Enabled = false;

                        }
                        else
                        {
                            tabpage_X6.Enabled = true;

                        }
                        // Runs after either branch, so a restored setup ends with its saved
                        // frequency mode checked.
                        if (!btnConfigFlag6 && IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                        {
                            rbtn_HighFreqMode6.Checked = btFreqMode6 == 1;
                            rbtn_LowFreqMode6.Checked = btFreqMode6 != 1;
                        }
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                        break;
                    }

                // Channel 7 follows channel 1: high-frequency mode is disabled and low is checked
                // on entry. Its lock partner is channel 6.
                case 7:
                    {
                        rbtn_HighFreqMode7.Enabled = false;
                        rbtn_LowFreqMode7.Checked = true;

                        if (!btnConfigFlag7 && !IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                        {

                            {
                                rbtn_turnOn_preset7.Checked = true;
                                cmbBx_EdgeSelectionX7.SelectedIndex = 0;
                                cmbBx_CountingDirectionX7.SelectedIndex = 0;

                                if (!Secondform)
                                {
                                    // Tab 6's lock check compares this combo's Text.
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
                                AddConfigureValueForTab7();
                            }
                        }


                        else if (!btnConfigFlag7 && IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                        {

                            // The frequency mode is restored first: a stored 1 checks high and any
                            // other value checks low.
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

                            // An interrupt block index above the count of HW_IntrptBlockList falls
                            // back to the first entry.
                            if (iExecuteInterruptLogic7 <= HW_IntrptBlockList.Count)
                            {
                                cmb_ExecuteLogicBlock7.SelectedIndex = iExecuteInterruptLogic7;
                            }
                            else
                            {
                                cmb_ExecuteLogicBlock7.SelectedIndex = 0;
                            }
                        }
                        // The same ProductID list as channel 6 sets lbl_ForceControl7's visibility
                        // on each visit to tab 7.
                        if (ProductID == 1310 || ProductID == 1311 || ProductID == 1312 || ProductID == 1872 || ProductID == 1873 || ProductID == 1876)
                            lbl_ForceControl7.Visible = false;
                        else
                            lbl_ForceControl7.Visible = true;

                        // Tab 7 locks whenever confirmed channel 6 shows a two-input or quadrature
                        // mode. Single-phase input or the placeholder lock it only when
                        // iResetSelection6 is 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature"))
                        {

                            tabpage_X7.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && cmb_ConfigurationModeX6.Text == "Single Phase Input" && iResetSelection6 == 2)
                        {
                            tabpage_X7.Enabled = false;
                        }
                        else if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && cmb_ConfigurationModeX6.Text == "- - Select - -" && iResetSelection6 == 2)
                        {
                            tabpage_X7.Enabled = false;

                        }
                        else
                        {
                            tabpage_X7.Enabled = true;

                        }
                        // A btFreqMode6 of 1 disables tab 7 after the chain, whether or not
                        // channel 6 is confirmed.
                        if (btFreqMode6 == 1)
                            tabpage_X7.Enabled = false;
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                        break;
                    }

            }

            // SetToolTip and EnableDisableTabpages run after the switch on every selection,
            // including an index no case matched, so they see the controls as this method left
            // them.
            SetToolTip();
            // This receives the same selected index the switch acted on.
            EnableDisableTabpages(TBC_ChannelNo.SelectedIndex);
        }
    }
}
