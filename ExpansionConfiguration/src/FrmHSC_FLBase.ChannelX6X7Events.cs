/*
 * Event handlers for the X6 and X7 high-speed counter tabs keep each tab's labels, check boxes,
 * combo boxes and group boxes in step with the chosen configuration mode, counting mode, preset,
 * reset and rate options. The physical-reset handlers read the shared HW_IntrptChanelInfo rows to
 * refuse a channel already used as a hardware interrupt. If another tab already holds a confirmed
 * configuration, they ask whether to clear it and then call AddConfigureValueForTab2, 6 or 7. Some
 * handlers call sibling handlers directly with null arguments so that dependent controls are
 * rebuilt even when no Checked value changes. Most handlers end by clearing btnConfigFlag6 or
 * btnConfigFlag7.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Management;
using System.Xml.Serialization;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        #region Designer
        #endregion

        #region Event Handler

        #region X6
        #region cmbBx_Modes6_SelectedIndexChanged
        /// <summary>
        /// Picks the two input-description labels from the pair of configuration mode and counting
        /// mode. For example, configuration mode 1 or 2 with counting mode 1 gives pulse/direction
        /// text, and with counting mode 2 gives up/down text. Configuration mode 3 with counting
        /// mode 1, 2 or 3 always gives the A/B phase text. Configuration mode 0 clears both labels.
        /// Any other configuration index, such as -1 when nothing is selected, leaves the labels as
        /// they were.
        /// </summary>
        private void cmbBx_Modes6_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmb_ConfigurationModeX6.SelectedIndex == 1)
            {
                if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6"; lbl_direction6.Text = "Direction Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6-UpCount"; lbl_direction6.Text = "Pulse Input:X7-DownCount";
                }
                else
                {
                    lbl_ModeInput6.Text = ""; lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.SelectedIndex == 2)
            {
                if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6-UpCount"; lbl_direction6.Text = "Pulse Input:X7-DownCount";
                }
                else if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6"; lbl_direction6.Text = "Direction Input:X7";
                }
                else
                {
                    lbl_ModeInput6.Text = ""; lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.SelectedIndex == 3)
            {
                if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6"; lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6"; lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 3)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6"; lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else
                {
                    lbl_ModeInput6.Text = ""; lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.SelectedIndex == 0)
            {
                lbl_ModeInput6.Text = ""; lbl_direction6.Text = "";
            }
            // After this test btnConfigFlag6 is false in every case: a true value is cleared, and
            // a false value stays false. The same pattern closes most handlers below for their
            // channel.
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        #endregion

        #region cmbBx_PresetValueX6_SelectedIndexChanged
        /// <summary>
        /// Only preset choice 1 shows and enables the numeric preset box. Choice 0, -1 or any index
        /// above 1 hides and disables it, so a typed preset value is offered for that single choice
        /// only.
        /// </summary>
        private void cmbBx_PresetValueX6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX6.SelectedIndex == 0)
            {
                NUD_KPresetValue6.Enabled = false;
                NUD_KPresetValue6.Visible = false;
            }
            else if (cmbBx_PresetValueX6.SelectedIndex == 1)
            {
                NUD_KPresetValue6.Enabled = true;
                NUD_KPresetValue6.Visible = true;
            }
            else
            {
                NUD_KPresetValue6.Enabled = false;
                NUD_KPresetValue6.Visible = false;
            }
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        #endregion

        #region cmbBx_ResetSel6_SelectedIndexChanged
        /// <summary>
        /// Index 1 selects the internal reset bit and index 2 the physical reset input. Any other
        /// index hides both reset labels. Each index-2 route first rejects an interrupt channel
        /// clash, then resolves a clash with the tab that shares the input.
        /// </summary>
        private void cmbBx_ResetSel6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden first so that only the physical-reset branch shows it. In this channel it is
            // turned back on before the interrupt scan, so it stays visible if the scan returns
            // early.
            lbl_HSC_Physical_Reset6New.Visible = false;
            if (cmbBx_ResetSel6.SelectedIndex == 1)
            {
                lbl_Mxxx6.Visible = true;
                lbl_Mxxx6.Enabled = true;
                lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                if (cmb_ConfigurationModeX6.SelectedIndex == 1 || cmb_ConfigurationModeX6.SelectedIndex == 2 || cmb_ConfigurationModeX6.SelectedIndex == 3)
                    lbl_Mxxx6.Text = "Internal Reset Bit: M00253"; else lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                // The internal reset bit and the physical reset label are mutually exclusive on
                // screen.
                lbl_HSC_Physical_Reset6.Visible = false;
            }
            else if (cmbBx_ResetSel6.SelectedIndex == 2)
            {
                lbl_HSC_Physical_Reset6New.Visible = true;
                // Configuration modes 2 and 3 check interrupt channel 3 and tab X2, and mode 1
                // checks channel 8 and tab X7. Mode 0 or -1 skips both checks and only shows the
                // physical-reset labels with whatever text lbl_HSC_Physical_Reset6 already held.
                if (cmb_ConfigurationModeX6.SelectedIndex == 2 || cmb_ConfigurationModeX6.SelectedIndex == 3)
                {
                    for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList Row = new ArrayList();
                            // Each entry of HW_IntrptChanelInfo must be an ArrayList of channel
                            // numbers; any other element type throws InvalidCastException at this
                            // cast.
                            Row = (ArrayList)HW_IntrptChanelInfo[j];
                            for (int k = 0; k < Row.Count; k++)
                            {
                                // Convert.ToByte throws for values outside 0 to 255 or for
                                // non-numeric text, so the row values must be small channel
                                // numbers.
                                byte Channel = System.Convert.ToByte(Row[k]);
                                if (Channel == 3)
                                {
                                    // When IsFormOpen is false, no message is shown and the
                                    // selection stays at 2. The handler still returns, so no reset
                                    // label text is set.
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 3 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // Assigning SelectedIndex raises SelectedIndexChanged on
                                        // the combo again, this time with index 0.
                                        cmbBx_ResetSel6.SelectedIndex = 0;
                                    }
                                    // Returning here also skips the closing btnConfigFlag6 test.
                                    return;
                                }
                            }
                        }
                    }
                    lbl_HSC_Physical_Reset6.Text = "HSC Physical Reset : X2";
                    // The question is asked only when tab X2 has a configuration mode above 0, its
                    // confirm flag is set and the form is open. Otherwise the physical reset is
                    // accepted without asking.
                    if ((cmb_ConfigurationModeX2.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && IsFormOpen)
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                // On Yes, tab X2 is disabled and its input control and mode are
                                // set to 0. AddConfigureValueForTab2 is then called with those
                                // cleared selections in place.
                                tabpage_X2.Enabled = false;
                                cmbBx_HSInputControl2.SelectedIndex = 0;
                                cmb_ConfigurationModeX2.SelectedIndex = 0;
                                AddConfigureValueForTab2();
                            }
                            else
                            {
                                tabpage_X2.Enabled = true;
                                // On No, the previous selection is restored, but a stored value
                                // above 1 becomes 0. For example, iResetSelection6 = 1 restores 1,
                                // while iResetSelection6 = 2 gives 0.
                                if (iResetSelection6 > 1)
                                    cmbBx_ResetSel6.SelectedIndex = 0;
                                else
                                    cmbBx_ResetSel6.SelectedIndex = iResetSelection6;
                                // Returning keeps the reset labels unchanged and skips the flag
                                // clearing.
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                }
                else
                {
                    // Only configuration mode 1 reaches the channel 8 check. Mode 0 or -1 falls
                    // straight through to the common label updates.
                    if (cmb_ConfigurationModeX6.SelectedIndex == 1)
                    {
                        for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                        {
                            for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                            {
                                ArrayList Row = new ArrayList();
                                Row = (ArrayList)HW_IntrptChanelInfo[j];
                                for (int k = 0; k < Row.Count; k++)
                                {
                                    byte Channel = System.Convert.ToByte(Row[k]);
                                    if (Channel == 8)
                                    {
                                        if (IsFormOpen)
                                        {
                                            MessageBox.Show("Channel 8 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            cmbBx_ResetSel6.SelectedIndex = 0;
                                        }
                                        return;
                                    }
                                }
                            }
                        }

                        // Same confirmation as for tab X2, here guarding the X7 tab that shares
                        // the input.
                        if ((cmb_ConfigurationModeX7.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase7) && IsFormOpen)
                        {
                            try
                            {
                                DialogResult result = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    tabpage_X7.Enabled = false;
                                    cmbBx_HSInputControl7.SelectedIndex = 0;
                                    cmb_ConfigurationModeX7.SelectedIndex = 0;
                                    AddConfigureValueForTab7();
                                }
                                else
                                {
                                    tabpage_X7.Enabled = true;
                                    if (iResetSelection6 > 1)
                                        cmbBx_ResetSel6.SelectedIndex = 0;
                                    else
                                        cmbBx_ResetSel6.SelectedIndex = iResetSelection6;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                        // The X7 text is written only after both the interrupt scan and the
                        // confirmation have passed.
                        lbl_HSC_Physical_Reset6.Text = "HSC Physical Reset : X7";
                    }
                }
                // Every physical-reset route that does not return ends here. It sets the same
                // edge-selection text whatever the configuration mode, and it swaps the
                // internal-bit label for the physical-reset label.
                lbl_HSC_Physical_Reset6New.Text = "PhyResetEdgeSel : M00134";
                lbl_Mxxx6.Visible = false;
                lbl_Mxxx6.Enabled = false;
                lbl_HSC_Physical_Reset6.Visible = true;
                lbl_HSC_Physical_Reset6.Enabled = true;
            }
            else
            {
                // Reached for index 0, -1 or any index above 2.
                lbl_Mxxx6.Visible = false;
                lbl_Mxxx6.Enabled = false;
                // The internal-bit label text goes back to its placeholder, so index 1 must set it
                // again.
                lbl_Mxxx6.Text = "Mxxxxx";
                lbl_HSC_Physical_Reset6.Visible = false;
            }
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        #endregion

        #region chkBx_Rate6_CheckedChanged
        /// <summary>
        /// Checking the box enables the five rate controls, and unchecking disables them.
        /// Unchecking does not reset the NUD_RateSpanReg6 value.
        /// </summary>
        private void chkBx_Rate6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate6.Checked)
            {
                lbl_RateSpan6.Enabled = true;
                lbl_rateReg6.Enabled = true;
                lbl_pulsesPerScanReg6.Enabled = true;
                NUD_RateSpanReg6.Enabled = true;
                lbl_ms6.Enabled = true;
            }
            else
            {
                lbl_RateSpan6.Enabled = false;
                lbl_rateReg6.Enabled = false;
                lbl_pulsesPerScanReg6.Enabled = false;
                NUD_RateSpanReg6.Enabled = false;
                lbl_ms6.Enabled = false;
            }
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        #endregion

        #region chkBx_actionOnPreset6_CheckedChanged
        /// <summary>
        /// Both branches leave the execute-ladder group disabled. The radio handlers called below
        /// decide whether it is enabled again.
        /// </summary>
        private void chkBx_actionOnPreset6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset6.Checked)
            {
                rdbtn_ExecuteLogicCH6.Enabled = true;
                rdbtn_forceOpCH6.Enabled = true;
                grpBx_select6.Enabled = true;
                grpBx_executeLadder6.Enabled = false;
                grpBx_forceOP_control6.Enabled = true;
                lbl_presetValue6.Enabled = true;
                cmbBx_PresetValueX6.Enabled = true;
                NUD_KPresetValue6.Enabled = true;
            }
            else
            {
                lbl_presetValue6.Enabled = false;
                cmbBx_PresetValueX6.Enabled = false;
                NUD_KPresetValue6.Enabled = false;
                rdbtn_ExecuteLogicCH6.Enabled = false;
                rdbtn_forceOpCH6.Enabled = false;
                grpBx_select6.Enabled = false;
                grpBx_forceOP_control6.Enabled = false;
                grpBx_executeLadder6.Enabled = false;
            }
            // The force-output radio is selected each time the box changes. The two radio handlers
            // are then called directly, because setting Checked to a value it already has raises
            // no CheckedChanged event.
            rdbtn_forceOpCH6.Checked = true;
            rdbtn_forceOpCH6_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH6_CheckedChanged(null, null);

            // For the listed ProductID values, the force-output option is disabled and
            // execute-logic is selected. This runs after the radio handlers, so it overrides the
            // state they set.
            if ((ProductID == 1310) || (ProductID == 1311) || (ProductID == 1312) || (ProductID == 1757) || (ProductID == 1760) || (ProductID == 1768) || (ProductID == 1769) || (ProductID == 1872) || (ProductID == 1873) || (ProductID == 1876) || (ProductID == 1758) || (ProductID == 1759))
            {
                grpBx_forceOP_control6.Enabled = false;
                rdbtn_ExecuteLogicCH6.Checked = true;
                rdbtn_forceOpCH6.Enabled = false;
            }

            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        #endregion

        #region rdbtn_forceOpCH6_CheckedChanged
        /// <summary>
        /// Checking force-output also selects rbtn_turnOn_preset6 as its default action. If neither
        /// radio is checked, no control changes.
        /// </summary>
        private void rdbtn_forceOpCH6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH6.Checked)
            {
                grpBx_forceOP_control6.Enabled = true;
                grpBx_executeLadder6.Enabled = false;
                lbl_ForceControl6.Enabled = true;
                rbtn_turnOn_preset6.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH6.Checked)
            {
                grpBx_forceOP_control6.Enabled = false;
                grpBx_executeLadder6.Enabled = true;
                lbl_ForceControl6.Enabled = false;
            }
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        #endregion

        #region rdbtn_ExecuteLogicCH6_CheckedChanged
        /// <summary>
        /// Mirrors the force-output handler for the group boxes, but leaves lbl_ForceControl6 and
        /// the preset action radio untouched.
        /// </summary>
        private void rdbtn_ExecuteLogicCH6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH6.Checked)
            {
                grpBx_forceOP_control6.Enabled = false;
                grpBx_executeLadder6.Enabled = true;
            }
            else if (rdbtn_forceOpCH6.Checked)
            {
                grpBx_forceOP_control6.Enabled = true;
                grpBx_executeLadder6.Enabled = false;
            }
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        #endregion  

        #region cmb_ExecuteLogicBlock6_SelectedIndexChanged
        /// <summary>
        /// Changing the execute-logic block only refreshes the tooltips through SetToolTip.
        /// </summary>
        private void cmb_ExecuteLogicBlock6_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }
        #endregion

        #endregion

        #region X7
        #region cmbBx_HSInputControl7_SelectedIndexChanged
        /// <summary>
        /// Index 2 shows the enable-bit label and index 1 hides it. Any other index, including -1,
        /// is forced to 0 and the label is hidden.
        /// </summary>
        private void cmbBx_HSInputControl7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl7.SelectedIndex == 2)
            {
                lbl_HS_IP_control7.Enabled = true;
                lbl_HS_IP_control7.Visible = true;
            }
            else if (cmbBx_HSInputControl7.SelectedIndex == 1)
            {
                lbl_HS_IP_control7.Enabled = false;
                lbl_HS_IP_control7.Visible = false;
            }
            else
            {
                cmbBx_HSInputControl7.SelectedIndex = 0;
                lbl_HS_IP_control7.Enabled = false;
                lbl_HS_IP_control7.Visible = false;
            }
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        #endregion

        #region ConfigurationModeX7_SelectedIndexChanged

        /// <summary>
        /// The register and bit labels are rewritten with fixed text on every change. For mode 1,
        /// the handler then resolves a clash with a confirmed X6 configuration. Next it enables or
        /// clears the X7 controls for the new mode, and finally it rebuilds the preset and rate
        /// states.
        /// </summary>
        private void ConfigurationModeX7_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg7.Text = "High Speed Counter Register : MW1730";
            lbl_HS_IP_control7.Text = "HSC Enable Bit : M00412";
            lbl_rateReg7.Text = "Rate Reg : MW1776";
            lbl_pulsesPerScanReg7.Text = "Pulses Per Scan Reg : MW1780 ";
            lbl_CountingDir7.Text = "Direction Control Bit : M00103";
            lbl_HS_IP_control7.Text = "HSC Enable Bit : M00412";

            if (cmb_ConfigurationModeX7.SelectedIndex == 1)
            {
                // The question is asked only when selectedindexX7 is 2 or 3, X6 is confirmed and
                // the form is open.
                if ((selectedindexX7 == 2 || selectedindexX7 == 3) && IOWiz_HSCFLBase.ConfirmFlagFLBase6 && IsFormOpen)
                {
                    try
                    {
                        DialogResult result = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // On Yes, X6's input control and mode are cleared before
                            // AddConfigureValueForTab6 runs, and X7 keeps mode 1.
                            cmbBx_HSInputControl6.SelectedIndex = 0;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            AddConfigureValueForTab6();
                        }
                        else
                        {
                            // On No, X7 is put back to mode 0 and its tab is disabled. X6's mode
                            // is restored from iHSC_ConfigratnMode6, and the handler returns
                            // before any control below is changed.
                            Secondform = true;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            tabpage_X7.Enabled = false;
                            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // Mode 1 enables the edge, direction, reset, preset, rate and action controls. The
            // counting-mode combo is forced to its first entry and disabled, so it cannot be
            // changed in this mode.
            if (cmb_ConfigurationModeX7.SelectedIndex == 1)
            {
                chkBx_Rate7.Enabled = true;
                chkBx_actionOnPreset7.Enabled = true;
                lbl_ModeInput7.Text = "";
                lbl_direction7.Text = "";
                lbl_edgeSelection7.Enabled = true;
                cmbBx_EdgeSelectionX7.Enabled = true;
                lbl_Mode7.Enabled = false;
                lbl_countingDirection7.Enabled = true;
                cmbBx_Modes7.SelectedIndex = 0;
                cmbBx_Modes7.Enabled = false;
                cmbBx_CountingDirectionX7.Enabled = true;
                cmbBx_ResetSel7.Enabled = true;
                lbl_CountingDir7.Enabled = true;
                cmbBx_PresetValueX7.SelectedIndex = 0;
                cmbBx_PresetValueX7.Enabled = true;
                cmbBx_ResetSel7.SelectedIndex = 0;
            }

            else
            {
                // Any other mode disables the X7 controls and returns every combo to index 0 and
                // every check box to unchecked, so no earlier choice survives.
                lbl_ModeInput7.Text = "";
                lbl_direction7.Text = "";
                lbl_edgeSelection7.Enabled = false;
                lbl_Mode7.Enabled = false;
                lbl_countingDirection7.Enabled = false;
                cmbBx_Modes7.SelectedIndex = 0;
                cmbBx_Modes7.Enabled = false;
                cmbBx_CountingDirectionX7.Enabled = false;
                cmbBx_EdgeSelectionX7.Enabled = false;
                chkBx_Rate7.Enabled = false;
                chkBx_actionOnPreset7.Enabled = false;
                cmbBx_HSInputControl7.SelectedIndex = 0;
                chkBx_actionOnPreset7.Checked = false;
                chkBx_Rate7.Checked = false;
                cmb_ExecuteLogicBlock7.SelectedIndex = 0;
                cmbBx_ResetSel7.SelectedIndex = 0;
                cmbBx_ResetSel7.Enabled = false;
                cmbBx_EdgeSelectionX7.SelectedIndex = 0;
                cmbBx_PresetValueX7.SelectedIndex = 0;
                lbl_CountingDir7.Enabled = false;
                cmbBx_CountingDirectionX7.SelectedIndex = 0;
            }
            // When either flag is set, both check boxes are also unchecked before btnConfigFlag7
            // is cleared.
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
            {
                chkBx_Rate7.Checked = false;
                chkBx_actionOnPreset7.Checked = false;
                btnConfigFlag7 = false;
            }
            // The reset selection goes back to 0 for every mode. The two check-box handlers are
            // then called directly, because a Checked value that did not change raises no
            // CheckedChanged event to rebuild the dependent controls.
            cmbBx_ResetSel7.SelectedIndex = 0;
            chkBx_actionOnPreset7_CheckedChanged(null, null);
            chkBx_Rate7_CheckedChanged(null, null);
            ComboBoxIndexX6 = cmb_ConfigurationModeX7.SelectedIndex;

        }
        #endregion

        #region cmbBx_Modes7_SelectedIndexChanged
        /// <summary>
        /// Configuration mode 1 uses the same pulse/direction and up/down texts as the X6 handler.
        /// In mode 2, counting mode 1 or 2 gives the A/B phase text. Any other configuration mode
        /// leaves both labels unchanged.
        /// </summary>
        private void cmbBx_Modes7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_ConfigurationModeX7.SelectedIndex == 1)
            {
                if (cmbBx_Modes7.SelectedIndex == 1)
                {
                    lbl_ModeInput7.Text = "Pulse Input:X6"; lbl_direction7.Text = "Direction Input:X7";
                }
                else if (cmbBx_Modes7.SelectedIndex == 2)
                {
                    lbl_ModeInput7.Text = "Pulse Input:X6-UpCount"; lbl_direction7.Text = "Pulse Input:X7-DownCount";
                }
                else
                {
                    lbl_ModeInput7.Text = ""; lbl_direction7.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX7.SelectedIndex == 2)
            {
                if (cmbBx_Modes7.SelectedIndex == 1 || cmbBx_Modes7.SelectedIndex == 2)
                {
                    lbl_ModeInput7.Text = "A Phase Pulse Input:X6"; lbl_direction7.Text = "B Phase Pulse Input:X7";
                }
                else
                {
                    lbl_ModeInput7.Text = ""; lbl_direction7.Text = "";
                }
            }
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        #endregion

        #region cmbBx_PresetValueX7_SelectedIndexChanged
        /// <summary>
        /// Same rule as X6: only preset choice 1 shows and enables NUD_KPresetValue7.
        /// </summary>
        private void cmbBx_PresetValueX7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX7.SelectedIndex == 0)
            {
                NUD_KPresetValue7.Enabled = false;
                NUD_KPresetValue7.Visible = false;
            }
            else if (cmbBx_PresetValueX7.SelectedIndex == 1)
            {
                NUD_KPresetValue7.Enabled = true;
                NUD_KPresetValue7.Visible = true;
            }
            else
            {
                NUD_KPresetValue7.Enabled = false;
                NUD_KPresetValue7.Visible = false;
            }
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        #endregion

        #region cmbBx_ResetSel7_SelectedIndexChanged

        /// <summary>
        /// Index 1 shows the internal reset bit M00413. Index 2 selects the physical reset after an
        /// interrupt-channel check and a confirmation against X6. Any other index hides both
        /// labels.
        /// </summary>
        private void cmbBx_ResetSel7_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HSC_Physical_Reset7New.Visible = false;
            if (cmbBx_ResetSel7.SelectedIndex == 1)
            {
                lbl_Mxxx7.Visible = true;
                lbl_Mxxx7.Enabled = true;
                lbl_Mxxx7.Text = "Internal Reset Bit: M00413";
                lbl_HSC_Physical_Reset7.Visible = false;
            }
                //HSC Physical Reset Selection
            else if (cmbBx_ResetSel7.SelectedIndex == 2)
            {
                // Unlike X6, the channel 7 scan runs for every configuration mode and before any
                // physical-reset label is shown. An early return therefore leaves the labels as
                // they were.
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList Row = new ArrayList();
                        Row = (ArrayList)HW_IntrptChanelInfo[j];
                        for (int k = 0; k < Row.Count; k++)
                        {
                            byte Channel = System.Convert.ToByte(Row[k]);
                            if (Channel == 7)
                            {
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 7 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmbBx_ResetSel7.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
                // From here on, the physical-reset labels are shown and the internal-bit label is
                // hidden.
                lbl_HSC_Physical_Reset7New.Visible = true;
                lbl_Mxxx7.Visible = false;
                lbl_Mxxx7.Enabled = false;
                lbl_HSC_Physical_Reset7.Visible = true;
                lbl_HSC_Physical_Reset7.Enabled = true;
                // The reset texts are written only when a configuration mode above 0 is selected.
                // With 0 or -1 the labels show their earlier text.
                if (!(cmb_ConfigurationModeX7.SelectedIndex == 0 || cmb_ConfigurationModeX7.SelectedIndex == -1))
                {
                    lbl_HSC_Physical_Reset7.Text = "HSC Physical Reset : X6";
                    lbl_HSC_Physical_Reset7New.Text = "PhyResetEdgeSel : M00135";
                }
                // The question about X6 is asked after the X7 labels are already shown. Choosing
                // No and restoring the selection changes them again through the combo's own event.
                if ((cmb_ConfigurationModeX6.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase6) && IsFormOpen)
                {
                    try
                    {
                        DialogResult result = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // On Yes, tab X6 is disabled and cleared before
                            // AddConfigureValueForTab6 runs.
                            tabpage_X6.Enabled = false;
                            cmbBx_HSInputControl6.SelectedIndex = 0;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            AddConfigureValueForTab6();
                        }
                        else
                        {
                            tabpage_X6.Enabled = true;
                            // On No, as in X6, a stored selection above 1 is turned into 0 rather
                            // than restored. For example, iResetSelection7 = 2 gives 0.
                            if (iResetSelection7 > 1)
                                cmbBx_ResetSel7.SelectedIndex = 0;
                            else
                                cmbBx_ResetSel7.SelectedIndex = iResetSelection7;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else
            {
                // Reached for index 0, -1 or any index above 2. Unlike X6, the lbl_Mxxx7 text is
                // kept.
                lbl_Mxxx7.Visible = false;
                lbl_Mxxx7.Enabled = false;
                lbl_HSC_Physical_Reset7.Visible = false;
            }
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }

        #endregion

        #region chkBx_Rate7_CheckedChanged
        /// <summary>
        /// Same enable rule as X6. Unchecking does not reset the rate span value.
        /// </summary>
        private void chkBx_Rate7_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate7.Checked)
            {
                lbl_RateSpan7.Enabled = true;
                lbl_rateReg7.Enabled = true;
                lbl_pulsesPerScanReg7.Enabled = true;
                NUD_RateSpanReg7.Enabled = true;
                lbl_ms7.Enabled = true;
            }
            else
            {
                lbl_RateSpan7.Enabled = false;
                lbl_rateReg7.Enabled = false;
                lbl_pulsesPerScanReg7.Enabled = false;
                NUD_RateSpanReg7.Enabled = false; ;
                lbl_ms7.Enabled = false;
            }
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        #endregion

        #region chkBx_actionOnPreset7_CheckedChanged
        /// <summary>
        /// Mirrors the X6 handler: both branches leave the execute-ladder group disabled until the
        /// radio handlers below run.
        /// </summary>
        private void chkBx_actionOnPreset7_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset7.Checked)
            {
                rdbtn_forceOpCH7.Enabled = true;
                rdbtn_ExecuteLogicCH7.Enabled = true;
                grpBx_select7.Enabled = true;
                grpBx_executeLadder7.Enabled = false;
                grpBx_forceOP_control7.Enabled = true;
                lbl_presetValue7.Enabled = true;
                cmbBx_PresetValueX7.Enabled = true;
                NUD_KPresetValue7.Enabled = true;
            }
            else
            {
                rdbtn_ExecuteLogicCH7.Enabled = false;
                rdbtn_forceOpCH7.Enabled = false;
                grpBx_select7.Enabled = false;
                lbl_presetValue7.Enabled = false;
                cmbBx_PresetValueX7.Enabled = false;
                NUD_KPresetValue7.Enabled = false;
                grpBx_forceOP_control7.Enabled = false;
                grpBx_executeLadder7.Enabled = false;
            }
            // The force-output radio is always reselected, and both radio handlers are called
            // directly so the group boxes follow it even when Checked did not change.
            rdbtn_forceOpCH7.Checked = true;
            rdbtn_forceOpCH7_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH7_CheckedChanged(null, null);

            // For the same ProductID list as X6, force-output is disabled and execute-logic is
            // selected. This overrides the state just set.
            if ((ProductID == 1310) || (ProductID == 1311) || (ProductID == 1312) || (ProductID == 1757) || (ProductID == 1760) || (ProductID == 1768) || (ProductID == 1769) || (ProductID == 1872) || (ProductID == 1873) || (ProductID == 1876) || (ProductID == 1758) || (ProductID == 1759))
            {
                grpBx_forceOP_control7.Enabled = false;
                rdbtn_ExecuteLogicCH7.Checked = true;
                rdbtn_forceOpCH7.Enabled = false;
            }

            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }

        #endregion

        #region rdbtn_forceOpCH7_CheckedChanged
        /// <summary>
        /// Checking force-output also selects rbtn_turnOn_preset7. If neither radio is checked, no
        /// control changes.
        /// </summary>
        private void rdbtn_forceOpCH7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH7.Checked)
            {
                grpBx_forceOP_control7.Enabled = true;
                grpBx_executeLadder7.Enabled = false;
                lbl_ForceControl7.Enabled = true;
                rbtn_turnOn_preset7.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH7.Checked)
            {
                grpBx_forceOP_control7.Enabled = false;
                grpBx_executeLadder7.Enabled = true;
                lbl_ForceControl7.Enabled = false;
            }
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        #endregion

        #region rdbtn_ExecuteLogicCH7_CheckedChanged
        /// <summary>
        /// Changes only the two group boxes, leaving lbl_ForceControl7 and the preset action radio
        /// as they are.
        /// </summary>
        private void rdbtn_ExecuteLogicCH7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH7.Checked)
            {
                grpBx_forceOP_control7.Enabled = false;
                grpBx_executeLadder7.Enabled = true;
            }
            else if (rdbtn_forceOpCH7.Checked)
            {
                grpBx_forceOP_control7.Enabled = true;
                grpBx_executeLadder7.Enabled = false;
            }
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        #endregion

        #region cmb_ExecuteLogicBlock7_SelectedIndexChanged
        /// <summary>
        /// As for X6, changing the execute-logic block only refreshes the tooltips.
        /// </summary>
        private void cmb_ExecuteLogicBlock7_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        #endregion

        #endregion
        #endregion
    }
}
