/*
 * Event handlers for the fourth high-speed counter tab (controls suffixed 4), plus one handler for
 * the tab-5 input control. The configuration-mode handler is the main path. It first scans the
 * hardware-interrupt channel lists for a clash. It then offers to reset tab X0 (channel 1) or tab
 * X5 (channel 6) when those tabs are confirmed and share inputs with this one. Next it enables and
 * fills the mode, edge, direction, rate and preset controls for the chosen mode. Finally it calls
 * the preset and rate checkbox handlers directly so their dependent controls match. Most handlers
 * end by clearing btnConfigFlag4 when it or ConfirmFlagFLBase4 is set, so any edit on the tab
 * resets that shared flag.
 */
#region Namespaces

using System;
using System.Collections;
using System.Windows.Forms;

#endregion

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        #region HSC_Tab_Ch4

        /// <summary>
        /// Runs whenever channel 4's configuration mode changes. Returning early leaves the tab as
        /// it was, apart from the reverted selection. Setting cmb_ConfigurationModeX4.SelectedIndex
        /// inside this method raises this same event again, if it is wired, before the current call
        /// continues.
        /// </summary>
        private void ConfigurationModeX4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These register and bit labels are set on every mode change, whatever mode is chosen.
            lbl_HS_CounterReg4.Text = "High Speed Counter Register : MW1714";
            lbl_HS_IP_control4.Text = "HSC Enable Bit : M00724";
            lbl_rateReg4.Text = "Rate Reg : MW1758";
            lbl_pulsesPerScanReg4.Text = "Pulses Per Scan Reg : MW1762 ";
            lbl_CountingDir4.Text = "Direction Control Bit : M00100";
            lbl_HS_IP_control4.Text = "HSC Enable Bit : M00246";
            // The upper frequency named in the low-frequency option depends only on whether the
            // mode text is exactly "Quadrature".
            if (cmb_ConfigurationModeX4.Text == "Quadrature")
                rbtn_LowFreqMode4.Text = "Low Freq Mode(Up to 10KHz)";
            else
                rbtn_LowFreqMode4.Text = "Low Freq Mode(Up to 25KHz)";

            // The two-input modes use X5 as their second input, so channel 6 must not already be a
            // hardware interrupt.
            if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" ||
                cmb_ConfigurationModeX4.Text == "Quadrature")
            {
                // The outer loop only controls how many times the scan repeats, so the check is
                // skipped entirely when HW_IntrptBlockList is empty.
                for (int k = 0; k < HW_IntrptBlockList.Count; k++)
                {
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList al = new ArrayList();

                        // Each entry of HW_IntrptChanelInfo must be an ArrayList, or this cast
                        // throws.
                        al = (ArrayList) HW_IntrptChanelInfo[j];
                        for (int i = 0; i < al.Count; i++)
                        {
                            // Convert.ToByte throws if an entry is not numeric or lies outside 0
                            // to 255.
                            if (Convert.ToByte(al[i]) == 6)
                            {
                                // When the form is not open, no message is shown and the selection
                                // is left alone, but the handler still returns without applying
                                // any layout.
                                if (IsFormOpen)
                                {
                                    MessageBox.Show(
                                        "Channel 6 is already configured as hardware interrupt, so this channel can not used for HSC. ",
                                        @"Hardware Interrupt Validation",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    // Reverting to the first entry re-raises this handler, which
                                    // then lays out the tab for that entry.
                                    cmb_ConfigurationModeX4.SelectedIndex = 0;
                                }

                                return;
                            }
                        }
                    }
                }
            }

            // Two-input mode shares X5 with tab 5, and shares X0 with tab 0 when tab 0 uses
            // physical reset.
            if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input")
            {
                // The prompt appears only when tab X5 is a confirmed single-phase channel and the
                // form is open.
                if (cmb_ConfigurationModeX5.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                    if (IsFormOpen)

                        try
                        {
                            DialogResult iExit = MessageBox.Show(
                                "Channel 6 is already configured,Do you want to reset it?",
                                "Confirmation",
                                MessageBoxButtons.YesNo);

                            if (iExit == DialogResult.Yes)
                            {
                                // On Yes, ComboBoxIndexX4 and tab 5's controls are reset, and then
                                // AddConfigureValueForTab5 runs against the cleared controls.
                                ComboBoxIndexX4 = 0;
                                cmbBx_HSInputControl5.SelectedIndex = 0;
                                cmb_ConfigurationModeX5.SelectedIndex = 0;

                                // Tab 5 is disabled only when btnConfigFlag4 is still set at this
                                // point.
                                if (btnConfigFlag4)
                                    tabpage_X5.Enabled = false;

                                AddConfigureValueForTab5();
                            }
                            else
                            {
                                // On No, tab 5 stays enabled, Secondform is set, channel 4 goes
                                // back to the first entry, and the rest of the handler is skipped.
                                tabpage_X5.Enabled = true;
                                Secondform = true;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                // Channel 1 is involved only when tab X0 is confirmed, is in a two-input or
                // quadrature mode, and its reset selection is index 2. That index is the
                // physical-reset choice, matching the handler further down that shows X0 as a
                // physical reset.
                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" ||
                     cmb_ConfigurationModeX0.Text == "Quadrature") &&
                    cmbBx_ResetSel.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                    if (IsFormOpen)
                        try
                        {
                            // Exceptions raised in the prompt or the reset are caught, and the
                            // handler carries on to the layout below.
                            DialogResult iExit = MessageBox.Show(
                                "Channel 1 is already configured,Do you want to reset it?", "Confirmation",
                                MessageBoxButtons.YesNo);

                            if (iExit == DialogResult.Yes)
                            {
                                cmbBx_HSInputControl.SelectedIndex = 0;
                                cmb_ConfigurationModeX0.SelectedIndex = 0;
                                AddConfigureValueForTab0();
                            }
                            else
                            {
                                // On No, channel 4 is reverted to the first entry and its tab is
                                // disabled before returning.
                                Secondform = true;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                tabpage_X4.Enabled = false;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                // Two-input layout: the mode list is rebuilt with a placeholder and two modes, and
                // edge selection stays available.
                lbl_Mode4.Enabled = true;
                lbl_countingDirection4.Enabled = false;
                cmbBx_Modes4.Enabled = true;
                cmbBx_Modes4.Items.Clear();
                cmbBx_Modes4.Items.Add("- - Select - -");
                cmbBx_Modes4.Items.Add("U/D Dir Mode");
                cmbBx_Modes4.Items.Add("U/D Mode");
                // Selecting index 1 here also raises cmbBx_Modes4_SelectedIndexChanged, if it is
                // wired, which sets the same input labels.
                cmbBx_Modes4.SelectedIndex = 1;
                lbl_ModeInput4.Text = "";
                lbl_edgeSelection4.Enabled = true;
                lbl_direction4.Text = "";
                lbl_ModeInput4.Enabled = true;
                lbl_direction4.Enabled = true;

                // The index was just set to 1, so the first branch applies and the labels read X4
                // pulse and X5 direction.
                if (cmbBx_Modes4.SelectedIndex == 1)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4";
                    lbl_direction4.Text = "Direction Input:X5";
                }
                else if (cmbBx_Modes4.SelectedIndex == 2)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4-UpCount";
                    lbl_direction4.Text = "Pulse Input:X5-DownCount";
                }

                // Counting direction is fixed to its first entry and locked, because the second
                // input supplies direction.
                cmbBx_CountingDirectionX4.SelectedIndex = 0;
                cmbBx_CountingDirectionX4.Enabled = false;
                cmbBx_EdgeSelectionX4.Enabled = true;
                chkBx_Rate4.Enabled = true;
                chkBx_actionOnPreset4.Enabled = true;
                cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = false;
            }
            else if (cmb_ConfigurationModeX4.Text == "Quadrature")
            {
                // For any ProductID outside the six listed values, high-frequency quadrature is
                // refused for this channel.
                if ((ProductID != 996 && ProductID != 995 && ProductID != 994 && ProductID != 993 && ProductID != 997) &&
                    ProductID != 998)
                    if (rbtn_HighFreqMode4.Checked && IsFormOpen)
                    {
                        // The selection is reverted when the high-frequency option is checked, but
                        // only while the form is open.
                        MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // When the channel was confirmed earlier, the selection goes back to the
                        // stored mode iHSC_ConfigratnMode4, unless that stored value is 3.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && iHSC_ConfigratnMode4 != 3)
                            cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                        else
                        {
                            cmb_ConfigurationModeX4.SelectedIndex = 0;

                            // Without a confirmed mode to go back to, the rest of the tab is
                            // cleared after the rejection.
                            btn_Reset_Click_Tab4();
                        }
                        // The return stops the quadrature layout from being applied on top.
                        return;
                    }

                // Quadrature repeats the same channel-6 and channel-1 conflict prompts as
                // two-input mode, before applying its own layout.
                if (cmb_ConfigurationModeX5.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                    if (IsFormOpen)

                        try
                        {
                            DialogResult iExit = MessageBox.Show(
                                "Channel 6 is already configured,Do you want to reset it?",
                                "Confirmation",
                                MessageBoxButtons.YesNo);

                            if (iExit == DialogResult.Yes)
                            {
                                ComboBoxIndexX4 = 0;
                                cmbBx_HSInputControl5.SelectedIndex = 0;
                                cmb_ConfigurationModeX5.SelectedIndex = 0;

                                if (btnConfigFlag4)
                                    tabpage_X5.Enabled = false;

                                AddConfigureValueForTab5();
                            }
                            else
                            {
                                // On No, tab 5 stays enabled and channel 4 returns to its first
                                // entry without applying quadrature.
                                tabpage_X5.Enabled = true;
                                Secondform = true;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" ||
                     cmb_ConfigurationModeX0.Text == "Quadrature") &&
                    cmbBx_ResetSel.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                    if (IsFormOpen)
                        try
                        {
                            DialogResult iExit = MessageBox.Show(
                                "Channel 1 is already configured,Do you want to reset it?", "Confirmation",
                                MessageBoxButtons.YesNo);

                            if (iExit == DialogResult.Yes)
                            {
                                cmbBx_HSInputControl.SelectedIndex = 0;
                                cmb_ConfigurationModeX0.SelectedIndex = 0;
                                AddConfigureValueForTab0();
                            }
                            else
                            {
                                // Unlike the two-input branch, tab 4 is disabled here after
                                // reverting.
                                Secondform = true;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                tabpage_X4.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                // Quadrature layout: three frequency-multiplier modes are offered, and edge
                // selection is forced to its first entry and disabled.
                lbl_Mode4.Enabled = true;
                lbl_edgeSelection4.Enabled = false;
                lbl_countingDirection4.Enabled = false;
                cmbBx_Modes4.Enabled = true;
                cmbBx_Modes4.Items.Clear();
                cmbBx_Modes4.Items.Add("- - Select - -");
                cmbBx_Modes4.Items.Add("1 Time Frequency Mode");
                cmbBx_Modes4.Items.Add("2 Time Frequency Mode");
                cmbBx_Modes4.Items.Add("4 Time Frequency Mode");
                // Index 1 is selected, so the first branch below sets the A/B phase labels. All
                // three branches produce the same text.
                cmbBx_Modes4.SelectedIndex = 1;
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = "";

                if (cmbBx_Modes4.SelectedIndex == 1)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                else if (cmbBx_Modes4.SelectedIndex == 2)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                else if (cmbBx_Modes4.SelectedIndex == 3)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }

                // Both counting direction and edge are reset and locked in quadrature mode.
                cmbBx_CountingDirectionX4.SelectedIndex = 0;
                cmbBx_CountingDirectionX4.Enabled = false;
                cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                cmbBx_EdgeSelectionX4.Enabled = false;
                chkBx_Rate4.Enabled = true;
                chkBx_actionOnPreset4.Enabled = true;
                cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = false;
            }
            else if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
            {
                // Single-phase mode checks the same channel-1 condition as the other modes.
                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" ||
                     cmb_ConfigurationModeX0.Text == "Quadrature") &&
                    cmbBx_ResetSel.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                    if (IsFormOpen)
                        try
                        {
                            DialogResult iExit = MessageBox.Show(
                                "Channel 1 is already configured,Do you want to reset it?", "Confirmation",
                                MessageBoxButtons.YesNo);

                            if (iExit == DialogResult.Yes)
                            {
                                cmbBx_HSInputControl.SelectedIndex = 0;
                                cmb_ConfigurationModeX0.SelectedIndex = 0;
                                AddConfigureValueForTab0();
                            }
                            else
                            {
                                Secondform = true;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                tabpage_X4.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                // Channel 6 is involved in single-phase mode only when tab 5's own reset selection
                // is index 2 and tab 5 is confirmed. The mode of tab X5 is not checked.
                if (cmbBx_ResetSel5.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                    if (IsFormOpen)
                        try
                        {
                            DialogResult iExit = MessageBox.Show(
                                "Channel 6 is already configured,Do you want to reset it?", "Confirmation",
                                MessageBoxButtons.YesNo);

                            if (iExit == DialogResult.Yes)
                            {
                                cmbBx_HSInputControl5.SelectedIndex = 0;
                                cmb_ConfigurationModeX5.SelectedIndex = 0;
                                AddConfigureValueForTab5();
                            }
                            else
                            {
                                Secondform = true;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                tabpage_X4.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                // Single-phase layout: the mode list is parked at its first entry and disabled,
                // while edge, counting direction and preset value are enabled and reset.
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = "";
                lbl_edgeSelection4.Enabled = true;
                cmbBx_EdgeSelectionX4.Enabled = true;
                lbl_Mode4.Enabled = false;
                lbl_countingDirection4.Enabled = true;
                cmbBx_Modes4.SelectedIndex = 0;
                cmbBx_Modes4.Enabled = false;
                cmbBx_CountingDirectionX4.Enabled = true;
                chkBx_Rate4.Enabled = true;
                chkBx_actionOnPreset4.Enabled = true;
                cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = true;
                cmbBx_PresetValueX4.SelectedIndex = 0;
                cmbBx_PresetValueX4.Enabled = true;
                // The reset selection is set to 0 here, and again after the layout.
                cmbBx_ResetSel4.SelectedIndex = 0;
            }
            else
            {
                // Any other mode text clears and disables the whole tab, including the rate and
                // preset checkboxes and the execute-logic block.
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = "";
                lbl_edgeSelection4.Enabled = false;
                lbl_Mode4.Enabled = false;
                lbl_countingDirection4.Enabled = false;
                cmbBx_Modes4.SelectedIndex = 0;
                cmbBx_Modes4.Enabled = false;
                cmbBx_CountingDirectionX4.Enabled = false;
                cmbBx_EdgeSelectionX4.Enabled = false;
                cmbBx_HSInputControl4.SelectedIndex = 0;
                chkBx_Rate4.Enabled = false;
                chkBx_actionOnPreset4.Enabled = false;
                chkBx_actionOnPreset4.Checked = false;
                chkBx_Rate4.Checked = false;
                cmb_ExecuteLogicBlock4.SelectedIndex = 0;
                cmbBx_ResetSel4.SelectedIndex = 0;
                cmbBx_ResetSel4.Enabled = false;
                cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                cmbBx_PresetValueX4.SelectedIndex = 0;
                lbl_CountingDir4.Enabled = false;
                cmbBx_CountingDirectionX4.SelectedIndex = 0;
            }

            // A mode change on a tab that was configured or confirmed unchecks rate and preset and
            // clears btnConfigFlag4.
            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
            {
                chkBx_Rate4.Checked = false;
                chkBx_actionOnPreset4.Checked = false;
                btnConfigFlag4 = false;
            }

            // Reset selection always returns to its first entry after a mode change, so a
            // physical-reset choice has to be made again.
            cmbBx_ResetSel4.SelectedIndex = 0;
            // Called directly because CheckedChanged fires only on a real change. This makes the
            // dependent controls match the checkbox states set above, even when those states did
            // not change.
            chkBx_actionOnPreset4_CheckedChanged(null, null);
            chkBx_Rate4_CheckedChanged(null, null);
            // selectedindexX5 is given channel 4's current mode index at the end of every pass
            // that reaches this point.
            selectedindexX5 = cmb_ConfigurationModeX4.SelectedIndex;
        }

        /// <summary>
        /// Updates the input labels for the chosen sub-mode. Index 0 gives blank labels in every
        /// named mode.
        /// </summary>
        private void cmbBx_Modes4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Single-phase configuration sets this list to index 0 and disables it, so this branch
            // normally blanks the labels. Only this branch clears btnConfigFlag4.
            if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
            {
                if (cmbBx_Modes4.SelectedIndex == 1)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4";
                    lbl_direction4.Text = "Direction Input:X5";
                }
                else if (cmbBx_Modes4.SelectedIndex == 2)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4-UpCount";
                    lbl_direction4.Text = "Pulse Input:X5-DownCount";
                }
                else
                {
                    lbl_ModeInput4.Text = "";
                    lbl_direction4.Text = "";
                }

                if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                    btnConfigFlag4 = false;
            }
            else if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input")
            {
                // Two-input: index 1 is pulse plus direction on X4/X5, and index 2 is up-count on
                // X4 with down-count on X5.
                if (cmbBx_Modes4.SelectedIndex == 2)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4-UpCount";
                    lbl_direction4.Text = "Pulse Input:X5-DownCount";
                }
                else if (cmbBx_Modes4.SelectedIndex == 1)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4";
                    lbl_direction4.Text = "Direction Input:X5";
                }
                else
                {
                    lbl_ModeInput4.Text = "";
                    lbl_direction4.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX4.Text == "Quadrature")
            {
                // Quadrature: indexes 1 to 3 all show the same A/B phase labels, and any other
                // index blanks them.
                if (cmbBx_Modes4.SelectedIndex == 2)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                else if (cmbBx_Modes4.SelectedIndex == 1)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                else if (cmbBx_Modes4.SelectedIndex == 3)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                else
                {
                    lbl_ModeInput4.Text = "";
                    lbl_direction4.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX4.SelectedIndex == 0)
            {
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = "";
            }
        }

        /// <summary>
        /// Preset source: the numeric preset box is shown and enabled only for index 1, and hidden
        /// for index 0 or any other index, including no selection (-1).
        /// </summary>
        private void cmbBx_PresetValueX4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX4.SelectedIndex == 0)
            {
                NUD_KPresetValue4.Enabled = false;
                NUD_KPresetValue4.Visible = false;
            }
            else if (cmbBx_PresetValueX4.SelectedIndex == 1)
            {
                // chkBx_actionOnPreset4_CheckedChanged also sets NUD_KPresetValue4.Enabled,
                // whatever its visibility.
                NUD_KPresetValue4.Enabled = true;
                NUD_KPresetValue4.Visible = true;
            }
            else
            {
                NUD_KPresetValue4.Enabled = false;
                NUD_KPresetValue4.Visible = false;
            }

            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Reset source: index 1 shows the internal reset bit, index 2 sets up a physical reset
        /// input after conflict checks, and anything else hides both reset labels.
        /// </summary>
        private void cmbBx_ResetSel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edge-select label is hidden first and shown again only in the physical-reset
            // path.
            lbl_HSC_Physical_Reset4New.Visible = false;
            if (cmbBx_ResetSel4.SelectedIndex == 1)
            {
                // The internal reset bit label gets the same text whatever the configuration mode.
                lbl_Mxxx4.Visible = true;
                lbl_Mxxx4.Enabled = true;
                lbl_Mxxx4.Text = "Internal Reset Bit: M00247";
                if (cmb_ConfigurationModeX4.SelectedIndex == 1 || cmb_ConfigurationModeX4.SelectedIndex == 2 ||
                    cmb_ConfigurationModeX4.SelectedIndex == 3)
                    lbl_Mxxx4.Text = "Internal Reset Bit: M00247";
                else
                    lbl_Mxxx4.Text = "Internal Reset Bit: M00247";

                lbl_HSC_Physical_Reset4.Visible = false;
            }
            else if (cmbBx_ResetSel4.SelectedIndex == 2)
            {
                lbl_HSC_Physical_Reset4New.Visible = true;
                // In two-input and quadrature modes X4 and X5 are both inputs, so the physical
                // reset moves to X0, which belongs to channel 1.
                if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" ||
                    cmb_ConfigurationModeX4.Text == "Quadrature")
                {
                    for (int k = 0; k < HW_IntrptBlockList.Count; k++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList al = new ArrayList();
                            al = (ArrayList) HW_IntrptChanelInfo[j];
                            for (int i = 0; i < al.Count; i++)
                            {
                                byte value1 = Convert.ToByte(al[i]);

                                // Here the scan looks for channel 1 in the interrupt lists, not
                                // channel 6.
                                if (value1 == 1)
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show(
                                            "Channel 1 is already configured as hardware interrupt,  so this channel can not used for HSC . ",
                                            @"Hardware Interrupt Validation",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // Reverting the reset selection to 0 re-raises this
                                        // handler, if it is wired, which hides the reset labels.
                                        cmbBx_ResetSel4.SelectedIndex = 0;
                                    }

                                    return;
                                }
                            }
                        }
                    }

                    lbl_HSC_Physical_Reset4.Text = @"HSC Physical Reset : X0";
                    // Any confirmed mode on tab X0 conflicts with using X0 as a reset, not only
                    // the two-input modes.
                    if (cmb_ConfigurationModeX0.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                        if (IsFormOpen)

                            try
                            {
                                DialogResult iExit =
                                    MessageBox.Show("Channel 1 is already configured,Do you want to reset it?",
                                        "Confirmation", MessageBoxButtons.YesNo);

                                if (iExit == DialogResult.Yes)
                                {
                                    // On Yes, tab 0 is disabled and cleared. On No, tab 0 stays
                                    // enabled and channel 4's reset selection goes back to 0.
                                    tabpage_X0.Enabled = false;
                                    cmbBx_HSInputControl.SelectedIndex = 0;
                                    cmb_ConfigurationModeX0.SelectedIndex = 0;
                                    AddConfigureValueForTab0();
                                }
                                else
                                {
                                    tabpage_X0.Enabled = true;
                                    cmbBx_ResetSel4.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                }
                else if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
                {
                    // Single-phase mode uses only X4, so X5 (channel 6) becomes the physical reset
                    // input and must not be a hardware interrupt.
                    for (int k = 0; k < HW_IntrptBlockList.Count; k++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList al = new ArrayList();
                            al = (ArrayList) HW_IntrptChanelInfo[j];
                            for (int i = 0; i < al.Count; i++)
                            {
                                if (Convert.ToByte(al[i]) == 6)
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show(
                                            "Channel 6 is already configured as hardware interrupt,  so this channel can not used for HSC . ",
                                            @"Hardware Interrupt Validation",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        cmbBx_ResetSel4.SelectedIndex = 0;
                                    }

                                    return;
                                }
                            }
                        }
                    }

                    // Any confirmed mode on tab X5 conflicts with taking X5 as the reset input.
                    if (cmb_ConfigurationModeX5.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                        if (IsFormOpen)

                            try
                            {
                                DialogResult iExit =
                                    MessageBox.Show("Channel 6 is already configured,Do you want to reset it?",
                                        "Confirmation", MessageBoxButtons.YesNo);

                                if (iExit == DialogResult.Yes)
                                {
                                    tabpage_X5.Enabled = false;
                                    cmbBx_HSInputControl5.SelectedIndex = 0;
                                    cmb_ConfigurationModeX5.SelectedIndex = 0;
                                    AddConfigureValueForTab5();
                                }
                                else
                                {
                                    tabpage_X5.Enabled = true;
                                    cmbBx_ResetSel4.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                            }

                    lbl_HSC_Physical_Reset4.Text = @"HSC Physical Reset : X5";
                }

                // Shared tail of the physical-reset path. It swaps the internal-bit label for the
                // physical-reset labels. If the mode is none of the three named modes,
                // lbl_HSC_Physical_Reset4 keeps whatever text it had before.
                lbl_HSC_Physical_Reset4New.Text = @"PhyResetEdgeSel : M00132";
                lbl_Mxxx4.Visible = false;
                lbl_Mxxx4.Enabled = false;
                lbl_HSC_Physical_Reset4.Visible = true;
                lbl_HSC_Physical_Reset4.Enabled = true;
            }
            else
            {
                lbl_Mxxx4.Visible = false;
                lbl_Mxxx4.Enabled = false;
                // The placeholder text is restored so a stale bit name is not left behind.
                lbl_Mxxx4.Text = "Mxxxxx";
                lbl_HSC_Physical_Reset4.Visible = false;
            }

            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Enables or disables the rate span input and the rate-related labels together, following
        /// the rate checkbox.
        /// </summary>
        private void chkBx_Rate4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate4.Checked)
            {
                lbl_RateSpan4.Enabled = true;
                lbl_rateReg4.Enabled = true;
                lbl_pulsesPerScanReg4.Enabled = true;
                NUD_RateSpanReg4.Enabled = true;
                lbl_ms4.Enabled = true;
            }
            else
            {
                lbl_RateSpan4.Enabled = false;
                lbl_rateReg4.Enabled = false;
                lbl_pulsesPerScanReg4.Enabled = false;
                NUD_RateSpanReg4.Enabled = false;
                lbl_ms4.Enabled = false;
            }

            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Enables or disables the preset-action controls together. The ladder-logic group is
        /// disabled in both branches, and the radio handlers below decide its final state.
        /// </summary>
        private void chkBx_actionOnPreset4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset4.Checked)
            {
                rdbtn_ExecuteLogicCH4.Enabled = true;
                rdbtn_forceOpCH4.Enabled = true;
                grpBx_select4.Enabled = true;
                grpBx_executeLadder4.Enabled = false;
                grpBx_forceOP_control4.Enabled = true;
                lbl_presetValue4.Enabled = true;
                cmbBx_PresetValueX4.Enabled = true;
                NUD_KPresetValue4.Enabled = true;
            }
            else
            {
                lbl_presetValue4.Enabled = false;
                cmbBx_PresetValueX4.Enabled = false;
                NUD_KPresetValue4.Enabled = false;
                rdbtn_ExecuteLogicCH4.Enabled = false;
                rdbtn_forceOpCH4.Enabled = false;
                grpBx_select4.Enabled = false;
                grpBx_forceOP_control4.Enabled = false;
                grpBx_executeLadder4.Enabled = false;
            }

            // Force-output becomes the selected action every time preset is toggled. Both radio
            // handlers are then called directly, because setting Checked to a value it already has
            // raises no event.
            rdbtn_forceOpCH4.Checked = true;
            rdbtn_forceOpCH4_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH4_CheckedChanged(null, null);

            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Switches between the force-output and execute-ladder groups. Selecting force-output also
        /// selects rbtn_turnOn_preset4 as its default.
        /// </summary>
        private void rdbtn_forceOpCH4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = true;
                grpBx_executeLadder4.Enabled = false;
                lbl_ForceControl4.Enabled = true;
                rbtn_turnOn_preset4.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = false;
                grpBx_executeLadder4.Enabled = true;
                lbl_ForceControl4.Enabled = false;
            }

            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Mirrors the force-output handler for the execute-logic radio button, without touching
        /// the force-control label or the default force choice.
        /// </summary>
        private void rdbtn_ExecuteLogicCH4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = false;
                grpBx_executeLadder4.Enabled = true;
            }
            else if (rdbtn_forceOpCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = true;
                grpBx_executeLadder4.Enabled = false;
            }

            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Changing the logic block only refreshes the tooltips through SetToolTip.
        /// </summary>
        private void cmb_ExecuteLogicBlock4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        private void rbtn_HighFreqMode4_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region HSC_Tab_Ch5

        /// <summary>
        /// Tab 5 input control: index 2 shows the enable-bit label, and index 1 or any other index
        /// hides it.
        /// </summary>
        private void cmbBx_HSInputControl5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl5.SelectedIndex == 2)
            {
                lbl_HS_IP_control5.Enabled = true;
                lbl_HS_IP_control5.Visible = true;
            }
            else if (cmbBx_HSInputControl5.SelectedIndex == 1)
            {
                lbl_HS_IP_control5.Enabled = false;
                lbl_HS_IP_control5.Visible = false;
            }
            else
            {
                // Any other index, such as -1 with nothing selected, is forced to 0. Going from -1
                // to 0 raises this handler once more, and that pass ends here again with index 0
                // and no further change.
                cmbBx_HSInputControl5.SelectedIndex = 0;
                lbl_HS_IP_control5.Enabled = false;
                lbl_HS_IP_control5.Visible = false;
            }

            // Uses tab 5's own flags, btnConfigFlag5 and ConfirmFlagFLBase5, following the same
            // pattern as the tab-4 handlers.
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }

        #endregion
    }
}
