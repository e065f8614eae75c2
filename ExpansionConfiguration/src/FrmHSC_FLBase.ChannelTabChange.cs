/*
 * Reacts to a change of the selected tab in TBC_ChannelNo, for channel indexes 0 to 7, by filling
 * that channel's counting controls and then deciding whether its tab page stays enabled. Each case
 * calls EnableDisableTabAsPID first and goes on only when blUnUsedTab is false afterwards. A
 * channel with neither btnConfigFlagN nor IOWiz_HSCFLBase.ConfirmFlagFLBaseN set is reset to
 * defaults and handed to AddConfigureValueForTabN. A channel that is confirmed and has no
 * btnConfigFlagN is refilled from the stored per-channel fields. The page's Enabled state then
 * follows the mode text and reset selection of neighbouring channels, and
 * HW_IntrptBlockList_Validation closes each case.
 */
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        // Tab Control Event
        private void TBC_ChannelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each case from 0 to 7 handles one channel tab in the same four stages:
            // EnableDisableTabAsPID, then reset or restore of the controls, then the Enabled rule
            // for the page, then HW_IntrptBlockList_Validation. There is no default case, so any
            // other index, including -1 when no tab is selected, leaves every control untouched.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                // Channel 0 uses unsuffixed fields and controls (iResetSelection, chkBx_Rate,
                // cmbBx_Modes), while the other channels carry their number as a suffix. A change
                // made in one case usually has to be repeated in the seven others to keep the
                // channels consistent.
                case 0:
                    // EnableDisableTabAsPID runs before blUnUsedTab is read, so whatever that call
                    // leaves in blUnUsedTab decides whether the rest of this case runs at all.
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    // When blUnUsedTab is true the case ends here: no reset, no restore, no change
                    // to tabpage_X0.Enabled and no call to HW_IntrptBlockList_Validation.
                    if (!blUnUsedTab)
                    {
                        // The reset to defaults runs only when both btnConfigFlag0 and
                        // ConfirmFlagFLBase0 are false. Example: both false gives the reset below.
                        // ConfirmFlagFLBase0 true with btnConfigFlag0 false leads to the restore
                        // in the else branch. btnConfigFlag0 true leaves the controls as they
                        // already stand, whatever the confirm flag holds.
                        if (!(btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0))
                        {
                            // Index 0 must exist in each combo reset here, because setting
                            // SelectedIndex outside -1 to Items.Count - 1 throws
                            // ArgumentOutOfRangeException. An assignment that changes the index
                            // raises SelectedIndexChanged, so any handlers wired to these combos
                            // run inside this method, in the order of these lines.
                            cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                            cmbBx_CountingDirectionX0.SelectedIndex = 0;
                            // The mode combo is kept as it is when Secondform is true. Secondform
                            // is cleared further down in this same branch, so it spares the mode
                            // on one reset pass only.
                            if (!Secondform)
                            {
                                cmb_ConfigurationModeX0.SelectedIndex = 0;
                            }
                            // Unchecking raises CheckedChanged only when the box was checked
                            // before. An already unchecked box raises no event, which is why the
                            // handler is also called by hand below.
                            chkBx_actionOnPreset.Checked = false;
                            cmbBx_Modes.SelectedIndex = 0;
                            cmbBx_HSInputControl.SelectedIndex = 0;
                            // Both labels are hidden while cmbBx_ResetSel goes back to index 0, so
                            // after a reset neither label shows on the channel 0 page.
                            lbl_Mxxx.Visible = false;
                            lbl_HSC_Physical_Reset.Visible = false;
                            cmbBx_ResetSel.SelectedIndex = 0;
                            // Only NUD_RateSpanReg is disabled here. chkBx_Rate stays enabled on
                            // channel 0 and is only unchecked, whereas channels 2 to 7 also
                            // disable their Rate and action-on-preset boxes.
                            NUD_RateSpanReg.Enabled = false;
                            chkBx_Rate.Checked = false;
                            rdbtn_forceOpCH0.Checked = false;
                            rdbtn_ExecuteLogicCH0.Checked = false;
                            // Calling the handler directly makes its dependent controls follow the
                            // unchecked state even when the Checked = false above raised no event.
                            // It receives null for both sender and EventArgs, so the handler must
                            // not read either of them.
                            chkBx_actionOnPreset_CheckedChanged(null, null);
                            // The rate and pulses-per-scan labels are greyed together with the
                            // rate span control, keeping the labels in line with the unchecked
                            // chkBx_Rate.
                            lbl_rateReg.Enabled = false;
                            lbl_pulsesPerScanReg.Enabled = false;
                            // Clearing Secondform here means the next reset of any channel resets
                            // its mode combo as well, unless something sets Secondform again in
                            // between.
                            Secondform = false;
                            // Zero must lie within each control's Minimum and Maximum, or the
                            // Value setter throws ArgumentOutOfRangeException. NUD_KPresetValue is
                            // then disabled, so the zero cannot be edited on the page until
                            // something enables the control again.
                            NUD_RateSpanReg.Value = 0;
                            NUD_KPresetValue.Value = 0;
                            NUD_KPresetValue.Enabled = false;
                            // cmbBx_PresetValueX0 and cmb_ExecuteLogicBlock go to index 0 after
                            // the radio buttons were unchecked, so the reset leaves every
                            // selection on the page at its first entry.
                            cmbBx_PresetValueX0.SelectedIndex = 0;
                            cmb_ExecuteLogicBlock.SelectedIndex = 0;
                            // AddConfigureValueForTab0 is called last, after every control on the
                            // tab holds its default. It therefore sees the reset state and not
                            // values left over from an earlier visit to the tab.
                            AddConfigureValueForTab0();
                        }
                        else
                        {
                            // Inside this else branch btnConfigFlag0 or ConfirmFlagFLBase0 is
                            // already true, so the test passes exactly when btnConfigFlag0 is
                            // false and ConfirmFlagFLBase0 is true. When btnConfigFlag0 is true,
                            // the controls keep what they currently show.
                            if (!(btnConfigFlag0 || !IOWiz_HSCFLBase.ConfirmFlagFLBase0))
                            {
                                // The stored fields are written back in a fixed order, starting
                                // with the enable control and the mode and ending with the
                                // interrupt block. Each SelectedIndex change can fire its handler,
                                // so a handler that adjusts later controls runs before those
                                // controls get their stored values.
                                cmbBx_HSInputControl.SelectedIndex = iHSC_EnableContrl;
                                // The stored mode index is compared with the item count before
                                // use. Example: with 4 items a stored 2 selects item 2. A stored 6
                                // takes the else branch, which sets cmbBx_HSInputControl back to 0
                                // and leaves the mode combo as it was.
                                if (iHSC_ConfigratnMode <= cmb_ConfigurationModeX0.Items.Count)
                                    cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
                                else
                                    cmbBx_HSInputControl.SelectedIndex = 0;
                                // These indexes go into their combos with no range check, so each
                                // stored value must already lie within -1 to Items.Count - 1 of
                                // its combo, or the setter throws ArgumentOutOfRangeException.
                                cmbBx_Modes.SelectedIndex = iUpDown_Mode;
                                cmbBx_EdgeSelectionX0.SelectedIndex = iEdge;
                                cmbBx_CountingDirectionX0.SelectedIndex = iCounting_Direction;
                                cmbBx_ResetSel.SelectedIndex = iResetSelection;
                                // Convert.ToBoolean turns a numeric value into false for 0 and
                                // true for any other value. Example: a stored 0 unchecks
                                // chkBx_Rate, and a stored 1 or 2 checks it.
                                chkBx_Rate.Checked = Convert.ToBoolean(btRateCalculation);
                                // The stored value is converted to decimal. It must fit the
                                // control's Minimum and Maximum, or NumericUpDown.Value throws
                                // ArgumentOutOfRangeException.
                                NUD_RateSpanReg.Value = (decimal)uiRateSpanRegister;
                                chkBx_actionOnPreset.Checked = Convert.ToBoolean(btActionOnPreset);
                                cmbBx_PresetValueX0.SelectedIndex = iPreset_Value;
                                NUD_KPresetValue.Value = (decimal)uiKPreset_TxtValue;
                                // The radio buttons test for exactly 1, unlike the check boxes
                                // above. A stored 2 would check chkBx_Rate through
                                // Convert.ToBoolean but leave rdbtn_forceOpCH0 unchecked.
                                if (btForceOutpt_Control == 1)
                                    rdbtn_forceOpCH0.Checked = true;
                                else
                                    rdbtn_forceOpCH0.Checked = false;
                                // rbtn_turnOn_preset and rbtn_turnOff_preset are set from two
                                // separate stored fields, so each one follows its own field and
                                // neither is derived from the other here.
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
                                // The combo index is bounded by HW_IntrptBlockList.Count. A value
                                // above that count falls back to index 0. Example: with 3 blocks
                                // in the list, a stored 5 selects index 0 and a stored 2 selects
                                // index 2.
                                if (iExecuteInterruptLogic <= HW_IntrptBlockList.Count)
                                    cmb_ExecuteLogicBlock.SelectedIndex = iExecuteInterruptLogic;
                                else
                                    cmb_ExecuteLogicBlock.SelectedIndex = 0;
                            }
                        }
                        // tabpage_X0 is disabled by any one of four conditions on channels 4 and
                        // 1. Channel 4 is confirmed in "Single Phase Two Input" or "Quadrature"
                        // with iResetSelection4 == 2, or channel 1 is confirmed in "Single Phase
                        // Input" with iResetSelection1 == 2, or either channel is confirmed with
                        // its mode still at "- - Select - -" and reset selection 2. The nesting
                        // works as one OR, because every match gives false.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && iResetSelection4 == 2)
                            tabpage_X0.Enabled = false;
                        else
                        {
                            // The text tests are exact, case-sensitive string comparisons against
                            // the live combo Text. Renaming an item in a combo stops the matching
                            // rule from firing, and the page then stays enabled.
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase1 && iResetSelection1 == 2 && cmb_ConfigurationModeX1.Text == "Single Phase Input")
                                tabpage_X0.Enabled = false;
                            else
                            {
                                // Example: ConfirmFlagFLBase4 true, cmb_ConfigurationModeX4.Text
                                // "- - Select - -" and iResetSelection4 == 2 reach this test after
                                // the two above fail, and tabpage_X0 is disabled. With
                                // iResetSelection4 == 1 this test fails and the last check, on
                                // channel 1, decides.
                                if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && cmb_ConfigurationModeX4.Text == "- - Select - -" && iResetSelection4 == 2)
                                    tabpage_X0.Enabled = false;
                                else
                                {
                                    // This rule runs after the reset or restore above, so the
                                    // channel's controls are filled even when its page ends up
                                    // disabled.
                                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase1 && cmb_ConfigurationModeX1.Text == "- - Select - -" && iResetSelection1 == 2)
                                        tabpage_X0.Enabled = false;
                                    else
                                    {
                                        // Enabled is set to true explicitly, so a page disabled on
                                        // an earlier visit becomes usable again once none of the
                                        // four conditions holds.
                                        tabpage_X0.Enabled = true;
                                    }
                                }
                            }
                        }
                        // HW_IntrptBlockList_Validation runs only after the page's Enabled state
                        // is settled, and it receives the same tab index that chose this case.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                    }
                    break;
                // Channel 1 goes through the same stages as channel 0. Its Enabled rule depends on
                // channel 0 alone, and its reset also checks rbtn_turnOn_preset1 before setting
                // the other defaults.
                case 1:
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    if (!blUnUsedTab)
                    {
                        if (!(btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1))
                        {
                            // rbtn_turnOn_preset1 is checked as the default. The channel 0 reset
                            // never touches rbtn_turnOn_preset, so there that button keeps its
                            // earlier state after a reset.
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
                            // lbl_RateSpan1 and lbl_ms1 are greyed together with NUD_RateSpanReg1,
                            // keeping the whole rate span row inactive while chkBx_Rate1 is
                            // unchecked.
                            lbl_RateSpan1.Enabled = false;
                            NUD_RateSpanReg1.Enabled = false;
                            lbl_ms1.Enabled = false;
                            chkBx_Rate1.Checked = false;
                            rdbtn_forceOpCH1.Checked = false;
                            rdbtn_ExecuteLogicCH1.Checked = false;
                            // The handler runs after chkBx_actionOnPreset1 has been unchecked,
                            // with null sender and EventArgs. It covers the case where the box was
                            // already unchecked and no CheckedChanged event fired.
                            chkBx_actionOnPreset1_CheckedChanged(null, null);
                            cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                            lbl_rateReg1.Enabled = false;
                            lbl_pulsesPerScanReg1.Enabled = false;
                            // Secondform is cleared in the reset branch of every channel, so it
                            // spares the mode combo on at most one reset.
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
                            // AddConfigureValueForTab1 comes after all defaults, including the
                            // second write of cmb_ExecuteLogicBlock1, so it sees the finished
                            // reset state.
                            AddConfigureValueForTab1();
                        }
                        else
                        {
                            // True only when btnConfigFlag1 is false and ConfirmFlagFLBase1 is
                            // true. With btnConfigFlag1 true, channel 1's controls stay as they
                            // are.
                            if (!(btnConfigFlag1 || !IOWiz_HSCFLBase.ConfirmFlagFLBase1))
                            {
                                cmbBx_HSInputControl1.SelectedIndex = iHSC_EnableContrl1;
                                // The stored mode index goes to cmb_ConfigurationModeX1 with no
                                // item-count comparison, as it also does for channels 3, 5 and 7.
                                // iHSC_ConfigratnMode1 must therefore lie within -1 to Items.Count
                                // - 1, or the setter throws ArgumentOutOfRangeException.
                                cmb_ConfigurationModeX1.SelectedIndex = iHSC_ConfigratnMode1;
                                cmbBx_Modes1.SelectedIndex = iUpDown_Mode1;
                                cmbBx_EdgeSelectionX1.SelectedIndex = iEdge1;
                                cmbBx_CountingDirectionX1.SelectedIndex = iCounting_Direction1;
                                cmbBx_ResetSel1.SelectedIndex = iResetSelection1;
                                chkBx_Rate1.Checked = Convert.ToBoolean(btRateCalculation1);
                                NUD_RateSpanReg1.Value = (decimal)uiRateSpanRegister1;
                                chkBx_actionOnPreset1.Checked = Convert.ToBoolean(btActionOnPreset1);
                                cmbBx_PresetValueX1.SelectedIndex = iPreset_Value1;
                                NUD_KPresetValue1.Value = (decimal)uiKPreset_TxtValue1;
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
                                // As on channel 0, a stored block index above
                                // HW_IntrptBlockList.Count falls back to index 0 of
                                // cmb_ExecuteLogicBlock1.
                                if (iExecuteInterruptLogic1 <= HW_IntrptBlockList.Count)
                                    cmb_ExecuteLogicBlock1.SelectedIndex = iExecuteInterruptLogic1;
                                else
                                    cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                            }
                        }
                        // tabPage_X1 depends only on channel 0. A confirmed channel 0 in "Single
                        // Phase Two Input" or "Quadrature" disables it whatever iResetSelection
                        // holds. Example: "Quadrature" with iResetSelection 0 gives disabled,
                        // while "Single Phase Input" with iResetSelection 1 fails all three tests
                        // and gives enabled.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature")))
                            tabPage_X1.Enabled = false;
                        else
                        {
                            // These tests read iResetSelection, the stored channel 0 field, and
                            // not the current index of cmbBx_ResetSel. A reset choice on the
                            // channel 0 page counts here only as far as it has been stored in that
                            // field.
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "Single Phase Input" && iResetSelection == 2))
                                tabPage_X1.Enabled = false;
                            else
                            {
                                // A channel 0 whose mode combo still shows "- - Select - -"
                                // disables tabPage_X1 only when iResetSelection is 2 and
                                // ConfirmFlagFLBase0 is set.
                                if (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "- - Select - -" && iResetSelection == 2))
                                    tabPage_X1.Enabled = false;
                                else
                                {
                                    // Enabled is restored whenever none of the three channel 0
                                    // tests holds, so tabPage_X1 can become usable again after
                                    // channel 0 changes.
                                    tabPage_X1.Enabled = true;
                                }
                            }
                        }
                        // Called last for channel 1, with index 1, after the page's Enabled state
                        // is decided.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                    }
                    break;
                // Channel 2 has the same structure as channel 0, with channels 6 and 3 in place of
                // 4 and 1 in its Enabled rule. Its reset also disables controls that channel 0
                // only clears.
                case 2:
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    if (!blUnUsedTab)
                    {
                        if (!(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2))
                        {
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
                            // From channel 2 upward the reset disables the Rate and
                            // action-on-preset boxes as well as unchecking them. Channels 0 and 1
                            // only uncheck theirs, so there the boxes stay usable after a reset.
                            chkBx_Rate2.Enabled = false;
                            chkBx_actionOnPreset2.Enabled = false;
                            lbl_ms2.Enabled = false;
                            NUD_RateSpanReg2.Enabled = false;
                            chkBx_Rate2.Checked = false;
                            rdbtn_forceOpCH2.Checked = false;
                            rdbtn_ExecuteLogicCH2.Checked = false;
                            // By the time the handler runs, chkBx_actionOnPreset2 is both
                            // unchecked and disabled, so the handler sees that combined state and
                            // gets null arguments.
                            chkBx_actionOnPreset2_CheckedChanged(null, null);
                            lbl_rateReg2.Enabled = false;
                            lbl_pulsesPerScanReg2.Enabled = false;
                            Secondform = false;
                            NUD_RateSpanReg2.Value = 0;
                            NUD_KPresetValue2.Value = 0;
                            NUD_KPresetValue2.Enabled = false;
                            cmbBx_PresetValueX2.SelectedIndex = 0;
                            cmb_ExecuteLogicBlock2.SelectedIndex = 0;
                            // AddConfigureValueForTab2 runs after every default, including the
                            // zeroed numeric controls and the first index of both combos.
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            // True only for a confirmed channel 2 without btnConfigFlag2;
                            // otherwise the controls keep their current values.
                            if (!(btnConfigFlag2 || !IOWiz_HSCFLBase.ConfirmFlagFLBase2))
                            {
                                cmbBx_HSInputControl2.SelectedIndex = iHSC_EnableContrl2;
                                // Same item-count comparison as on channel 0. A stored mode above
                                // the count resets cmbBx_HSInputControl2 to 0 and leaves the mode
                                // combo unchanged.
                                if (iHSC_ConfigratnMode2 <= cmb_ConfigurationModeX2.Items.Count)
                                    cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;
                                else
                                    cmbBx_HSInputControl2.SelectedIndex = 0;
                                cmbBx_Modes2.SelectedIndex = iUpDown_Mode2;
                                cmbBx_EdgeSelectionX2.SelectedIndex = iEdge2;
                                cmbBx_CountingDirectionX2.SelectedIndex = iCounting_Direction2;
                                cmbBx_ResetSel2.SelectedIndex = iResetSelection2;
                                // Convert.ToBoolean maps 0 to unchecked and any other value to
                                // checked, while the radio buttons below check only on exactly 1.
                                chkBx_Rate2.Checked = Convert.ToBoolean(btRateCalculation2);
                                NUD_RateSpanReg2.Value = (decimal)uiRateSpanRegister2;
                                chkBx_actionOnPreset2.Checked = Convert.ToBoolean(btActionOnPreset2);
                                cmbBx_PresetValueX2.SelectedIndex = iPreset_Value2;
                                NUD_KPresetValue2.Value = (decimal)uiKPreset_TxtValue2;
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
                            }
                        }
                        // tabpage_X2 follows the same four-test rule as tabpage_X0, with channel 6
                        // as the partner for the two-input and quadrature modes and channel 3 for
                        // single phase input. Each partner also disables the page at "- - Select -
                        // -" with reset selection 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")) && iResetSelection6 == 2)
                            tabpage_X2.Enabled = false;
                        else
                        {
                            // iResetSelection3 is tested before the text here. The order does not
                            // change the outcome, since both parts must hold.
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase3 && (iResetSelection3 == 2 && cmb_ConfigurationModeX3.Text == "Single Phase Input"))
                                tabpage_X2.Enabled = false;
                            else
                            {
                                if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && (cmb_ConfigurationModeX6.Text == "- - Select - -" && iResetSelection6 == 2))
                                    tabpage_X2.Enabled = false;
                                else
                                {
                                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase3 && (cmb_ConfigurationModeX3.Text == "- - Select - -" && iResetSelection3 == 2))
                                        tabpage_X2.Enabled = false;
                                    else
                                    {
                                        tabpage_X2.Enabled = true;
                                    }
                                }
                            }
                        }
                        // HW_IntrptBlockList_Validation runs for channel 2 only after tabpage_X2
                        // has its final Enabled value.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                    }
                    break;
                // Channel 3 mirrors channel 1: only channel 2 decides its Enabled state, and its
                // reset checks rbtn_turnOn_preset3 first.
                case 3:
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    if (!blUnUsedTab)
                    {
                        if (!(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3))
                        {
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
                            chkBx_actionOnPreset3_CheckedChanged(null, null);
                            cmb_ExecuteLogicBlock3.SelectedIndex = 0;
                            lbl_rateReg3.Enabled = false;
                            lbl_pulsesPerScanReg3.Enabled = false;
                            Secondform = false;
                            NUD_RateSpanReg3.Value = 0;
                            NUD_KPresetValue3.Value = 0;
                            NUD_KPresetValue3.Enabled = false;
                            cmb_ExecuteLogicBlock3.SelectedIndex = 0;
                            // cmbBx_PresetValueX3 is disabled after its index has already gone
                            // back to 0, so the selection stays at index 0 on the page until
                            // something enables the combo again.
                            cmbBx_PresetValueX3.Enabled = false;
                            // AddConfigureValueForTab3 is called with every control at its default
                            // and with the Rate, action-on-preset and preset-value controls
                            // disabled.
                            AddConfigureValueForTab3();
                        }
                        else
                        {
                            if (!(btnConfigFlag3 || !IOWiz_HSCFLBase.ConfirmFlagFLBase3))
                            {
                                cmbBx_HSInputControl3.SelectedIndex = iHSC_EnableContrl3;
                                // Like channel 1, the stored mode index is assigned with no count
                                // comparison, so iHSC_ConfigratnMode3 must be a valid index of
                                // cmb_ConfigurationModeX3.
                                cmb_ConfigurationModeX3.SelectedIndex = iHSC_ConfigratnMode3;
                                cmbBx_Modes3.SelectedIndex = iUpDown_Mode3;
                                cmbBx_EdgeSelectionX3.SelectedIndex = iEdge3;
                                cmbBx_CountingDirectionX3.SelectedIndex = iCounting_Direction3;
                                cmbBx_ResetSel3.SelectedIndex = iResetSelection3;
                                chkBx_Rate3.Checked = Convert.ToBoolean(btRateCalculation3);
                                NUD_RateSpanReg3.Value = (decimal)uiRateSpanRegister3;
                                chkBx_actionOnPreset3.Checked = Convert.ToBoolean(btActionOnPreset3);
                                cmbBx_PresetValueX3.SelectedIndex = iPreset_Value3;
                                NUD_KPresetValue3.Value = (decimal)uiKPreset_TxtValue3;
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
                            }
                        }
                        // tabpage_X3 depends only on channel 2. "Single Phase Two Input" or
                        // "Quadrature" on a confirmed channel 2 disables it regardless of
                        // iResetSelection2, while the other two modes disable it only with
                        // iResetSelection2 == 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")))
                            tabpage_X3.Enabled = false;
                        else
                        {
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && (cmb_ConfigurationModeX2.Text == "Single Phase Input" && iResetSelection2 == 2))
                                tabpage_X3.Enabled = false;
                            else
                            {
                                if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && (cmb_ConfigurationModeX2.Text == "- - Select - -" && iResetSelection2 == 2))
                                    tabpage_X3.Enabled = false;
                                else
                                {
                                    tabpage_X3.Enabled = true;
                                }
                            }
                        }
                        // Called last for channel 3, after the Enabled rule.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                    }
                    break;
                // Channel 4 mirrors channel 0, with channels 0 and 5 as the partners in its
                // Enabled rule. Its reset disables more controls than channels 2 and 3 do.
                case 4:
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    if (!blUnUsedTab)
                    {
                        if (!(btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4))
                        {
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
                            // From channel 4 upward cmbBx_ModesN is disabled as well as reset to
                            // index 0, so the mode cannot be changed on the page right after a
                            // reset.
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
                            AddConfigureValueForTab4();
                        }
                        else
                        {
                            if (!(btnConfigFlag4 || !IOWiz_HSCFLBase.ConfirmFlagFLBase4))
                            {
                                cmbBx_HSInputControl4.SelectedIndex = iHSC_EnableContrl4;
                                // A stored mode index above the item count resets
                                // cmbBx_HSInputControl4 to 0 and leaves cmb_ConfigurationModeX4 as
                                // it was.
                                if (iHSC_ConfigratnMode4 <= cmb_ConfigurationModeX4.Items.Count)
                                    cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                                else
                                    cmbBx_HSInputControl4.SelectedIndex = 0;
                                cmbBx_Modes4.SelectedIndex = iUpDown_Mode4;
                                cmbBx_EdgeSelectionX4.SelectedIndex = iEdge4;
                                cmbBx_CountingDirectionX4.SelectedIndex = iCounting_Direction4;
                                cmbBx_ResetSel4.SelectedIndex = iResetSelection4;
                                chkBx_Rate4.Checked = Convert.ToBoolean(btRateCalculation4);
                                NUD_RateSpanReg4.Value = (decimal)uiRateSpanRegister4;
                                chkBx_actionOnPreset4.Checked = Convert.ToBoolean(btActionOnPreset4);
                                cmbBx_PresetValueX4.SelectedIndex = iPreset_Value4;
                                NUD_KPresetValue4.Value = (decimal)uiKPreset_TxtValue4;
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
                            }
                        }
                        // tabpage_X4 checks channels 0 and 5. Channel 0 in "Single Phase Two
                        // Input" or "Quadrature" disables it only with iResetSelection == 2,
                        // unlike tabPage_X1, where those modes disable the page whatever the reset
                        // selection.
                        if (((IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature")) && iResetSelection == 2))
                            tabpage_X4.Enabled = false;
                        else
                        {
                            // Example: ConfirmFlagFLBase5 true, cmb_ConfigurationModeX5.Text
                            // "Single Phase Input" and iResetSelection5 == 2 disable tabpage_X4
                            // even when channel 0 matches none of its tests.
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && (cmb_ConfigurationModeX5.Text == "Single Phase Input" && iResetSelection5 == 2))
                                tabpage_X4.Enabled = false;
                            else
                            {
                                if ((IOWiz_HSCFLBase.ConfirmFlagFLBase0 && (cmb_ConfigurationModeX0.Text == "- - Select - -" && iResetSelection == 2)))
                                    tabpage_X4.Enabled = false;
                                else
                                {
                                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && (cmb_ConfigurationModeX5.Text == "- - Select - -" && iResetSelection5 == 2))
                                        tabpage_X4.Enabled = false;
                                    else
                                    {
                                        tabpage_X4.Enabled = true;
                                    }
                                }
                            }
                        }
                        // HW_IntrptBlockList_Validation receives index 4 after tabpage_X4 is
                        // settled.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                    }
                    break;
                // Channel 5 mirrors channel 1: channel 4 alone decides its Enabled state, and its
                // reset checks rbtn_turnOn_preset5 first.
                case 5:
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    if (!blUnUsedTab)
                    {
                        if (!(btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                        {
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
                            // From channel 5 upward grpBx_select5 and its counterparts are
                            // disabled too, so on these channels the reset leaves the whole group
                            // inactive.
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
                        else
                        {
                            if (!(btnConfigFlag5 || !IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                            {
                                cmbBx_HSInputControl5.SelectedIndex = iHSC_EnableContrl5;
                                // Assigned with no count comparison, so iHSC_ConfigratnMode5 must
                                // already be a valid index of cmb_ConfigurationModeX5.
                                cmb_ConfigurationModeX5.SelectedIndex = iHSC_ConfigratnMode5;
                                cmbBx_Modes5.SelectedIndex = iUpDown_Mode5;
                                cmbBx_EdgeSelectionX5.SelectedIndex = iEdge5;
                                cmbBx_CountingDirectionX5.SelectedIndex = iCounting_Direction5;
                                cmbBx_ResetSel5.SelectedIndex = iResetSelection5;
                                chkBx_Rate5.Checked = Convert.ToBoolean(btRateCalculation5);
                                NUD_RateSpanReg5.Value = (decimal)uiRateSpanRegister5;
                                chkBx_actionOnPreset5.Checked = Convert.ToBoolean(btActionOnPreset5);
                                cmbBx_PresetValueX5.SelectedIndex = iPreset_Value5;
                                NUD_KPresetValue5.Value = (decimal)uiKPreset_TxtValue5;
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
                            }
                        }
                        // tabpage_X5 follows the same three-test rule as tabPage_X1, with channel
                        // 4 in place of channel 0 and iResetSelection4 in place of
                        // iResetSelection.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")))
                            tabpage_X5.Enabled = false;
                        else
                        {
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (cmb_ConfigurationModeX4.Text == "Single Phase Input" && iResetSelection4 == 2))
                                tabpage_X5.Enabled = false;
                            else
                            {
                                if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (cmb_ConfigurationModeX4.Text == "- - Select - -" && iResetSelection4 == 2))
                                    tabpage_X5.Enabled = false;
                                else
                                {
                                    tabpage_X5.Enabled = true;
                                }
                            }
                        }
                        // Called last for channel 5, with index 5.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                    }
                    break;
                // Channel 6 mirrors channel 0, with channels 2 and 7 as partners. It also sets the
                // visibility of lbl_ForceControl6 from ProductID before the Enabled rule.
                case 6:
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    if (!blUnUsedTab)
                    {
                        if (!(btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6))
                        {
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
                            // The preset-value and mode combos, the K preset control and
                            // grpBx_select6 are all disabled, matching the reset of channels 5 and
                            // 7.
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
                            AddConfigureValueForTab6();
                        }
                        else
                        {
                            if (!(btnConfigFlag6 || !IOWiz_HSCFLBase.ConfirmFlagFLBase6))
                            {
                                cmbBx_HSInputControl6.SelectedIndex = iHSC_EnableContrl6;
                                // A stored mode index above the item count resets
                                // cmbBx_HSInputControl6 to 0 and leaves cmb_ConfigurationModeX6
                                // unchanged.
                                if (iHSC_ConfigratnMode6 <= cmb_ConfigurationModeX6.Items.Count)
                                    cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                                else
                                    cmbBx_HSInputControl6.SelectedIndex = 0;
                                cmbBx_Modes6.SelectedIndex = iUpDown_Mode6;
                                cmbBx_EdgeSelectionX6.SelectedIndex = iEdge6;
                                cmbBx_CountingDirectionX6.SelectedIndex = iCounting_Direction6;
                                cmbBx_ResetSel6.SelectedIndex = iResetSelection6;
                                chkBx_Rate6.Checked = Convert.ToBoolean(btRateCalculation6);
                                NUD_RateSpanReg6.Value = (decimal)uiRateSpanRegister6;
                                chkBx_actionOnPreset6.Checked = Convert.ToBoolean(btActionOnPreset6);
                                cmbBx_PresetValueX6.SelectedIndex = iPreset_Value6;
                                NUD_KPresetValue6.Value = (decimal)uiKPreset_TxtValue6;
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
                            }
                        }
                        // lbl_ForceControl6 is shown for any ProductID other than the twelve
                        // values listed and hidden for those twelve. Channel 7 uses the same list,
                        // so keeping the two lists equal keeps both labels in step.
                        if ((ProductID != 1310) && (ProductID != 1311) && (ProductID != 1312) && (ProductID != 1757) && (ProductID != 1760) && (ProductID != 1768) && (ProductID != 1769) && (ProductID != 1872) && (ProductID != 1873) && (ProductID != 1876) && (ProductID != 1758) && (ProductID != 1759))
                            lbl_ForceControl6.Visible = true;
                        else
                            lbl_ForceControl6.Visible = false;
                        // tabpage_X6 follows the four-test rule of tabpage_X2, with channel 2 as
                        // the two-input or quadrature partner and channel 7 as the single phase
                        // input partner, each needing reset selection 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")) && iResetSelection2 == 2)
                            tabpage_X6.Enabled = false;
                        else
                        {
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase7 && (cmb_ConfigurationModeX7.Text == "Single Phase Input" && iResetSelection7 == 2))
                                tabpage_X6.Enabled = false;
                            else
                            {
                                if (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && (cmb_ConfigurationModeX2.Text == "- - Select - -" && iResetSelection2 == 2))
                                    tabpage_X6.Enabled = false;
                                else
                                {
                                    if (IOWiz_HSCFLBase.ConfirmFlagFLBase7 && (cmb_ConfigurationModeX7.Text == "- - Select - -" && iResetSelection7 == 2))
                                        tabpage_X6.Enabled = false;
                                    else
                                    {
                                        tabpage_X6.Enabled = true;
                                    }
                                }
                            }
                        }
                        // HW_IntrptBlockList_Validation runs after both the ProductID label and
                        // the Enabled rule have been applied for channel 6.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
                    }
                    break;
                // Channel 7 mirrors channel 1 with channel 6 as its only partner. Like channel 6,
                // it also sets lbl_ForceControl7 from ProductID.
                case 7:
                    EnableDisableTabAsPID(TBC_ChannelNo.SelectedIndex);
                    if (!blUnUsedTab)
                    {
                        if (!(btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7))
                        {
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
                            // grpBx_select7, the K preset control and the rate span control are
                            // disabled together, so channel 7's reset leaves the same set of
                            // controls inactive as channels 5 and 6.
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
                        else
                        {
                            if (!(btnConfigFlag7 || !IOWiz_HSCFLBase.ConfirmFlagFLBase7))
                            {
                                cmbBx_HSInputControl7.SelectedIndex = iHSC_EnableContrl7;
                                // Assigned with no count comparison, so iHSC_ConfigratnMode7 must
                                // be a valid index of cmb_ConfigurationModeX7.
                                cmb_ConfigurationModeX7.SelectedIndex = iHSC_ConfigratnMode7;
                                cmbBx_Modes7.SelectedIndex = iUpDown_Mode7;
                                cmbBx_EdgeSelectionX7.SelectedIndex = iEdge7;
                                cmbBx_CountingDirectionX7.SelectedIndex = iCounting_Direction7;
                                cmbBx_ResetSel7.SelectedIndex = iResetSelection7;
                                chkBx_Rate7.Checked = Convert.ToBoolean(btRateCalculation7);
                                NUD_RateSpanReg7.Value = (decimal)uiRateSpanRegister7;
                                chkBx_actionOnPreset7.Checked = Convert.ToBoolean(btActionOnPreset7);
                                cmbBx_PresetValueX7.SelectedIndex = iPreset_Value7;
                                NUD_KPresetValue7.Value = (decimal)uiKPreset_TxtValue7;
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
                                if (iExecuteInterruptLogic7 <= HW_IntrptBlockList.Count)
                                    cmb_ExecuteLogicBlock7.SelectedIndex = iExecuteInterruptLogic7;
                                else
                                    cmb_ExecuteLogicBlock7.SelectedIndex = 0;

                            }
                        }
                        // Same twelve-value ProductID list as channel 6. The label shows for every
                        // other ProductID and is hidden for these.
                        if ((ProductID != 1310) && (ProductID != 1311) && (ProductID != 1312) && (ProductID != 1757) && (ProductID != 1760) && (ProductID != 1768) && (ProductID != 1769) && (ProductID != 1872) && (ProductID != 1873) && (ProductID != 1876) && (ProductID != 1758) && (ProductID != 1759))
                            lbl_ForceControl7.Visible = true;
                        else
                            lbl_ForceControl7.Visible = false;
                        // tabpage_X7 depends only on channel 6. "Single Phase Two Input" or
                        // "Quadrature" there disables it regardless of iResetSelection6, and the
                        // other two modes disable it only with iResetSelection6 == 2.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")))
                            tabpage_X7.Enabled = false;
                        else
                        {
                            if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && (cmb_ConfigurationModeX6.Text == "Single Phase Input" && iResetSelection6 == 2))
                                tabpage_X7.Enabled = false;
                            else
                            {
                                if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && (cmb_ConfigurationModeX6.Text == "- - Select - -" && iResetSelection6 == 2))
                                    tabpage_X7.Enabled = false;
                                else
                                {
                                    tabpage_X7.Enabled = true;
                                }
                            }
                        }
                        // Called last for channel 7, with index 7, after the label and the Enabled
                        // rule.
                        HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);

                    }
                    // The break ends the channel 7 case; as in every other case, control then
                    // leaves the handler.
                    break;
            }
        }
    }
}
