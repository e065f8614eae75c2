/*
 * Event handlers for the X2 and X3 channel tabs, plus the first handler of the X4 tab, of a
 * high-speed-counter configuration form. They respond to combo box, check box and radio button
 * changes by enabling, showing, hiding or relabelling the dependent controls. The reset-selection
 * handlers scan HW_IntrptChanelInfo for a channel number already taken as a hardware interrupt.
 * When a physical reset input would clash with another tab's confirmed configuration, they ask
 * whether to reset that tab. Setting SelectedIndex or Checked from code raises the target
 * control's change event, so one user edit can cascade through several handlers. Most handlers
 * finish by clearing btnConfigFlagN whenever it or IOWiz_HSCFLBase.ConfirmFlagFLBaseN is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;



namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        /// <summary>
        /// Chooses the input labels from the X2 configuration mode text together with the mode
        /// index. For example, "Single Phase Two Input" with index 2 gives the X2-UpCount and
        /// X3-DownCount labels. In Quadrature mode, indices 1, 2 and 3 all give the same A/B phase
        /// labels. If the mode text matches none of the three strings and its SelectedIndex is not
        /// 0, the labels keep their previous text.
        /// </summary>
        private void cmbBx_Modes2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_ConfigurationModeX2.Text == "Single Phase Input")
            {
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
                else
                {
                    lbl_ModeInput2.Text = "";
                    lbl_direction2.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes2.SelectedIndex == 2)
                {
                    lbl_ModeInput2.Text = "Pulse Input:X2-UpCount";
                    lbl_direction2.Text = "Pulse Input:X3-DownCount";
                }
                else if (cmbBx_Modes2.SelectedIndex == 1)
                {
                    lbl_ModeInput2.Text = "Pulse Input:X2";
                    lbl_direction2.Text = "Direction Input:X3";
                }
                else
                {
                    lbl_ModeInput2.Text = "";
                    lbl_direction2.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX2.Text == "Quadrature")
            {
                if (cmbBx_Modes2.SelectedIndex == 2)
                {
                    lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    lbl_direction2.Text = "B Phase Pulse Input:X3";
                }
                else if (cmbBx_Modes2.SelectedIndex == 1)
                {
                    lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    lbl_direction2.Text = "B Phase Pulse Input:X3";
                }
                else if (cmbBx_Modes2.SelectedIndex == 3)
                {
                    lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    lbl_direction2.Text = "B Phase Pulse Input:X3";
                }
                else
                {
                    lbl_ModeInput2.Text = "";
                    lbl_direction2.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX2.SelectedIndex == 0)
            {
                lbl_ModeInput2.Text = "";
                lbl_direction2.Text = "";
            }
            // The handler clears btnConfigFlag2 after any edit on this tab whenever that flag or
            // the confirm flag is set; the other X2 handlers do the same.
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// Only index 1 shows and enables the preset value box. Index 0, -1 (no selection) and any
        /// higher index hide and disable it.
        /// </summary>
        private void cmbBx_PresetValueX2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX2.SelectedIndex == 0)
            {
                NUD_KPresetValue2.Enabled = false;
                NUD_KPresetValue2.Visible = false;
            }
            else if (cmbBx_PresetValueX2.SelectedIndex == 1)
            {
                NUD_KPresetValue2.Enabled = true;
                NUD_KPresetValue2.Visible = true;
            }
            else
            {
                NUD_KPresetValue2.Enabled = false;
                NUD_KPresetValue2.Visible = false;
            }
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// Index 1 shows the internal reset bit, index 2 sets up a physical reset input after the
        /// interrupt and conflict checks, and any other index hides both reset labels.
        /// </summary>
        private void cmbBx_ResetSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edge-select label is hidden first, so only the index 2 path below shows it
            // again.
            lbl_HSC_Physical_Reset2New.Visible = false;
            if (cmbBx_ResetSel2.SelectedIndex == 1)
            {
                lbl_Mxxx2.Visible = true;
                lbl_Mxxx2.Enabled = true;
                lbl_Mxxx2.Text = "Internal Reset Bit: M00721";
                lbl_HSC_Physical_Reset2.Visible = false;
            }
            else if (cmbBx_ResetSel2.SelectedIndex == 2)
            {
                lbl_HSC_Physical_Reset2New.Visible = true;

                // The two-input and quadrature modes use X6 as the physical reset and check
                // channel 7. Single phase uses X3 and checks channel 4.
                if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")
                {
                    // The outer loop index is not used in the body, so the channel scan runs once
                    // for each entry of HW_IntrptBlockList. An empty block list skips the check
                    // completely.
                    for (int interruptBlockListIndex = 0; interruptBlockListIndex < HW_IntrptBlockList.Count; interruptBlockListIndex++)
                    {
                        for (int modeInfoIndex = 0; modeInfoIndex < HW_IntrptChanelInfo.Count; modeInfoIndex++)
                        {
                            ArrayList innerList = new ArrayList();
                            // Each entry of HW_IntrptChanelInfo must be an ArrayList, or the cast
                            // throws InvalidCastException. Each element must convert to a byte
                            // from 0 to 255, or Convert.ToByte throws.
                            innerList = (ArrayList)HW_IntrptChanelInfo[modeInfoIndex];
                            for (int innerData = 0; innerData < innerList.Count; innerData++)
                            {
                                byte data = Convert.ToByte(innerList[innerData]);
                                if (data == 7)
                                {
                                    // When the form is open, the error is shown and the selection
                                    // is put back to 0. That re-enters this handler, which takes
                                    // the else branch and hides the reset labels. The return skips
                                    // the rest of the handler, including the flag clearing. When
                                    // the form is not open, the handler returns silently and
                                    // leaves the selection as it is.
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 7 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        cmbBx_ResetSel2.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }

                    // This label is set before the confirmation dialog, so it keeps the X6 text
                    // even if the user then answers No.
                    lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset : X6";
                    // A conflict exists only when X6 has a mode selected and its confirm flag is
                    // set. Otherwise the physical reset is accepted with no prompt.
                    if (cmb_ConfigurationModeX6.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                    {
                        if (IsFormOpen)
                        {
                            // Any exception from the dialog or from the cascaded handlers is
                            // swallowed, and execution carries on to the shared label updates
                            // below.
                            try
                            {
                                DialogResult Res;
                                Res = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                if (Res == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // On Yes, the X6 tab is disabled and its input control and
                                    // mode are zeroed. AddConfigureValueForTab6 is called after
                                    // those zeroed selections are in place.
                                    tabpage_X6.Enabled = false;
                                    cmbBx_HSInputControl6.SelectedIndex = 0;
                                    cmb_ConfigurationModeX6.SelectedIndex = 0;
                                    AddConfigureValueForTab6();

                                }
                                else if (Res == System.Windows.Forms.DialogResult.No)
                                {
                                    // On No, the X6 tab is enabled and this combo goes back to 0.
                                    // That re-entry hides the reset labels, and the return leaves
                                    // them hidden.
                                    tabpage_X6.Enabled = true;
                                    cmbBx_ResetSel2.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception Ex)
                            {
                            }
                        }
                    }
                }
                else if (cmb_ConfigurationModeX2.Text == "Single Phase Input")
                {
                    // The same repeated scan as above, this time for channel 4, which the
                    // single-phase physical reset uses.
                    for (int interruptBlockListIndex = 0; interruptBlockListIndex < HW_IntrptBlockList.Count; interruptBlockListIndex++)
                    {
                        for (int modeInfoIndex = 0; modeInfoIndex < HW_IntrptChanelInfo.Count; modeInfoIndex++)
                        {
                            ArrayList innerList = new ArrayList();
                            innerList = (ArrayList)HW_IntrptChanelInfo[modeInfoIndex];
                            for (int innerData = 0; innerData < innerList.Count; innerData++)
                            {
                                if (Convert.ToByte(innerList[innerData]) == 4)
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 4 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        cmbBx_ResetSel2.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    // The prompt appears when the X3 tab has a confirmed mode. In this branch the
                    // X3 label text is written only after the dialog, so a No answer returns
                    // before it changes.
                    if (cmb_ConfigurationModeX3.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                    {
                        if (IsFormOpen)
                        {
                            try
                            {
                                DialogResult Res;

                                Res = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                if (Res == System.Windows.Forms.DialogResult.Yes)
                                {
                                    tabpage_X3.Enabled = false;
                                    cmbBx_HSInputControl3.SelectedIndex = 0;
                                    cmb_ConfigurationModeX3.SelectedIndex = 0;
                                    AddConfigureValueForTab3();

                                }
                                else if (Res == System.Windows.Forms.DialogResult.No)
                                {
                                    tabpage_X3.Enabled = true;
                                    cmbBx_ResetSel2.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception Ex)
                            {
                            }
                        }
                    }
                    lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset : X3";
                }
                // Shared tail of the physical-reset path. If the X2 mode text matches neither
                // branch, the reset label is shown with whatever text it already had.
                lbl_HSC_Physical_Reset2New.Text = "PhyResetEdgeSel : M00130";
                lbl_Mxxx2.Visible = false;
                lbl_Mxxx2.Enabled = false;
                lbl_HSC_Physical_Reset2.Visible = true;
                lbl_HSC_Physical_Reset2.Enabled = true;
            }
            else
            {
                lbl_Mxxx2.Visible = false;
                lbl_Mxxx2.Enabled = false;
                lbl_HSC_Physical_Reset2.Visible = false;
                lbl_HSC_Physical_Reset2.Enabled = false;
            }
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// Toggles the preset-action controls together. The execute-ladder group is disabled in
        /// both branches, because which group is live is left to the radio handlers called below.
        /// </summary>
        private void chkBx_actionOnPreset2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset2.Checked)
            {
                rdbtn_ExecuteLogicCH2.Enabled = true;
                rdbtn_forceOpCH2.Enabled = true;
                grpBx_select2.Enabled = true;
                grpBx_executeLadder2.Enabled = false;
                grpBx_forceOP_control2.Enabled = true;
                lbl_presetValue2.Enabled = true;
                cmbBx_PresetValueX2.Enabled = true;
                NUD_KPresetValue2.Enabled = true;
            }
            else
            {
                lbl_presetValue2.Enabled = false;
                cmbBx_PresetValueX2.Enabled = false;
                rdbtn_ExecuteLogicCH2.Enabled = false;
                rdbtn_forceOpCH2.Enabled = false;
                grpBx_select2.Enabled = false;
                grpBx_forceOP_control2.Enabled = false;
                grpBx_executeLadder2.Enabled = false;
                NUD_KPresetValue2.Enabled = false;
            }
            // Setting Checked raises CheckedChanged only when the value actually changes. The two
            // direct calls therefore reapply both radio handlers even when force output was
            // already selected.
            rdbtn_forceOpCH2.Checked = true;
            rdbtn_forceOpCH2_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH2_CheckedChanged(null, null);
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// The rate span, the rate and pulses-per-scan labels, the span box and the unit label all
        /// follow the check box state.
        /// </summary>
        private void chkBx_Rate2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate2.Checked)
            {
                lbl_RateSpan2.Enabled = true;
                lbl_rateReg2.Enabled = true;
                lbl_pulsesPerScanReg2.Enabled = true;
                NUD_RateSpanReg2.Enabled = true;
                lbl_ms2.Enabled = true;
            }
            else
            {
                lbl_RateSpan2.Enabled = false;
                lbl_rateReg2.Enabled = false;
                lbl_pulsesPerScanReg2.Enabled = false;
                NUD_RateSpanReg2.Enabled = false;
                lbl_ms2.Enabled = false;

            }
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// Choosing force output also selects rbtn_turnOn_preset2 as the default force action. If
        /// neither radio is checked, no group state changes.
        /// </summary>
        private void rdbtn_forceOpCH2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH2.Checked)
            {
                grpBx_forceOP_control2.Enabled = true;
                grpBx_executeLadder2.Enabled = false;
                lbl_ForceControl2.Enabled = true;
                rbtn_turnOn_preset2.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH2.Checked)
            {
                grpBx_forceOP_control2.Enabled = false;
                grpBx_executeLadder2.Enabled = true;
                lbl_ForceControl2.Enabled = false;
            }
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// Mirror of the force-output handler for the execute-logic radio. It switches the two
        /// group boxes but leaves lbl_ForceControl2 and the force action selection alone.
        /// </summary>
        private void rdbtn_ExecuteLogicCH2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH2.Checked)
            {
                grpBx_forceOP_control2.Enabled = false;
                grpBx_executeLadder2.Enabled = true;
            }
            else if (rdbtn_forceOpCH2.Checked)
            {
                grpBx_forceOP_control2.Enabled = true;
                grpBx_executeLadder2.Enabled = false;
            }
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// Only refreshes tooltips. Unlike the other handlers, it does not clear btnConfigFlag2.
        /// </summary>
        private void cmb_ExecuteLogicBlock2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        /// <summary>
        /// No action is taken when this radio changes.
        /// </summary>
        private void rbtn_HighFreqMode2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 2 shows the HSC enable bit label, and index 1 hides it. Any other index, including
        /// -1, is forced to 0. A change from -1 to 0 re-enters this handler once and lands in this
        /// branch again, while setting 0 when it is already 0 raises no event.
        /// </summary>
        private void cmbBx_HSInputControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl3.SelectedIndex == 2)
            {
                lbl_HS_IP_control3.Enabled = true;
                lbl_HS_IP_control3.Visible = true;
            }
            else if (cmbBx_HSInputControl3.SelectedIndex == 1)
            {
                lbl_HS_IP_control3.Enabled = false;
                lbl_HS_IP_control3.Visible = false;
            }
            else
            {
                cmbBx_HSInputControl3.SelectedIndex = 0;
                lbl_HS_IP_control3.Enabled = false;
                lbl_HS_IP_control3.Visible = false;
            }
            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// Rewrites the fixed register labels for channel X3 on every mode change, before any
        /// conflict check runs.
        /// </summary>
        private void ConfigurationModeX3_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg3.Text = "High Speed Counter Register : MW0047";
            lbl_HS_IP_control3.Text = "HSC Enable Bit : M00723";
            lbl_rateReg3.Text = "Rate Reg : MW1752";
            lbl_pulsesPerScanReg3.Text = "Pulses Per Scan Reg : MW0756 ";
            lbl_CountingDir3.Text = "Direction Control Bit : M00099";
            lbl_HS_IP_control3.Text = "HSC Enable Bit : M00723";
            if (cmb_ConfigurationModeX3.Text == "Single Phase Input")
            {
                // X3 going to single phase conflicts with an X2 that is confirmed in a two-input
                // or quadrature mode, since those modes also use input X3. Yes zeroes X2's
                // selections and calls AddConfigureValueForTab2. No sets Secondform, reverts the
                // X3 mode to 0, disables the X3 tab and returns, which skips the control setup
                // below.
                if ((cmb_ConfigurationModeX2.Text == "Quadrature" || cmb_ConfigurationModeX2.Text == "Single Phase Two Input") && IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                {
                    if (IsFormOpen)
                    {
                        try
                        {
                            DialogResult res;
                            res = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (res == System.Windows.Forms.DialogResult.Yes)
                            {
                                cmbBx_HSInputControl2.SelectedIndex = 0;
                                cmb_ConfigurationModeX2.SelectedIndex = 0;
                                AddConfigureValueForTab2();

                            }
                            else
                            {
                                Secondform = true;
                                // Reverting to index 0 re-enters this handler for the "not single
                                // phase" path before the outer call returns.
                                cmb_ConfigurationModeX3.SelectedIndex = 0;
                                tabpage_X3.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception Ex)
                        {
                        }
                    }
                }

            }

            // Single phase enables counting direction, edge selection, preset and rate. The mode
            // combo is zeroed and stays disabled, and the preset and reset selections start at 0.
            if (cmb_ConfigurationModeX3.Text == "Single Phase Input")
            {
                chkBx_Rate3.Enabled = true;
                chkBx_actionOnPreset3.Enabled = true;
                lbl_ModeInput3.Text = "";
                lbl_direction3.Text = "";
                lbl_edgeSelection3.Enabled = true;
                cmbBx_EdgeSelectionX3.Enabled = true;
                lbl_Mode3.Enabled = false;
                lbl_countingDirection3.Enabled = true;
                cmbBx_Modes3.SelectedIndex = 0;
                cmbBx_Modes3.Enabled = false;
                cmbBx_CountingDirectionX3.Enabled = true;
                cmbBx_ResetSel3.Enabled = true;
                lbl_CountingDir3.Enabled = true;
                cmbBx_PresetValueX3.SelectedIndex = 0;
                cmbBx_PresetValueX3.Enabled = true;
                cmbBx_ResetSel3.SelectedIndex = 0;
            }
            else
            {
                // Any other mode, including none, disables every X3 option and puts each selection
                // and check box back to its first or cleared state.
                lbl_ModeInput3.Text = "";
                lbl_direction3.Text = "";
                lbl_edgeSelection3.Enabled = false;
                lbl_Mode3.Enabled = false;
                lbl_countingDirection3.Enabled = false;
                cmbBx_Modes3.SelectedIndex = 0;
                cmbBx_Modes3.Enabled = false;
                cmbBx_CountingDirectionX3.Enabled = false;
                cmbBx_EdgeSelectionX3.Enabled = false;
                chkBx_Rate3.Enabled = false;
                chkBx_actionOnPreset3.Enabled = false;
                cmbBx_HSInputControl3.SelectedIndex = 0;
                chkBx_actionOnPreset3.Checked = false;
                chkBx_Rate3.Checked = false;
                cmb_ExecuteLogicBlock3.SelectedIndex = 0;
                cmbBx_ResetSel3.SelectedIndex = 0;
                cmbBx_ResetSel3.Enabled = false;
                cmbBx_EdgeSelectionX3.SelectedIndex = 0;
                cmbBx_PresetValueX3.SelectedIndex = 0;
                lbl_CountingDir3.Enabled = false;
                cmbBx_CountingDirectionX3.SelectedIndex = 0;
            }

            // A confirmed or already-flagged channel also has its rate and preset-action boxes
            // unchecked before the flag is cleared.
            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
            {
                chkBx_Rate3.Checked = false;
                chkBx_actionOnPreset3.Checked = false;
                btnConfigFlag3 = false;
            }
            // The reset selection is zeroed on every path. The two check-box handlers are then
            // called directly so their dependent controls match the checked state, even if setting
            // Checked raised no event.
            cmbBx_ResetSel3.SelectedIndex = 0;
            chkBx_actionOnPreset3_CheckedChanged(null, null);
            chkBx_Rate3_CheckedChanged(null, null);
            // The resulting X3 mode index is stored in ComboBoxIndexX2.
            ComboBoxIndexX2 = cmb_ConfigurationModeX3.SelectedIndex;
        }

        /// <summary>
        /// Picks the labels from the X3 mode's SelectedIndex rather than its text. Index 1 gives
        /// pulse/direction or up/down labels. Index 2 gives A/B phase labels for modes 1 and 2, and
        /// blank labels for mode 3. Any other configuration index leaves the labels as they were.
        /// </summary>
        private void cmbBx_Modes3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_ConfigurationModeX3.SelectedIndex == 1)
            {
                if (cmbBx_Modes3.SelectedIndex == 1)
                {
                    lbl_ModeInput3.Text = "Pulse Input:X2";
                    lbl_direction3.Text = "Direction Input:X3";
                }
                else if (cmbBx_Modes3.SelectedIndex == 2)
                {
                    lbl_ModeInput3.Text = "Pulse Input:X2-UpCount";
                    lbl_direction3.Text = "Pulse Input:X3-DownCount";
                }
                else
                {
                    lbl_ModeInput3.Text = "";
                    lbl_direction3.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX3.SelectedIndex == 2)
            {
                if ((cmbBx_Modes3.SelectedIndex == 1) || (cmbBx_Modes3.SelectedIndex == 2))
                {
                    lbl_ModeInput3.Text = "A Phase Pulse Input:X2";
                    lbl_direction3.Text = "B Phase Pulse Input:X3";
                }
                else
                {
                    lbl_ModeInput3.Text = "";
                    lbl_direction3.Text = "";
                }
            }

            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// Same rule as for X2: only index 1 shows and enables the X3 preset value box.
        /// </summary>
        private void cmbBx_PresetValueX3_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbBx_PresetValueX3.SelectedIndex == 0)
            {
                NUD_KPresetValue3.Enabled = false;
                NUD_KPresetValue3.Visible = false;
            }
            else if (cmbBx_PresetValueX3.SelectedIndex == 1)
            {
                NUD_KPresetValue3.Enabled = true;
                NUD_KPresetValue3.Visible = true;
            }
            else
            {
                NUD_KPresetValue3.Enabled = false;
                NUD_KPresetValue3.Visible = false;
            }
            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// Index 1 shows internal reset bit M00724. Index 2 checks channel 3 for a hardware
        /// interrupt and then sets up input X2 as the physical reset. Any other index hides both
        /// reset labels.
        /// </summary>
        private void cmbBx_ResetSel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden up front; it is shown again only after the channel 3 scan passes.
            lbl_HSC_Physical_Reset3New.Visible = false;
            if (cmbBx_ResetSel3.SelectedIndex == 1)
            {
                lbl_Mxxx3.Visible = true;
                lbl_Mxxx3.Enabled = true;
                lbl_Mxxx3.Text = "Internal Reset Bit: M00724";
                lbl_HSC_Physical_Reset3.Visible = false;
            }
            else if (cmbBx_ResetSel3.SelectedIndex == 2)
            {
                // The same scan as in the X2 handler, repeated once for each entry of
                // HW_IntrptBlockList, this time looking for channel 3. A hit shows an error,
                // re-selects 0 when the form is open, and returns.
                for (int interruptBlockListIndex = 0; interruptBlockListIndex < HW_IntrptBlockList.Count; interruptBlockListIndex++)
                {
                    for (int modeInfoIndex = 0; modeInfoIndex < HW_IntrptChanelInfo.Count; modeInfoIndex++)
                    {
                        ArrayList innerList = new ArrayList();
                        innerList = (ArrayList)HW_IntrptChanelInfo[modeInfoIndex];
                        for (int innerData = 0; innerData < innerList.Count; innerData++)
                        {
                            if (Convert.ToByte(innerList[innerData]) == 3)
                            {
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 3 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmbBx_ResetSel3.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
                lbl_HSC_Physical_Reset3New.Visible = true;
                lbl_Mxxx3.Visible = false;
                lbl_Mxxx3.Enabled = false;
                lbl_HSC_Physical_Reset3.Visible = true;
                lbl_HSC_Physical_Reset3.Enabled = true;
                // The reset texts are written only while X3 has a real mode selected, that is,
                // when the index is neither 0 nor -1.
                if (cmb_ConfigurationModeX3.SelectedIndex != 0 && cmb_ConfigurationModeX3.SelectedIndex != -1)
                {
                    lbl_HSC_Physical_Reset3New.Text = "PhyResetEdgeSel : M00131";
                    lbl_HSC_Physical_Reset3.Text = "HSC Physical Reset : X2";
                }
                // X2 with a confirmed mode already uses the input that would serve as X3's
                // physical reset. The user chooses between resetting the X2 tab and dropping the
                // physical reset.
                if (cmb_ConfigurationModeX2.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                {
                    if (IsFormOpen)
                    {
                        try
                        {
                            DialogResult Res_D;
                            Res_D = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (Res_D == System.Windows.Forms.DialogResult.Yes)
                            {
                                tabpage_X2.Enabled = false;
                                cmbBx_HSInputControl2.SelectedIndex = 0;
                                cmb_ConfigurationModeX2.SelectedIndex = 0;
                                AddConfigureValueForTab2();

                            }
                            else
                            {
                                // On No, the previous reset choice in iResetSelection3 is
                                // restored, but any value above 1 becomes 0. For example, a stored
                                // 1 brings back the internal reset bit, while a stored 2 gives 0,
                                // so the physical-reset branch is not entered again.
                                tabpage_X2.Enabled = true;
                                if (iResetSelection3 > 1)
                                    cmbBx_ResetSel3.SelectedIndex = 0;
                                else
                                    cmbBx_ResetSel3.SelectedIndex = iResetSelection3;


                                return;
                            }
                        }
                        catch (Exception Ex)
                        {
                        }
                    }
                }
            }
            else
            {
                lbl_Mxxx3.Visible = false;
                lbl_Mxxx3.Enabled = false;
                lbl_HSC_Physical_Reset3.Visible = false;
                lbl_HSC_Physical_Reset3.Enabled = false;
            }
            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// The X3 rate controls follow the check box exactly as they do on the X2 tab.
        /// </summary>
        private void chkBx_Rate3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate3.Checked)
            {
                lbl_RateSpan3.Enabled = true;
                lbl_rateReg3.Enabled = true;
                lbl_pulsesPerScanReg3.Enabled = true;
                NUD_RateSpanReg3.Enabled = true;
                lbl_ms3.Enabled = true;
            }
            else
            {
                lbl_RateSpan3.Enabled = false;
                lbl_rateReg3.Enabled = false;
                lbl_pulsesPerScanReg3.Enabled = false;
                NUD_RateSpanReg3.Enabled = false;
                lbl_ms3.Enabled = false;
            }
            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// Toggles the X3 preset-action controls. It then forces force output and calls both radio
        /// handlers directly, so the group boxes are reapplied even if Checked was already true.
        /// </summary>
        private void chkBx_actionOnPreset3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset3.Checked)
            {
                rdbtn_forceOpCH3.Enabled = true;
                rdbtn_ExecuteLogicCH3.Enabled = true;
                grpBx_select3.Enabled = true;
                grpBx_executeLadder3.Enabled = false;
                grpBx_forceOP_control3.Enabled = true;
                lbl_presetValue3.Enabled = true;
                cmbBx_PresetValueX3.Enabled = true;
                NUD_KPresetValue3.Enabled = true;
            }
            else
            {
                rdbtn_forceOpCH3.Enabled = false;
                rdbtn_ExecuteLogicCH3.Enabled = false;
                grpBx_select3.Enabled = false;
                lbl_presetValue3.Enabled = false;
                grpBx_executeLadder3.Enabled = false;
                grpBx_forceOP_control3.Enabled = false;
                NUD_KPresetValue3.Enabled = false;
                cmbBx_PresetValueX3.Enabled = false;
            }
            rdbtn_forceOpCH3.Checked = true;
            rdbtn_forceOpCH3_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH3_CheckedChanged(null, null);
            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// Selecting force output enables its group and defaults the force action to
        /// rbtn_turnOn_preset3. Selecting execute logic enables the ladder group instead.
        /// </summary>
        private void rdbtn_forceOpCH3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH3.Checked)
            {
                grpBx_forceOP_control3.Enabled = true;
                grpBx_executeLadder3.Enabled = false;
                lbl_ForceControl3.Enabled = true;
                rbtn_turnOn_preset3.Checked = true;

            }
            else if (rdbtn_ExecuteLogicCH3.Checked)
            {
                grpBx_forceOP_control3.Enabled = false;
                grpBx_executeLadder3.Enabled = true;
                lbl_ForceControl3.Enabled = false;
            }

            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// Switches only the two group boxes. lbl_ForceControl3 is handled by the force-output
        /// handler.
        /// </summary>
        private void rdbtn_ExecuteLogicCH3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH3.Checked)
            {
                grpBx_forceOP_control3.Enabled = false;
                grpBx_executeLadder3.Enabled = true;
            }
            else if (rdbtn_forceOpCH3.Checked)
            {
                grpBx_forceOP_control3.Enabled = true;
                grpBx_executeLadder3.Enabled = false;
            }
            if (btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
                btnConfigFlag3 = false;
        }

        /// <summary>
        /// Refreshes tooltips and leaves btnConfigFlag3 untouched.
        /// </summary>
        private void cmb_ExecuteLogicBlock3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        /// <summary>
        /// Same rule as for X3: index 2 shows the enable-bit label, index 1 hides it, and any other
        /// index is forced to 0 with the label hidden.
        /// </summary>
        private void cmbBx_HSInputControl4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl4.SelectedIndex == 2)
            {
                lbl_HS_IP_control4.Enabled = true;
                lbl_HS_IP_control4.Visible = true;
            }
            else if (cmbBx_HSInputControl4.SelectedIndex == 1)
            {
                lbl_HS_IP_control4.Enabled = false;
                lbl_HS_IP_control4.Visible = false;
            }
            else
            {
                cmbBx_HSInputControl4.SelectedIndex = 0;
                lbl_HS_IP_control4.Enabled = false;
                lbl_HS_IP_control4.Visible = false;
            }
            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }
    }
}
