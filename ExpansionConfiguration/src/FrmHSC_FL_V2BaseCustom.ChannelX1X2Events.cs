/*
 * Event handlers for the X1 and X2 counter channel tabs keep each tab's controls in line with the
 * chosen counting mode. A change of configuration mode rewrites fixed register labels and enables,
 * fills or clears the mode, direction, edge, reset, rate and preset controls. It may also ask the
 * user to reset a neighbouring channel (X0, X3 or X6) whose confirmed configuration clashes with
 * the new choice, and it scans HW_IntrptChanelInfo to refuse inputs already used as hardware
 * interrupts. The handlers share btnConfigFlag1/btnConfigFlag2, the
 * IOWiz_HSCFLBase.ConfirmFlagFLBase* flags, Secondform and IsFormOpen with the rest of the form.
 * They call one another with null arguments so that dependent enable states are refreshed even
 * when a programmatic change raises no event.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the X1 tab after its configuration mode changes. The order is: fixed labels,
        /// then a possible conflict prompt with X0, then enable or clear the controls, then resync
        /// the check-box-driven handlers. Programmatic SelectedIndex changes made here raise their
        /// own SelectedIndexChanged handlers, including this one, whenever the index actually
        /// changes.
        /// </summary>
        private void ConfigurationModeX1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These labels get the same fixed register and bit texts whatever mode is picked, so
            // they are correct even before any mode is chosen.
            lbl_HS_CounterReg1.Text = "High Speed Counter Register : MW0021";
            lbl_HS_IP_control1.Text = "HSC Enable Bit : M00400";
            lbl_rateReg1.Text = "Rate Reg : MW1740";
            lbl_pulsesPerScanReg1.Text = "Pulses Per Scan Reg : MW1744 ";
            lbl_CountingDir1.Text = "Direction Control Bit : M00097";
            lbl_HS_IP_control1.Text = "HSC Enable Bit : M00400";

            // The frequency limit on the low-frequency radio button depends only on the mode text:
            // "Quadrature" shows the 10KHz limit, and every other text, including an empty
            // selection, shows 25KHz.
            if (cmb_ConfigurationModeX1.Text == "Quadrature")
                rbtn_LowFreqMode1.Text = "Low Freq Mode(Up to 10KHz)";
            else
                rbtn_LowFreqMode1.Text = "Low Freq Mode(Up to 25KHz)";

            if (cmb_ConfigurationModeX1.Text == "Single Phase Input")
            {
                // A clash is raised only when X0 uses a two-input or quadrature mode, X0's
                // configuration has been confirmed (ConfirmFlagFLBase0), and the form is open.
                // During loading, IsFormOpen keeps this prompt from appearing.
                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature") && IOWiz_HSCFLBase.ConfirmFlagFLBase0 && IsFormOpen)
                {
                    // Any exception thrown by the prompt or by the cascaded resets is caught and
                    // ignored. Execution then continues with the layout code below.
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
                        {
                            // Choosing Yes clears X0 by setting its input control and mode to
                            // index 0, then lets AddConfigureValueForTab0 store the cleared tab.
                            // X1 keeps the new "Single Phase Input" mode.
                            cmbBx_HSInputControl.SelectedIndex = 0;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            AddConfigureValueForTab0();
                        }
                        else
                        {
                            // Choosing No keeps X0 and backs X1 out. Secondform is set first, and
                            // then X1's mode goes back to index 0. That change re-enters this
                            // handler for the index-0 item before the tab is disabled and this
                            // call returns.
                            Secondform = true;
                            cmb_ConfigurationModeX1.SelectedIndex = 0;
                            tabPage_X1.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }
            }

            // This runs again after a Yes answer or when no clash exists. Single-phase mode
            // enables edge selection and counting direction, and keeps the two-input mode list
            // disabled at its first item.
            if (cmb_ConfigurationModeX1.Text == "Single Phase Input")
            {
                chkBx_Rate1.Enabled = true;
                chkBx_actionOnPreset1.Enabled = true;

                lbl_ModeInput1.Text = "";
                lbl_direction1.Text = "";
                lbl_edgeSelection1.Enabled = true;
                cmbBx_EdgeSelectionX1.Enabled = true;

                // cmbBx_Modes1 applies only to two-input and quadrature modes. Here it is forced
                // to index 0 and locked.
                lbl_Mode1.Enabled = false;
                lbl_countingDirection1.Enabled = true;
                cmbBx_Modes1.SelectedIndex = 0;
                cmbBx_Modes1.Enabled = false;
                cmbBx_CountingDirectionX1.Enabled = true;
                cmbBx_ResetSel1.Enabled = true;
                lbl_CountingDir1.Enabled = true;
                // The preset selection restarts at index 0, which makes
                // cmbBx_PresetValueX1_SelectedIndexChanged hide the K preset box if the index
                // moved.
                cmbBx_PresetValueX1.SelectedIndex = 0;
                cmbBx_PresetValueX1.Enabled = true;
                cmbBx_ResetSel1.SelectedIndex = 0;
            }
            else
            {
                // For any other mode, including no selection, every channel option is disabled and
                // reset to its first item or unchecked. This keeps leftover settings from a
                // previous mode out of the tab.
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
                // Resetting the input control, execute-logic block and reset selection to index 0
                // can fire their own handlers, which update related labels and tooltips.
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

            // After a mode change, a channel that was configured before (btnConfigFlag1) or
            // confirmed (ConfirmFlagFLBase1) loses its rate and preset-action ticks.
            // btnConfigFlag1 always ends false on this path.
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
            {
                chkBx_Rate1.Checked = false;
                chkBx_actionOnPreset1.Checked = false;
                btnConfigFlag1 = false;
            }
            // The reset selection returns to index 0 for every mode. As a result, a physical or
            // internal reset has to be chosen again after each mode change.
            cmbBx_ResetSel1.SelectedIndex = 0;
            // The check-box handlers are called directly because setting Checked to its current
            // value raises no event. Their enable states would otherwise stay stale, for example
            // after the Single Phase branch re-enables the boxes.
            chkBx_actionOnPreset1_CheckedChanged(null, null);
            chkBx_Rate1_CheckedChanged(null, null);
            // Records the X1 mode index in ComboBoxIndexXo for use elsewhere in the form. Index -1
            // is stored when nothing is selected.
            ComboBoxIndexXo = cmb_ConfigurationModeX1.SelectedIndex;
        }
        /// <summary>
        /// Sets the input-assignment labels for the X1 two-input modes. The outcome depends on both
        /// the configuration mode index and the cmbBx_Modes1 index.
        /// </summary>
        private void cmbBx_Modes1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Configuration index 1 uses pulse/direction wording. For example, Modes1 index 1
            // gives "Pulse Input:X0" and "Direction Input:X1", and index 2 gives up and down count
            // inputs.
            if (cmb_ConfigurationModeX1.SelectedIndex == 1)
            {
                if (cmbBx_Modes1.SelectedIndex == 1)
                {
                    lbl_ModeInput1.Text = "Pulse Input:X0";
                    lbl_direction1.Text = "Direction Input:X1";
                }
                else if (cmbBx_Modes1.SelectedIndex == 2)
                {
                    lbl_ModeInput1.Text = "Pulse Input:X0-UpCount";
                    lbl_direction1.Text = "Pulse Input:X1-DownCount";
                }
                else
                {
                    lbl_ModeInput1.Text = "";
                    lbl_direction1.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX1.SelectedIndex == 2)
            {
                if (cmbBx_Modes1.SelectedIndex == 1 || cmbBx_Modes1.SelectedIndex == 2 )
                {
                    lbl_ModeInput1.Text = "A Phase Pulse Input:X0";
                    lbl_direction1.Text = "B Phase Pulse Input:X1";
                }
                else
                {
                    lbl_ModeInput1.Text = "";
                    lbl_direction1.Text = "";
                }
            }
            // If the configuration index is neither 1 nor 2, the labels are left as they were.
            // Either way, btnConfigFlag1 is cleared to mark the tab as edited.
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }

        /// <summary>
        /// Shows the numeric K preset box only for preset index 1. Index 0, any higher index, and
        /// -1 (nothing selected) all hide and disable it.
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

        /// <summary>
        /// Handles the X1 reset source. Index 1 shows the internal reset bit label. Index 2 selects
        /// a physical reset after the hardware-interrupt and X0 checks. Any other index hides all
        /// reset labels.
        /// </summary>
        private void cmbBx_ResetSel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The extra edge-select label is hidden first and shown again only on the
            // physical-reset path that passes both checks.
            lbl_HSC_Physical_Reset1New.Visible = false;
            if (cmbBx_ResetSel1.SelectedIndex == 1)
            {
                lbl_Mxxx1.Visible = true;
                lbl_Mxxx1.Enabled = true;
                lbl_Mxxx1.Text = "Internal Reset Bit: M00401";
                lbl_HSC_Physical_Reset1.Visible = false;
            }
            else if (cmbBx_ResetSel1.SelectedIndex == 2)
            {
                // Every channel list in HW_IntrptChanelInfo is scanned, and any entry equal to 1
                // blocks physical reset. The whole scan repeats once per HW_IntrptBlockList entry,
                // so an empty block list skips the check entirely.
                for (int x = 0; x < HW_IntrptBlockList.Count; x++)
                {
                    for (int y = 0; y < HW_IntrptChanelInfo.Count; y++)
                    {
                        ArrayList arrChlList = new ArrayList();
                        arrChlList = (ArrayList)HW_IntrptChanelInfo[y];
                        for (int h = 0; h < arrChlList.Count; h++)
                        {

                            // Convert.ToByte throws for values outside 0–255 or for non-numeric
                            // text. No handler in this loop catches that.
                            if (Convert.ToByte(arrChlList[h]) == 1)
                            {
                                // When the form is not yet open, no message is shown and the
                                // selection stays at index 2. The handler still returns before the
                                // physical-reset labels are set.
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 1 is already configured as hardware interrupt,  so this channel can not used for HSC . ",
                                        "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Hand);
                                    // Setting index 0 re-enters this handler, which takes the
                                    // final branch and hides the reset labels.
                                    cmbBx_ResetSel1.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
                lbl_HSC_Physical_Reset1New.Visible = true;
                lbl_Mxxx1.Visible = false;
                lbl_Mxxx1.Enabled = false;
                lbl_HSC_Physical_Reset1.Visible = true;
                // The physical reset input texts are filled in only when X1 has a real mode
                // selected. For index 0 or -1, the labels are made visible with whatever text they
                // already held.
                if(cmb_ConfigurationModeX1.SelectedIndex != 0 && cmb_ConfigurationModeX1.SelectedIndex != -1)
                {
                    lbl_HSC_Physical_Reset1.Text = "HSC Physical Reset : X0";
                    lbl_HSC_Physical_Reset1New.Text = "PhyResetEdgeSel : M00129";
                }

                // Here the clash check looks at whether X0 has any mode selected (index above 0),
                // not at which mode.
                if ((cmb_ConfigurationModeX0.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase0) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
                        {
                            // On Yes, X0's tab is disabled and its input control and mode are
                            // reset before AddConfigureValueForTab0 runs.
                            tabpage_X0.Enabled = false;
                            cmbBx_HSInputControl.SelectedIndex = 0;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            AddConfigureValueForTab0();
                        }
                        else
                        {
                            // On No, the earlier reset choice is restored from iResetSelection1.
                            // Values above 1 fall back to 0: for example, 2 becomes 0 and 1 stays
                            // 1. Restoring 1 or 0 re-enters this handler with a non-physical
                            // choice.
                            tabpage_X0.Enabled = true;
                            if (iResetSelection1 > 1)
                                cmbBx_ResetSel1.SelectedIndex = 0;
                            else
                                cmbBx_ResetSel1.SelectedIndex = iResetSelection1;
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }
            }
            else
            {
                lbl_Mxxx1.Visible = false;
                lbl_Mxxx1.Enabled = false;
                lbl_HSC_Physical_Reset1.Visible = false;
            }

            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }

        /// <summary>
        /// Enables or disables every X1 rate control together based on chkBx_Rate1.Checked. Other
        /// handlers call it directly so the controls match the box after programmatic changes.
        /// </summary>
        private void chkBx_Rate1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate1.Checked)
            {
                lbl_RateSpan1.Enabled = true;
                lbl_rateReg1.Enabled = true;
                lbl_pulsesPerScanReg1.Enabled = true;
                NUD_RateSpanReg1.Enabled = true;
                lbl_ms1.Enabled = true;
               
            }

            else
            {
                lbl_RateSpan1.Enabled = false;
                lbl_rateReg1.Enabled = false;
                lbl_pulsesPerScanReg1.Enabled = false;
                NUD_RateSpanReg1.Enabled = false;
                lbl_ms1.Enabled = false;
            }

            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }

        /// <summary>
        /// Enables the X1 preset action controls when chkBx_actionOnPreset1 is ticked and disables
        /// them otherwise. Force output is always left as the selected action.
        /// </summary>
        private void chkBx_actionOnPreset1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset1.Checked)
            {
                rdbtn_forceOpCH1.Enabled = true;
                rdbtn_ExecuteLogicCH1.Enabled = true;
                rdbtn_forceOpCH1.Checked = true;
                grpBx_select1.Enabled = true;
                grpBx_executeLadder1.Enabled = false;
                grpBx_forceOP_control1.Enabled = true;
                lbl_presetValue1.Enabled = true;
                cmbBx_PresetValueX1.Enabled = true;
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

            // Force output is re-selected in both cases, and then both radio handlers run. Because
            // they run last, their Enabled values for grpBx_forceOP_control1 and
            // grpBx_executeLadder1 override the ones set above.
            rdbtn_forceOpCH1.Checked = true;
            rdbtn_forceOpCH1_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH1_CheckedChanged(null, null);

            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }

        /// <summary>
        /// When force output is chosen, the force-output group is enabled, the ladder group
        /// disabled, and the turn-on-at-preset option selected. When execute logic is chosen
        /// instead, the groups are swapped. If neither radio is checked, nothing changes.
        /// </summary>
        private void rdbtn_forceOpCH1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH1.Checked)
            {
                grpBx_forceOP_control1.Enabled = true;
                grpBx_executeLadder1.Enabled = false;
                lbl_ForceControl1.Enabled = true;
                rbtn_turnOn_preset1.Checked = true;
            }
            else if(rdbtn_ExecuteLogicCH1.Checked)
            {
                grpBx_forceOP_control1.Enabled = false;
                grpBx_executeLadder1.Enabled = true;
                lbl_ForceControl1.Enabled = false;

            }

            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }

        /// <summary>
        /// This mirrors rdbtn_forceOpCH1_CheckedChanged for the two group boxes but does not touch
        /// lbl_ForceControl1 or rbtn_turnOn_preset1.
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

        /// <summary>
        /// A new execute-logic block only calls SetToolTip, and no other X1 state changes.
        /// </summary>
        private void cmb_ExecuteLogicBlock1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        /// <summary>
        /// Shows the X2 enable-bit label only for input control index 2. Index 1 hides it. Any
        /// other index, including -1, is forced to 0 and hidden.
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
                // Starting from -1, this assignment re-enters the handler once with index 0. That
                // pass sets 0 again, which is no change, so no further event is raised.
                cmbBx_HSInputControl2.SelectedIndex = 0;
                lbl_HS_IP_control2.Enabled = false;
                lbl_HS_IP_control2.Visible = false;
            }

            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                btnConfigFlag2 = false;
        }

        /// <summary>
        /// Rebuilds the X2 tab after its mode changes. The steps are: fixed labels, the
        /// hardware-interrupt check, conflict prompts with X3 and X6 for each mode, a rebuilt mode
        /// list, and then the same resync steps as the X1 handler.
        /// </summary>
        private void ConfigurationModeX2_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg2.Text = "High Speed Counter Register : MW0041";
            lbl_HS_IP_control2.Text = "HSC Enable Bit : M00720";
            lbl_rateReg2.Text = "Rate Reg : MW1746";
            lbl_pulsesPerScanReg2.Text = "Pulses Per Scan Reg : MW1750 ";
            lbl_CountingDir2.Text = "Direction Control Bit : M00098";
            lbl_HS_IP_control2.Text = "HSC Enable Bit : M00720";

            // The same frequency text rule as X1 applies: quadrature shows 10KHz, and all other
            // texts show 25KHz.
            if (cmb_ConfigurationModeX2.Text == "Quadrature")
                rbtn_LowFreqMode2.Text = "Low Freq Mode(Up to 10KHz)";
            else
                rbtn_LowFreqMode2.Text = "Low Freq Mode(Up to 25KHz)";

            // Only the two-input and quadrature modes are checked against hardware interrupts, and
            // an entry value of 4 blocks them. Single-phase mode skips this scan.
            if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")
            {
                for (int x = 0; x < HW_IntrptBlockList.Count; x++)
                {
                    for (int y = 0; y < HW_IntrptChanelInfo.Count; y++)
                    {
                        ArrayList arrChlList = new ArrayList();
                        arrChlList = (ArrayList)HW_IntrptChanelInfo[y];
                        for (int h = 0; h < arrChlList.Count; h++)
                        {

                            if (Convert.ToByte(arrChlList[h]) == 4)
                            {
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 4 is already configured as hardware interrupt, so this channel can not used for HSC. ",
                                        "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Hand);
                                    // Going back to index 0 re-enters this handler, which clears
                                    // the tab. When the form is not open, the mode stays selected
                                    // but the rest of the handler is skipped.
                                    cmb_ConfigurationModeX2.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
            }

            if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input")
            {
                // X3 clashes only when it is confirmed in single-phase mode. Yes clears X3 through
                // index 0 and AddConfigureValueForTab3. No restores the X3 tab and sets X2 back to
                // index 0.
                if ((cmb_ConfigurationModeX3.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase3) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
                        {
                            // ComboBoxIndexX2 is zeroed before X3's mode is reset. X3's tab is
                            // disabled only when btnConfigFlag2 is set.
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
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }

                // X6 clashes when it is confirmed in a two-input or quadrature mode with physical
                // reset (reset index 2). Yes clears X6, and No disables the X2 tab after resetting
                // its mode.
                if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && (cmbBx_ResetSel6.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase6) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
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
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }

                lbl_Mode2.Enabled = true;
                lbl_countingDirection2.Enabled = false;
                cmbBx_Modes2.Enabled = true;
                // The mode list is rebuilt from scratch with a placeholder plus the two up/down
                // modes, and then the first real mode is preselected. Clearing the items first
                // prevents entries from piling up on repeated mode changes.
                cmbBx_Modes2.Items.Clear();
                cmbBx_Modes2.Items.Add("- - Select - -");
                cmbBx_Modes2.Items.Add("U/D Dir Mode");
                cmbBx_Modes2.Items.Add("U/D Mode");
                cmbBx_Modes2.SelectedIndex = 1;
                lbl_ModeInput2.Text = "";
                lbl_edgeSelection2.Enabled = true;
                lbl_direction2.Text = "";
                lbl_ModeInput2.Enabled = true;
                lbl_direction2.Enabled = true;

                // With the index set to 1 just above, this normally picks the pulse and direction
                // labels on X2 and X3. Index 2 would give separate up and down count inputs.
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

                // In two-input modes, counting direction comes from the inputs, so the direction
                // box is reset and locked while edge selection stays available.
                cmbBx_CountingDirectionX2.SelectedIndex = 0;
                cmbBx_CountingDirectionX2.Enabled = false;
                cmbBx_EdgeSelectionX2.Enabled = true;
                chkBx_Rate2.Enabled = true;
                chkBx_actionOnPreset2.Enabled = true;
                cmbBx_ResetSel2.Enabled = true;
                lbl_CountingDir2.Enabled = false;
            }
            else if (cmb_ConfigurationModeX2.Text == "Quadrature")
            {
                // Quadrature runs the same X3 and X6 clash prompts as the two-input branch before
                // changing any X2 layout.
                if ((cmb_ConfigurationModeX3.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase3) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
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
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }

                if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && (cmbBx_ResetSel6.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase6) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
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
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }

                lbl_Mode2.Enabled = true;
                lbl_edgeSelection2.Enabled = false;
                lbl_countingDirection2.Enabled = false;
                cmbBx_Modes2.Enabled = true;
                // Quadrature offers a placeholder and three frequency modes, and index 1 is
                // preselected.
                cmbBx_Modes2.Items.Clear();
                cmbBx_Modes2.Items.Add("- - Select - -");
                cmbBx_Modes2.Items.Add("1 Time Frequency Mode");
                cmbBx_Modes2.Items.Add("2 Time Frequency Mode");
                cmbBx_Modes2.Items.Add("4 Time Frequency Mode");
                cmbBx_Modes2.SelectedIndex = 1;
                lbl_ModeInput2.Text = "";
                lbl_direction2.Text = "";
                // Whichever branch matches, the labels read A phase on X2 and B phase on X3. If
                // none matches, they stay blank.
                if (cmbBx_Modes2.SelectedIndex == 1)
                {
                    lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    lbl_direction2.Text = "B Phase Pulse Input:X3";
                }
                else if (cmbBx_Modes.SelectedIndex == 2)
                {
                    lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    lbl_direction2.Text = "B Phase Pulse Input:X3";
                }
                else if (cmbBx_Modes.SelectedIndex == 3)
                {
                    lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
                    lbl_direction2.Text = "B Phase Pulse Input:X3";
                }

                // Quadrature locks both counting direction and edge selection at index 0, because
                // both inputs are taken by the phase signals.
                cmbBx_CountingDirectionX2.SelectedIndex = 0;
                cmbBx_CountingDirectionX2.Enabled = false;
                cmbBx_EdgeSelectionX2.SelectedIndex = 0;
                cmbBx_EdgeSelectionX2.Enabled = false;
                chkBx_Rate2.Enabled = true;
                chkBx_actionOnPreset2.Enabled = true;
                cmbBx_ResetSel2.Enabled = true;
                lbl_CountingDir2.Enabled = false;
            }
            else if (cmb_ConfigurationModeX2.Text == "Single Phase Input")
            {
                // Single-phase X2 checks X6 with the same condition used for the other modes.
                if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && (cmbBx_ResetSel6.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase6) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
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
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }

                // It also checks X3, but here any confirmed X3 with physical reset (index 2)
                // counts as a clash, whatever X3's mode is.
                if ((cmbBx_ResetSel3.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase3) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialog = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl3.SelectedIndex = 0;
                            cmb_ConfigurationModeX3.SelectedIndex = 0;
                            AddConfigureValueForTab3();

                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }

                // The single-phase layout matches X1's: edge and direction are enabled, the mode
                // list is locked at index 0, and the preset and reset selections restart at index
                // 0.
                lbl_ModeInput2.Text = "";
                lbl_direction2.Text = "";
                lbl_edgeSelection2.Enabled = true;
                cmbBx_EdgeSelectionX2.Enabled = true;

                lbl_Mode2.Enabled = false;
                lbl_countingDirection2.Enabled = true;
                cmbBx_Modes2.SelectedIndex = 0;
                cmbBx_Modes2.Enabled = false;
                cmbBx_CountingDirectionX2.Enabled = true;
                chkBx_Rate2.Enabled = true;
                chkBx_actionOnPreset2.Enabled = true;
                cmbBx_ResetSel2.Enabled = true;
                lbl_CountingDir2.Enabled = true;
                cmbBx_PresetValueX2.SelectedIndex = 0;
                cmbBx_PresetValueX2.Enabled = true;
                cmbBx_ResetSel2.SelectedIndex = 0;

            }
            else
            {
                // For any other X2 mode, every option is disabled and reset, just as in the X1
                // handler.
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

            // As with X1, a configured or confirmed X2 loses its rate and preset-action ticks, and
            // btnConfigFlag2 ends false.
            if (btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
            {
                chkBx_Rate2.Checked = false;
                chkBx_actionOnPreset2.Checked = false;
                btnConfigFlag2 = false;
            }
            // The reset selection restarts at 0 and the X2 check-box handlers are called directly
            // so their enable states match the current ticks.
            cmbBx_ResetSel2.SelectedIndex = 0;
            chkBx_actionOnPreset2_CheckedChanged(null, null);
            chkBx_Rate2_CheckedChanged(null, null);
            // The X2 mode index is stored in selectedindexX3 for use elsewhere in the form.
            selectedindexX3 = cmb_ConfigurationModeX2.SelectedIndex;
        }
    }
}
