/*
 * Event handlers for the X1 and X2 counter channel tabs keep each tab's controls in line with the
 * chosen configuration mode, reset source, preset source, rate option and action-on-preset option.
 * A change of configuration mode rewrites the register labels and checks the hardware interrupt
 * channel lists. It then checks the state of other channels whose inputs the new mode would use,
 * asks before clearing those channels, and then enables, disables or resets the tab's controls.
 * Handlers call one another directly with null arguments. Setting SelectedIndex also raises
 * further change events, so one user action can cascade through several handlers. Shared state
 * includes btnConfigFlag1 and btnConfigFlag2, which these handlers clear, the IOWiz_HSCFLBase
 * confirm flags, which they only read, and fields that record the last mode chosen.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        #region ConfigurationModeX1_SelectedIndexChanged
        /// <summary>
        /// Runs when channel X1's configuration mode changes. Mode 1 is the only index that enables
        /// the X1 controls here; index 0, 2, 3 or -1 all take the disabling branch.
        /// </summary>
        private void ConfigurationModeX1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The register and bit addresses shown on the X1 tab are fixed text and are written
            // again on every mode change, whatever the new mode is.
            lbl_HS_CounterReg1.Text = "High Speed Counter Register : MW0021";
            lbl_HS_IP_control1.Text = "HSC Enable Bit : M00400";
            lbl_rateReg1.Text = "Rate Reg : MW1740";
            lbl_pulsesPerScanReg1.Text = "Pulses Per Scan Reg : MW1744 ";
            lbl_CountingDir1.Text = "Direction Control Bit : M00097";
            lbl_HS_IP_control1.Text = "HSC Enable Bit : M00400";

            // Before mode 1 is applied, the code may ask whether to clear channel X0's
            // configuration. It asks only when selectedindexX1 is 2 or 3, ConfirmFlagFLBase0 is
            // set and IsFormOpen is true.
            if (cmb_ConfigurationModeX1.SelectedIndex == 1)
            {
                if ((selectedindexX1 == 2 || selectedindexX1 == 3) && IOWiz_HSCFLBase.ConfirmFlagFLBase0 && IsFormOpen)
                {
                    try
                    {
                        // Any exception raised inside this try block is caught and ignored, and
                        // the handler then continues to the enabling steps below.
                        DialogResult myDialog = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            // On Yes, channel X0's input control and mode are put to index 0
                            // before AddConfigureValueForTab0 is called, so that call runs with
                            // the X0 controls already cleared.
                            cmbBx_HSInputControl.SelectedIndex = 0;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            AddConfigureValueForTab0();
                        }
                        else
                        {
                            // On No, the X1 mode goes back to 0 and the X1 tab is disabled. The
                            // return then skips every later step of this call, including the
                            // update of ComboBoxIndexXo.
                            Secondform = true;
                            // Changing SelectedIndex raises this combo box's SelectedIndexChanged
                            // event, so any handler attached to it runs at index 0 before the next
                            // line.
                            cmb_ConfigurationModeX1.SelectedIndex = 0;
                            tabPage_X1.Enabled = false;
                            cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // This is tested again, and not joined with the check above, because the Yes path and
            // a skipped dialog must both fall through to the same control set-up.
            if (cmb_ConfigurationModeX1.SelectedIndex == 1)
            {
                chkBx_Rate1.Enabled = true;
                chkBx_actionOnPreset1.Enabled = true;
                lbl_ModeInput1.Text = "";
                lbl_direction1.Text = "";
                lbl_edgeSelection1.Enabled = true;
                cmbBx_EdgeSelectionX1.Enabled = true;
                lbl_Mode1.Enabled = false;
                lbl_countingDirection1.Enabled = true;
                cmbBx_Modes1.SelectedIndex = 0;
                cmbBx_Modes1.Enabled = false;
                cmbBx_CountingDirectionX1.Enabled = true;
                cmbBx_ResetSel1.Enabled = true;
                lbl_CountingDir1.Enabled = true;
                cmbBx_PresetValueX1.SelectedIndex = 0;
                cmbBx_PresetValueX1.Enabled = true;
                cmbBx_ResetSel1.SelectedIndex = 0;
            }
            else
            {
                // Leaving mode 1 also clears the choices made under it (input control, check
                // boxes, logic block, reset, edge, preset, direction), so a later return to mode 1
                // starts from the defaults.
                lbl_ModeInput1.Text = "";
                lbl_direction1.Text = "";
                lbl_edgeSelection1.Enabled = false;
                lbl_Mode1.Enabled = false;
                lbl_countingDirection1.Enabled = false;
                cmbBx_Modes1.SelectedIndex = 0;
                cmbBx_Modes1.Enabled = false;
                cmbBx_CountingDirectionX1.Enabled = false;
                cmbBx_EdgeSelectionX1.Enabled = false;
                chkBx_Rate1.Enabled = false;
                chkBx_actionOnPreset1.Enabled = false;
                cmbBx_HSInputControl1.SelectedIndex = 0;
                chkBx_actionOnPreset1.Checked = false;
                chkBx_Rate1.Checked = false;
                cmb_ExecuteLogicBlock1.SelectedIndex = 0;
                cmbBx_ResetSel1.SelectedIndex = 0;
                cmbBx_ResetSel1.Enabled = false;
                cmbBx_EdgeSelectionX1.SelectedIndex = 0;
                cmbBx_PresetValueX1.SelectedIndex = 0;
                lbl_CountingDir1.Enabled = false;
                cmbBx_CountingDirectionX1.SelectedIndex = 0;
            }
            // The check boxes are unchecked only when either flag is set. In every case
            // btnConfigFlag1 is false after this block, because it is cleared when true and left
            // false otherwise.
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
            {
                chkBx_Rate1.Checked = false;
                chkBx_actionOnPreset1.Checked = false;
                btnConfigFlag1 = false;
            }
            // The reset selection is put back to 0 on every mode change, even when mode 1 has just
            // set it.
            cmbBx_ResetSel1.SelectedIndex = 0;
            // Both check-box handlers are called directly because CheckedChanged fires only when
            // the value changes. If a box was already unchecked, the direct call still applies its
            // disabled state. The shown handlers never read sender or e, so null is accepted.
            chkBx_actionOnPreset1_CheckedChanged(null, null);
            chkBx_Rate1_CheckedChanged(null, null);
            // The mode is recorded in ComboBoxIndexXo only after all resets are done. The No paths
            // above return before this line.
            ComboBoxIndexXo = cmb_ConfigurationModeX1.SelectedIndex;
        }

        #endregion ConfigurationModeX1_SelectedIndexChanged
        #region cmbBx_Modes1_SelectedIndexChanged
        /// <summary>
        /// Sets the two input-description labels for X1 from the pair of mode and sub-mode. Under
        /// mode 1, sub-mode 1 means pulse plus direction and sub-mode 2 means up and down pulses.
        /// Under mode 2, sub-mode 1 or 2 shows the A/B phase inputs. Any other pair clears both
        /// labels.
        /// </summary>
        private void cmbBx_Modes1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the configuration mode is neither 1 nor 2 (for example 0 or 3), neither branch
            // runs and the labels keep their last text.
            if (cmb_ConfigurationModeX1.SelectedIndex == 1)
            {
                if (cmbBx_Modes1.SelectedIndex == 1)
                {
                    this.lbl_ModeInput1.Text = "Pulse Input:X0";
                    this.lbl_direction1.Text = "Direction Input:X1";
                }
                else if (cmbBx_Modes1.SelectedIndex == 2)
                {
                    this.lbl_ModeInput1.Text = "Pulse Input:X0-UpCount";
                    this.lbl_direction1.Text = "Pulse Input:X1-DownCount";
                }
                else
                {
                    this.lbl_ModeInput1.Text = "";
                    this.lbl_direction1.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX1.SelectedIndex == 2)
            {
                if ((cmbBx_Modes1.SelectedIndex == 1) || (cmbBx_Modes1.SelectedIndex == 2))
                {
                    this.lbl_ModeInput1.Text = "A Phase Pulse Input:X0";
                    this.lbl_direction1.Text = "B Phase Pulse Input:X1";
                }
                else
                {
                    this.lbl_ModeInput1.Text = "";
                    this.lbl_direction1.Text = "";
                }
            }
            // This has the same net effect as in the other handlers: btnConfigFlag1 ends false.
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }
        #endregion cmbBx_Modes1_SelectedIndexChanged
        #region cmbBx_PresetValueX1_SelectedIndexChanged
        /// <summary>
        /// Only preset source index 1 shows and enables the numeric preset entry. Index 0, -1 or
        /// any higher index hides it.
        /// </summary>
        private void cmbBx_PresetValueX1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX1.SelectedIndex == 0)
            {
                NUD_KPresetValue1.Enabled = false;
                NUD_KPresetValue1.Visible = false;
            }
            else if (cmbBx_PresetValueX1.SelectedIndex == 1)
            {
                NUD_KPresetValue1.Enabled = true;
                NUD_KPresetValue1.Visible = true;
            }
            else
            {
                NUD_KPresetValue1.Enabled = false;
                NUD_KPresetValue1.Visible = false;
            }
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }
        #endregion cmbBx_PresetValueX1_SelectedIndexChanged
        #region cmbBx_ResetSel1_SelectedIndexChanged
        /// <summary>
        /// Shows which reset bit or physical input channel X1 uses. Index 1 selects the internal
        /// reset bit M00401. Index 2 selects a physical reset and is refused when interrupt channel
        /// 1 is taken. Any other index hides both reset labels.
        /// </summary>
        private void cmbBx_ResetSel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second physical reset label is hidden first, so only the physical reset path
            // below shows it again.
            lbl_HSC_Physical_Reset1New.Visible = false;
            if (cmbBx_ResetSel1.SelectedIndex == 1)
            {
                this.lbl_Mxxx1.Visible = true;
                this.lbl_Mxxx1.Enabled = true;
                this.lbl_Mxxx1.Text = "Internal Reset Bit: M00401";
                this.lbl_HSC_Physical_Reset1.Visible = false;
            }
            else if (cmbBx_ResetSel1.SelectedIndex == 2)
            {
                // The outer loop repeats the full scan once per entry in HW_IntrptBlockList. It
                // does not pick a list, so an empty block list means no scan, and the physical
                // reset is accepted. Example: with two blocks and channel lists [[0,3],[1]], the
                // first pass finds 1 in the second list and returns.
                for (int g = 0; g < HW_IntrptBlockList.Count; ++g)
                {
                    for (int h = 0; h < HW_IntrptChanelInfo.Count; h++)
                    {
                        ArrayList List_IPCheck = new ArrayList();
                        // Each entry of HW_IntrptChanelInfo must be an ArrayList, or the cast
                        // throws. The ArrayList created on the line above is replaced at once.
                        List_IPCheck = (ArrayList)HW_IntrptChanelInfo[h];
                        for (int l = 0; l < List_IPCheck.Count; l++)
                        {
                            // Convert.ToByte throws for a value outside 0 to 255 or for text that
                            // is not a number. No try block surrounds this loop, so such an
                            // exception leaves the handler.
                            byte IntrptChannelNo = Convert.ToByte(List_IPCheck[l]);
                            if (IntrptChannelNo == 1)
                            {
                                // The error and the revert to index 0 happen only while the form
                                // is open. Reverting raises the change event again with index 0,
                                // which hides the reset labels.
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 1 is already configured as hardware interrupt,  so this channel can not used for HSC . ",
                                    "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmbBx_ResetSel1.SelectedIndex = 0;

                                }
                                // This returns whether or not the form is open. With the form
                                // closed, index 2 stays selected but the physical reset labels are
                                // not shown.
                                return;
                            }
                        }
                    }
                }
                lbl_Mxxx1.Visible = false;
                lbl_Mxxx1.Enabled = false;
                lbl_HSC_Physical_Reset1.Visible = true;
                lbl_HSC_Physical_Reset1New.Visible = true;
                // The physical reset text is filled in only for a real mode. At mode 0 or -1 the
                // labels become visible but keep their previous text.
                if (cmb_ConfigurationModeX1.SelectedIndex != 0 && cmb_ConfigurationModeX1.SelectedIndex != -1)
                {
                    lbl_HSC_Physical_Reset1.Text = "HSC Physical Reset : X0";
                    lbl_HSC_Physical_Reset1New.Text = "PhyResetEdgeSel : M00129";
                }

                // The physical reset names input X0, so channel X0's configuration is cleared only
                // after the user confirms it. The prompt appears only when X0 has a mode above 0,
                // ConfirmFlagFLBase0 is set and the form is open.
                if (cmb_ConfigurationModeX0.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase0 && IsFormOpen)
                {
                    try
                    {
                        DialogResult myDialog = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            // On Yes, the X0 tab is disabled before its input control and mode are
                            // cleared and AddConfigureValueForTab0 runs.
                            tabpage_X0.Enabled = false;
                            cmbBx_HSInputControl.SelectedIndex = 0;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            AddConfigureValueForTab0();
                        }
                        else
                        {
                            // On No, the X0 tab stays enabled and the reset selection goes back to
                            // iResetSelection1, but only if that value is 0 or 1. Example:
                            // iResetSelection1 = 2 gives 0, and iResetSelection1 = 1 gives 1, so
                            // the physical reset cannot be re-selected from here.
                            tabpage_X0.Enabled = true;
                            if (iResetSelection1 > 1)
                                cmbBx_ResetSel1.SelectedIndex = 0;
                            else
                                cmbBx_ResetSel1.SelectedIndex = iResetSelection1;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Index 0 or -1: neither reset label is shown.
                lbl_Mxxx1.Visible = false;
                lbl_Mxxx1.Enabled = false;
                lbl_HSC_Physical_Reset1.Visible = false;
            }
            if ((btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1))
                btnConfigFlag1 = false;
        }
        #endregion cmbBx_ResetSel1_SelectedIndexChanged
        #region chkBx_Rate1_CheckedChanged
        /// <summary>
        /// Ties the rate span entry and its rate-register and pulses-per-scan labels to the rate
        /// check box.
        /// </summary>
        private void chkBx_Rate1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate1.Checked)
            {
                lbl_RateSpan1.Enabled = true;
                lbl_rateReg1.Enabled = true;
                lbl_pulsesPerScanReg1.Enabled = true;
                this.NUD_RateSpanReg1.Enabled = true;
                lbl_ms1.Enabled = true;
            }
            else
            {
                lbl_RateSpan1.Enabled = false;
                lbl_rateReg1.Enabled = false;
                lbl_pulsesPerScanReg1.Enabled = false;
                this.NUD_RateSpanReg1.Enabled = false;
                lbl_ms1.Enabled = false;
            }
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }
        #endregion chkBx_Rate1_CheckedChanged
        #region chkBx_actionOnPreset1_CheckedChanged
        /// <summary>
        /// Turns the action-on-preset controls on or off together. Checking the box enables the
        /// preset source and value controls and the force-output or execute-logic choice.
        /// </summary>
        private void chkBx_actionOnPreset1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset1.Checked)
            {
                this.rdbtn_forceOpCH1.Enabled = true;
                this.rdbtn_ExecuteLogicCH1.Enabled = true;
                // Force output is the default action whenever the box is checked.
                rdbtn_forceOpCH1.Checked = true;
                grpBx_select1.Enabled = true;
                grpBx_executeLadder1.Enabled = false;
                grpBx_forceOP_control1.Enabled = true;
                lbl_presetValue1.Enabled = true;
                cmbBx_PresetValueX1.Enabled = true;
                // The preset entry is enabled here whatever the preset source is, but its
                // visibility is still set by cmbBx_PresetValueX1_SelectedIndexChanged.
                NUD_KPresetValue1.Enabled = true;
            }
            else
            {
                rdbtn_forceOpCH1.Enabled = false;
                rdbtn_ExecuteLogicCH1.Enabled = false;
                rdbtn_forceOpCH1.Enabled = false;
                grpBx_select1.Enabled = false;
                lbl_presetValue1.Enabled = false;
                cmbBx_PresetValueX1.Enabled = false;
                grpBx_forceOP_control1.Enabled = false;
                grpBx_executeLadder1.Enabled = false;
                NUD_KPresetValue1.Enabled = false;
            }
            // Force output is re-selected on both paths, and both radio handlers are then called
            // directly. Their group-box states are then set again even when Checked did not
            // change.
            rdbtn_forceOpCH1.Checked = true;
            rdbtn_forceOpCH1_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH1_CheckedChanged(null, null);
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }
        #endregion chkBx_actionOnPreset1_CheckedChanged
        #region rdbtn_forceOpCH1_CheckedChanged
        /// <summary>
        /// Switches between the force-output group and the execute-ladder group. If neither radio
        /// button is checked, no group state changes.
        /// </summary>
        private void rdbtn_forceOpCH1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH1.Checked)
            {
                grpBx_forceOP_control1.Enabled = true;
                grpBx_executeLadder1.Enabled = false;
                lbl_ForceControl1.Enabled = true;
                // Selecting force output also checks rbtn_turnOn_preset1 as the default output
                // action.
                rbtn_turnOn_preset1.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH1.Checked)
            {
                grpBx_forceOP_control1.Enabled = false;
                grpBx_executeLadder1.Enabled = true;
                lbl_ForceControl1.Enabled = false;
            }
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }
        #endregion	rdbtn_forceOpCH1_CheckedChanged
        #region rdbtn_ExecuteLogicCH1_CheckedChanged
        /// <summary>
        /// Mirrors rdbtn_forceOpCH1_CheckedChanged for the execute-logic button, but it does not
        /// touch lbl_ForceControl1 or the turn-on default.
        /// </summary>
        private void rdbtn_ExecuteLogicCH1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH1.Checked)
            {
                grpBx_forceOP_control1.Enabled = false;
                grpBx_executeLadder1.Enabled = true;
            }
            else if (rdbtn_forceOpCH1.Checked)
            {
                grpBx_forceOP_control1.Enabled = true;
                grpBx_executeLadder1.Enabled = false;
            }
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }
        #endregion	rdbtn_ExecuteLogicCH1_CheckedChanged
        #region cmb_ExecuteLogicBlock1_SelectedIndexChanged
        /// <summary>
        /// Only calls SetToolTip; it does not change any channel state.
        /// </summary>
        private void cmb_ExecuteLogicBlock1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }
        #endregion cmb_ExecuteLogicBlock1_SelectedIndexChanged
        #region cmbBx_HSInputControl2_SelectedIndexChanged
        /// <summary>
        /// Shows the X2 HSC enable-bit label only for input-control index 2.
        /// </summary>
        private void cmbBx_HSInputControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl2.SelectedIndex == 2)
            {
                lbl_HS_IP_control2.Enabled = true;
                lbl_HS_IP_control2.Visible = true;
            }
            else if (cmbBx_HSInputControl2.SelectedIndex == 1)
            {
                lbl_HS_IP_control2.Enabled = false;
                lbl_HS_IP_control2.Visible = false;
            }
            else
            {
                // Any index other than 1 or 2 is forced to 0. Example: from -1, this line raises
                // the change event again with index 0, which takes this same branch. Setting 0
                // again does not change the index, so no further event fires.
                cmbBx_HSInputControl2.SelectedIndex = 0;
                lbl_HS_IP_control2.Enabled = false;
                lbl_HS_IP_control2.Visible = false;
            }
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }
        #endregion cmbBx_HSInputControl2_SelectedIndexChanged
        #region ConfigurationModeX2_SelectedIndexChanged
        /// <summary>
        /// Runs when channel X2's configuration mode changes. Mode 2 is up/down or direction
        /// counting, mode 3 is A/B phase counting and mode 1 is single-input counting. Any other
        /// index disables and resets the X2 controls. Each mode first checks other channels that
        /// its inputs could clash with.
        /// </summary>
        private void ConfigurationModeX2_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg2.Text = "High Speed Counter Register : MW0041";
            lbl_HS_IP_control2.Text = "HSC Enable Bit : M00720";
            lbl_rateReg2.Text = "Rate Reg : MW1746";
            lbl_pulsesPerScanReg2.Text = "Pulses Per Scan Reg : MW1750 ";
            lbl_CountingDir2.Text = "Direction Control Bit : M00098";
            lbl_HS_IP_control2.Text = "HSC Enable Bit : M00720";

            // Modes 2 and 3 are refused when interrupt channel 4 appears in any channel list. The
            // scan works as in cmbBx_ResetSel1_SelectedIndexChanged and is skipped when
            // HW_IntrptBlockList is empty.
            if (cmb_ConfigurationModeX2.SelectedIndex == 2 || cmb_ConfigurationModeX2.SelectedIndex == 3)
            {
                for (int g = 0; g < HW_IntrptBlockList.Count; ++g)
                {
                    for (int h = 0; h < HW_IntrptChanelInfo.Count; h++)
                    {
                        ArrayList List_IPCheck = new ArrayList();
                        List_IPCheck = (ArrayList)HW_IntrptChanelInfo[h];
                        for (int l = 0; l < List_IPCheck.Count; l++)
                        {
                            byte IntrptChannelNo = Convert.ToByte(List_IPCheck[l]);
                            if (IntrptChannelNo == 4)
                            {
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 4 is already configured as hardware interrupt, so this channel can not used for HSC. ",
                                    "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmb_ConfigurationModeX2.SelectedIndex = 0;
                                }
                                // This returns whether or not the form is open, so no later step
                                // runs for this change.
                                return;
                            }
                        }
                    }
                }
            }
            // Mode 2 labels X2 and X3 as its inputs. Two prompts can therefore come before set-up:
            // one for channel X3 and one for channel X6.
            if (cmb_ConfigurationModeX2.SelectedIndex == 2)
            {
                // The X3 prompt appears only when ComboBoxIndexX2 is 1, ConfirmFlagFLBase3 is set
                // and the form is open.
                if (ComboBoxIndexX2 == 1 && IOWiz_HSCFLBase.ConfirmFlagFLBase3 && IsFormOpen)
                {
                    try
                    {
                        DialogResult myDialog = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            // ComboBoxIndexX2 is cleared so this prompt does not come back on the
                            // next mode change.
                            ComboBoxIndexX2 = 0;
                            cmbBx_HSInputControl3.SelectedIndex = 0;
                            cmb_ConfigurationModeX3.SelectedIndex = 0;
                            // The X3 tab is disabled only if btnConfigFlag2 is still set at this
                            // point.
                            if (btnConfigFlag2)
                                tabpage_X3.Enabled = false;
                            AddConfigureValueForTab3();
                        }
                        else
                        {
                            tabpage_X3.Enabled = true;
                            Secondform = true;
                            // On No, the X2 mode goes back to iHSC_ConfigratnMode2 only if that
                            // value is 0 or 1. Example: 3 gives 0, and 1 gives 1, so a two-input
                            // mode is never restored here.
                            if (iHSC_ConfigratnMode2 > 1)
                                cmb_ConfigurationModeX2.SelectedIndex = 0;
                            else
                                cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The X6 prompt needs selectedindexX7 to be 2 or 3, X6's reset selection at index
                // 2 (physical reset) and ConfirmFlagFLBase6 set.
                if ((selectedindexX7 == 2 || selectedindexX7 == 3) && (cmbBx_ResetSel6.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase6) && IsFormOpen)
                {
                    try
                    {
                        DialogResult myDialog = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl6.SelectedIndex = 0;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            AddConfigureValueForTab6();
                        }
                        else
                        {
                            // On No, X2 goes back to mode 0 and its tab is disabled. X6's mode is
                            // then set to iHSC_ConfigratnMode6.
                            Secondform = true;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;

                            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
               
                lbl_Mode2.Enabled = true;
                lbl_countingDirection2.Enabled = false;
                cmbBx_Modes2.Enabled = true;
                // The sub-mode list is rebuilt on each mode change, so its indexes mean different
                // things per mode. In mode 2, 1 is U/D Dir and 2 is U/D. In mode 3, 1, 2 and 3 are
                // the 1, 2 and 4 time frequency modes. Clear sets SelectedIndex to -1 before the
                // new items are added.
                cmbBx_Modes2.Items.Clear();
                cmbBx_Modes2.Items.Add("- - Select - -");
                cmbBx_Modes2.Items.Add("U/D Dir Mode");
                cmbBx_Modes2.Items.Add("U/D Mode");
                // Sub-mode 1 is the default, and setting it raises the sub-mode combo box's change
                // event.
                cmbBx_Modes2.SelectedIndex = 1;
                lbl_ModeInput2.Text = "";
                lbl_edgeSelection2.Enabled = true;
                lbl_direction2.Text = "";
                lbl_ModeInput2.Enabled = true;
                lbl_direction2.Enabled = true;
                // Right after the line above sets index 1, the first branch is taken and the pulse
                // and direction inputs are shown as X2 and X3.
                if (cmbBx_Modes2.SelectedIndex == 1)
                {
                    lbl_ModeInput2.Text = "Pulse Input:X2";
                    lbl_direction2.Text = "Direction Input:X3";
                }
                else if (cmbBx_Modes2.SelectedIndex == 2)
                {
                    lbl_ModeInput2.Text = "Pulse Input:X2-UpCount";
                    lbl_direction2.Text = "Pulse Input:X3-DownCount";
                }
                // The direction combo box is reset and disabled in mode 2, because the counting
                // direction comes from the inputs.
                cmbBx_CountingDirectionX2.SelectedIndex = 0;

                this.cmbBx_CountingDirectionX2.Enabled = false;
                this.cmbBx_EdgeSelectionX2.Enabled = true;
                this.chkBx_Rate2.Enabled = true;
                this.chkBx_actionOnPreset2.Enabled = true;
                this.cmbBx_ResetSel2.Enabled = true;
                this.lbl_CountingDir2.Enabled = false;
            }
            else if (cmb_ConfigurationModeX2.SelectedIndex == 3)
            {
                // Mode 3 runs the same X3 and X6 prompts as mode 2 before its own set-up.
                if (ComboBoxIndexX2 == 1 && IOWiz_HSCFLBase.ConfirmFlagFLBase3 && IsFormOpen)
                {
                    try
                    {
                        DialogResult myDialog = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            ComboBoxIndexX2 = 0;
                            cmbBx_HSInputControl3.SelectedIndex = 0;
                            cmb_ConfigurationModeX3.SelectedIndex = 0;
                            if (btnConfigFlag2)
                                tabpage_X3.Enabled = false;
                            AddConfigureValueForTab3();
                        }
                        else
                        {
                            tabpage_X3.Enabled = true;
                            Secondform = true;
                            if (iHSC_ConfigratnMode2 > 1)
                                cmb_ConfigurationModeX2.SelectedIndex = 0;
                            else
                                cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if ((selectedindexX7 == 2 || selectedindexX7 == 3) && (cmbBx_ResetSel6.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase6) && IsFormOpen)
                {
                    try
                    {
                        DialogResult myDialog = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl6.SelectedIndex = 0;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            AddConfigureValueForTab6();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;

                            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // In mode 3 the edge selection is also reset to 0 and disabled, unlike mode 2
                // where it stays enabled.
                lbl_Mode2.Enabled = true;
                lbl_edgeSelection2.Enabled = false;
                lbl_countingDirection2.Enabled = false;
                cmbBx_Modes2.Enabled = true;
                cmbBx_Modes2.Items.Clear();
                cmbBx_Modes2.Items.Add("- - Select - -");
                cmbBx_Modes2.Items.Add("1 Time Frequency Mode");
                cmbBx_Modes2.Items.Add("2 Time Frequency Mode");
                cmbBx_Modes2.Items.Add("4 Time Frequency Mode");
                // Default is the 1 time frequency mode. For the default the labels show the A
                // phase on X2 and the B phase on X3.
                cmbBx_Modes2.SelectedIndex = 1;
                lbl_ModeInput2.Text = "";
                lbl_direction2.Text = "";
                if (cmbBx_Modes2.SelectedIndex == 1)
                {
                    lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    lbl_direction2.Text = "B Phase Pulse Input:X3";
                }
                else if (cmbBx_Modes.SelectedIndex == 2)
                {
                    this.lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    this.lbl_direction2.Text = "B Phase Pulse Input:X3";
                }
                else if (cmbBx_Modes.SelectedIndex == 3)
                {
                    this.lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    this.lbl_direction2.Text = "B Phase Pulse Input:X3";
                }

                cmbBx_CountingDirectionX2.SelectedIndex = 0;

                this.cmbBx_CountingDirectionX2.Enabled = false;
                this.cmbBx_EdgeSelectionX2.SelectedIndex = 0;
                this.cmbBx_EdgeSelectionX2.Enabled = false;
                this.chkBx_Rate2.Enabled = true;
                this.chkBx_actionOnPreset2.Enabled = true;
                this.cmbBx_ResetSel2.Enabled = true;
                this.lbl_CountingDir2.Enabled = false;
            }
            else if (cmb_ConfigurationModeX2.SelectedIndex == 1)
            {
                // Mode 1 checks X6 first and then X3. Here X3 causes a prompt only when its reset
                // selection is index 2, not when ComboBoxIndexX2 is 1.
                if ((selectedindexX7 == 2 || selectedindexX7 == 3) && (cmbBx_ResetSel6.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase6) && IsFormOpen)
                {
                    try
                    {
                        DialogResult myDialog = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl6.SelectedIndex = 0;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            AddConfigureValueForTab6();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;

                            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (cmbBx_ResetSel3.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase3 && IsFormOpen)
                {
                    try
                    {
                        DialogResult myDialog = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (myDialog == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl3.SelectedIndex = 0;
                            cmb_ConfigurationModeX3.SelectedIndex = 0;
                            AddConfigureValueForTab3();
                        }
                        else
                        {
                            // On No, X2 goes back to mode 0 with its tab disabled, and X3's mode
                            // is set to iHSC_ConfigratnMode3.
                            Secondform = true;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;

                            cmb_ConfigurationModeX3.SelectedIndex = iHSC_ConfigratnMode3;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Mode 1 has no sub-mode, so the input labels are cleared, the sub-mode list is
                // set to 0 and disabled, and direction and edge selection are enabled.
                this.lbl_ModeInput2.Text = "";
                this.lbl_direction2.Text = "";
             
                this.lbl_edgeSelection2.Enabled = true;
                this.cmbBx_EdgeSelectionX2.Enabled = true;
                this.lbl_Mode2.Enabled = false;
                this.lbl_countingDirection2.Enabled = true;
                this.cmbBx_Modes2.SelectedIndex = 0;
                this.cmbBx_Modes2.Enabled = false;
                this.cmbBx_CountingDirectionX2.Enabled = true;
                this.chkBx_Rate2.Enabled = true;
                this.chkBx_actionOnPreset2.Enabled = true;
                this.cmbBx_ResetSel2.Enabled = true;
                this.lbl_CountingDir2.Enabled = true;
                this.cmbBx_PresetValueX2.SelectedIndex = 0;
                this.cmbBx_PresetValueX2.Enabled = true;
                cmbBx_ResetSel2.SelectedIndex = 0;
            }
            else
            {
                // Mode 0 or -1 clears every X2 choice, so a later mode starts from the defaults.
                lbl_ModeInput2.Text = "";
                lbl_direction2.Text = "";
                lbl_edgeSelection2.Enabled = false;
                lbl_Mode2.Enabled = false;
                lbl_countingDirection2.Enabled = false;
                cmbBx_Modes2.SelectedIndex = 0;
                cmbBx_Modes2.Enabled = false;
                cmbBx_CountingDirectionX2.Enabled = false;
                cmbBx_EdgeSelectionX2.Enabled = false;
                chkBx_Rate2.Enabled = false;
                chkBx_actionOnPreset2.Enabled = false;
                cmbBx_HSInputControl2.SelectedIndex = 0;
                chkBx_actionOnPreset2.Checked = false;
                chkBx_Rate2.Checked = false;
                cmb_ExecuteLogicBlock2.SelectedIndex = 0;
                cmbBx_ResetSel2.SelectedIndex = 0;
                cmbBx_ResetSel2.Enabled = false;
                cmbBx_EdgeSelectionX2.SelectedIndex = 0;
                cmbBx_PresetValueX2.SelectedIndex = 0;
                lbl_CountingDir2.Enabled = false;
                cmbBx_CountingDirectionX2.SelectedIndex = 0;
            }
            // The check boxes are unchecked only when either flag is set. In every case
            // btnConfigFlag2 is false after this block.
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
            {
                chkBx_Rate2.Checked = false;
                chkBx_actionOnPreset2.Checked = false;
                btnConfigFlag2 = false;
            }
            // The reset selection is put back to 0 on every mode change. The direct handler calls
            // below then re-apply the check-box states even if Checked did not change.
            cmbBx_ResetSel2.SelectedIndex = 0;
            chkBx_actionOnPreset2_CheckedChanged(null, null);
            chkBx_Rate2_CheckedChanged(null, null);
            // The new X2 mode is stored in selectedindexX3 only when no prompt or interrupt check
            // has returned earlier.
            selectedindexX3 = cmb_ConfigurationModeX2.SelectedIndex;
        }

        #endregion ConfigurationModeX2_SelectedIndexChanged
    }
}
