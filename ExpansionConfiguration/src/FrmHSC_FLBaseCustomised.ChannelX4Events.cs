/*
 * Event handlers for the X4 high-speed counter tab keep its controls consistent with the chosen
 * counting mode, reset source and preset options. The configuration-mode handler is the entry
 * point: it first rejects modes that need input X5 when a hardware interrupt entry holds channel
 * 6, then asks whether to clear conflicting settings on the X0 or X5 tabs, and only then rebuilds
 * the mode list and enables or resets the dependent controls. It ends by calling the
 * action-on-preset and rate handlers directly, and the action-on-preset handler calls both
 * radio-button handlers, so enable states cascade down. The handlers share form state:
 * btnConfigFlag4, btnConfigFlag5, the wizard's ConfirmFlagFLBase flags, IsFormOpen, which decides
 * whether prompts appear, and the interrupt lists HW_IntrptBlockList and HW_IntrptChanelInfo.
 * Declining a prompt puts the triggering combo box back to index 0 and returns before the rest of
 * the handler runs.
 */
#region Directives

using System;
using System.Resources;
using System.Windows.Forms;
using System.Collections;
using ExpansionConfiguration;

#endregion
namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : System.Windows.Forms.Form
    {
               
        #region Events

        /// <summary>
        /// Reacts to a new X4 configuration mode by checking for conflicts first and then reshaping
        /// the tab; each conflict path that returns leaves the later UI setup and the final flag
        /// and checkbox resets unrun.
        /// </summary>
        void ConfigurationModeX4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These register and bit labels are rewritten on every mode change, whatever mode was
            // picked, so they stay correct even after the blank mode.
            lbl_HS_CounterReg4.Text = "High Speed Counter Register : MW1714";
            lbl_HS_IP_control4.Text = "HSC Enable Bit : M00724";
            lbl_rateReg4.Text = "Rate Reg : MW1758";
            lbl_pulsesPerScanReg4.Text = "Pulses Per Scan Reg : MW1762 ";
            lbl_CountingDir4.Text = "Direction Control Bit : M00100";
            // This second assignment replaces the enable-bit text set a few lines up, so the label
            // ends up showing M00246.
            lbl_HS_IP_control4.Text = "HSC Enable Bit : M00246";
            // Only the label of the low-frequency radio button changes with the mode; its checked
            // state is left alone.
            if (cmb_ConfigurationModeX4.Text == "Quadrature")
                rbtn_LowFreqMode4.Text = "Low Freq Mode(Up to 10KHz)";
            else
                rbtn_LowFreqMode4.Text = "Low Freq Mode(Up to 25KHz)";
            // Both two-input modes use X5 as the second input, so any hardware interrupt entry
            // that holds channel 6 blocks them.
            if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")
            {
                // The inner search does not depend on i, so it repeats once per block entry; if
                // HW_IntrptBlockList is empty, no interrupt check is made at all.
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList _IntrptChanelInfoList = new ArrayList();
                        // Each entry of HW_IntrptChanelInfo must be an ArrayList, or this cast
                        // throws InvalidCastException.
                        _IntrptChanelInfoList = (ArrayList)HW_IntrptChanelInfo[j];
                        for (int l = 0; l < _IntrptChanelInfoList.Count; l++)
                        {
                            // Convert.ToByte accepts numeric and numeric-string entries; a value
                            // above 255 or below 0 throws OverflowException.
                            if (Convert.ToByte(_IntrptChanelInfoList[l]) == 6)
                            {
                                // When the form is not open, the conflict is not reported and the
                                // selection is kept, but the handler still returns early, so none
                                // of the mode setup below runs.
                                if (this.IsFormOpen)
                                {
                                    MessageBox.Show("Channel 6 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    // Selecting index 0 raises SelectedIndexChanged again if the
                                    // index actually changes, so a subscribed handler re-enters
                                    // with a text that matches no mode and falls into the final
                                    // clearing branch.
                                    cmb_ConfigurationModeX4.SelectedIndex = 0;
                                }
                                return;
                            }  
                        }
                    }
                }
            }
            // In the two-input mode, X4 and X5 act as one counter, so an X5 tab that is confirmed
            // as Single Phase Input and the X0 tab set to physical reset both need clearing first.
            if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input")
            {
                if (cmb_ConfigurationModeX5.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                {
                    if (this.IsFormOpen)
                    {
                        // Any exception raised while showing the prompt or resetting the other tab
                        // is caught and ignored, and the handler goes on to the next check.
                        try
                        {
                            // Yes clears the X5 tab and rebuilds its stored values through
                            // AddConfigureValueForTab5; No keeps X5 and reverts this tab to index
                            // 0.
                            DialogResult result = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                ComboBoxIndexX4 = 0;
                                this.cmbBx_HSInputControl5.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX5.SelectedIndex = 0;
                                // The X5 tab is disabled only when btnConfigFlag4 is still set;
                                // otherwise it keeps its current enabled state.
                                if (this.btnConfigFlag4) this.tabpage_X5.Enabled = false;
                                AddConfigureValueForTab5();
                            }
                            else
                            {
                                this.tabpage_X5.Enabled = true;
                                // Secondform is set before this combo is reverted, so it is
                                // already true when any re-raised change event runs.
                                Secondform = true;
                                this.cmb_ConfigurationModeX4.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                // Channel X0 conflicts only when it is in a two-input mode, its reset selection is
                // index 2 and the wizard has confirmed it.
                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature") && this.cmbBx_ResetSel.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                {
                    if (this.IsFormOpen)
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                // Clearing X0's input control and mode, then calling
                                // AddConfigureValueForTab0, rebuilds X0's stored configuration
                                // from the now-blank controls.
                                this.cmbBx_HSInputControl.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX0.SelectedIndex = 0;
                                
                                AddConfigureValueForTab0();
                            }
                            else
                            {
                                // Declining leaves X0 as it is, reverts this combo to index 0 and
                                // disables the X4 tab, so the user cannot pick a conflicting mode
                                // again until it is re-enabled elsewhere.
                                Secondform = true;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                this.tabpage_X4.Enabled = false;
                                this.cmb_ConfigurationModeX4.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                // Two-input setup: the mode list is rebuilt from scratch with a placeholder at
                // index 0, and U/D Dir Mode is selected by default.
                lbl_Mode4.Enabled = true;
                lbl_countingDirection4.Enabled = false; 
                this.cmbBx_Modes4.Enabled =true;
                // Clearing the items sets SelectedIndex to -1, so the assignment of index 1 below
                // is a real change and raises cmbBx_Modes4's change event if it is subscribed.
                this.cmbBx_Modes4.Items.Clear();
                this.cmbBx_Modes4.Items.Add("- - Select - -");
                this.cmbBx_Modes4.Items.Add("U/D Dir Mode");
                this.cmbBx_Modes4.Items.Add("U/D Mode");
                this.cmbBx_Modes4.SelectedIndex = 1;
                lbl_ModeInput4.Text = "";
                lbl_edgeSelection4.Enabled = true;
                lbl_direction4.Text = "";
                lbl_ModeInput4.Enabled =true;
                lbl_direction4.Enabled =true;
                // Index 1 means X4 pulses with X5 giving direction; index 2 means X4 counts up and
                // X5 counts down.
                if (this.cmbBx_Modes4.SelectedIndex == 1)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4";
                    lbl_direction4.Text = "Direction Input:X5";
                }
                else if (this.cmbBx_Modes4.SelectedIndex == 2)
                {
                    lbl_ModeInput4.Text = "Pulse Input:X4-UpCount";
                    lbl_direction4.Text = "Pulse Input:X5-DownCount";
                }
                // The counting direction is reset to its first entry and locked, because direction
                // comes from the inputs, while edge selection, rate, action on preset and reset
                // selection stay editable.
                this.cmbBx_CountingDirectionX4.SelectedIndex = 0;
                this.cmbBx_CountingDirectionX4.Enabled = false;
                this.cmbBx_EdgeSelectionX4.Enabled = true;
                this.chkBx_Rate4.Enabled = true;                                
                this.chkBx_actionOnPreset4.Enabled = true;
                this.cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = false;
            }

            else if (cmb_ConfigurationModeX4.Text == "Quadrature")
            {
                // High-frequency quadrature is rejected on every product except IDs 993 to 998. The
                // form-open check only matters when the high-frequency radio button is checked.
                if ((ProductID != 996 && ProductID != 995 && ProductID != 994 && ProductID != 993 && ProductID != 997) && ProductID != 998)
                {
                    if (this.rbtn_HighFreqMode4.Checked && this.IsFormOpen)
                    {
                        MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // If X4 was already confirmed in a mode other than index 3, the combo goes
                        // back to that stored mode; otherwise it is blanked and the tab is reset
                        // through btn_Reset_Click_Tab4.
                        if(this.IOWiz_HSCFLBase.ConfirmFlagFLBase4&&iHSC_ConfigratnMode4!=3)
                        this.cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                        else
                        {
                            this.cmb_ConfigurationModeX4.SelectedIndex = 0;
                            btn_Reset_Click_Tab4();
                        }
                        return;

                    }
                }
                // Quadrature also uses X5 as the B phase, so the same X5 and X0 conflict prompts
                // as the two-input mode apply here.
                if (cmb_ConfigurationModeX5.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                {
                    if (this.IsFormOpen)
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                ComboBoxIndexX4 = 0;
                                this.cmbBx_HSInputControl5.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX5.SelectedIndex = 0;
                                if (this.btnConfigFlag4) this.tabpage_X5.Enabled = false;
                                AddConfigureValueForTab5();
                            }
                            else
                            {
                                this.tabpage_X5.Enabled = true;
                                Secondform = true;
                                this.cmb_ConfigurationModeX4.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        
                    }
                }
                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature") && this.cmbBx_ResetSel.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                {
                    if (this.IsFormOpen)
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                this.cmbBx_HSInputControl.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX0.SelectedIndex = 0;
                                AddConfigureValueForTab0();
                            }
                            else
                            {
                                Secondform = true;
                                // Unlike the two-input branch, this path does not touch the X5
                                // tab's enabled state when the user declines.
                                this.cmb_ConfigurationModeX4.SelectedIndex = 0;
                                this.tabpage_X4.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }

                // Quadrature setup: the mode list offers 1, 2 and 4 time frequency modes, with the
                // first selected, and edge selection is forced to its first entry and disabled.
                lbl_Mode4.Enabled = true;
                lbl_edgeSelection4.Enabled = false;
                lbl_countingDirection4.Enabled = false;
                this.cmbBx_Modes4.Enabled =true;
                this.cmbBx_Modes4.Items.Clear();
                this.cmbBx_Modes4.Items.Add("- - Select - -");
                this.cmbBx_Modes4.Items.Add("1 Time Frequency Mode");
                this.cmbBx_Modes4.Items.Add("2 Time Frequency Mode");
                this.cmbBx_Modes4.Items.Add("4 Time Frequency Mode");
                this.cmbBx_Modes4.SelectedIndex = 1;
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = "";
                // Every multiplier choice maps X4 to the A phase and X5 to the B phase, so the
                // input labels read the same for all of them.
                if (this.cmbBx_Modes4.SelectedIndex == 1)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                else if (this.cmbBx_Modes4.SelectedIndex == 2)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                else if (this.cmbBx_Modes4.SelectedIndex == 3)
                {
                    lbl_ModeInput4.Text = "A Phase Pulse Input:X4";
                    lbl_direction4.Text = "B Phase Pulse Input:X5";
                }
                // The counting direction is reset and locked as well; rate, action on preset and
                // reset selection stay editable.
                this.cmbBx_CountingDirectionX4.SelectedIndex = 0;
                this.cmbBx_CountingDirectionX4.Enabled = false;
                this.cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                this.cmbBx_EdgeSelectionX4.Enabled = false;
                this.chkBx_Rate4.Enabled = true;

               
                this.chkBx_actionOnPreset4.Enabled = true;
                this.cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = false;
            }

            else if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
            {
                // Single phase uses only X4, but an X0 two-input setting with physical reset still
                // conflicts with it.
                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature") && this.cmbBx_ResetSel.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                {
                    if (this.IsFormOpen)
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                this.cmbBx_HSInputControl.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX0.SelectedIndex = 0;
                                AddConfigureValueForTab0();
                            }
                            else
                            {
                                Secondform = true;
                                this.cmb_ConfigurationModeX4.SelectedIndex = 0;
                                this.tabpage_X4.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }

                // X5 is checked through its reset selection, not its mode: a confirmed X5 tab with
                // reset index 2 prompts for reset.
                if (this.cmbBx_ResetSel5.SelectedIndex==2 && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                {
                    if (this.IsFormOpen)
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                this.cmbBx_HSInputControl5.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX5.SelectedIndex = 0;
                                AddConfigureValueForTab5();
                            }
                            else
                            {
                                Secondform = true;
                                this.cmb_ConfigurationModeX4.SelectedIndex = 0;
                                this.tabpage_X4.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }

                // Single-phase setup: the mode list is blanked and disabled, counting direction
                // and edge selection become editable, and preset and reset selections go back to
                // their first entries.
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = ""; 
                lbl_edgeSelection4.Enabled = true;
                cmbBx_EdgeSelectionX4.Enabled = true;
                lbl_Mode4.Enabled = false;
                lbl_countingDirection4.Enabled = true;
                this.cmbBx_Modes4.SelectedIndex = 0;
                this.cmbBx_Modes4.Enabled = false;
                this.cmbBx_CountingDirectionX4.Enabled = true;
                this.chkBx_Rate4.Enabled = true;

                this.chkBx_actionOnPreset4.Enabled = true;
                this.cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = true;
                this.cmbBx_PresetValueX4.SelectedIndex = 0;
                this.cmbBx_PresetValueX4.Enabled = true;
                this.cmbBx_ResetSel4.SelectedIndex = 0;
            }
            else
            {
                // Any mode text not handled above, including the blank placeholder, disables every
                // dependent control and returns each selection and checkbox to its first or
                // unchecked state.
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = "";     
                lbl_edgeSelection4.Enabled =false;
                lbl_Mode4.Enabled = false;
                lbl_countingDirection4.Enabled = false;
                this.cmbBx_Modes4.SelectedIndex = 0;
                this.cmbBx_Modes4.Enabled = false;
                this.cmbBx_CountingDirectionX4.Enabled = false;
                this.cmbBx_EdgeSelectionX4.Enabled = false;
                this.cmbBx_HSInputControl4.SelectedIndex = 0;
                this.chkBx_Rate4.Enabled = false;
                this.chkBx_actionOnPreset4.Enabled = false;
                this.chkBx_actionOnPreset4.Checked = false;
                this.chkBx_Rate4.Checked = false;
                this.cmb_ExecuteLogicBlock4.SelectedIndex = 0;
                this.cmbBx_ResetSel4.SelectedIndex = 0;
                this.cmbBx_ResetSel4.Enabled = false;
                this.cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                this.cmbBx_PresetValueX4.SelectedIndex = 0;
                lbl_CountingDir4.Enabled = false;
                this.cmbBx_CountingDirectionX4.SelectedIndex = 0;
            }
            
            // When the tab was flagged as configured or confirmed, rate and action on preset are
            // unchecked and btnConfigFlag4 is cleared, so a mode change discards earlier choices.
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) { this.chkBx_Rate4.Checked = false; this.chkBx_actionOnPreset4.Checked = false; this.btnConfigFlag4 = false; }
            // The reset selection goes back to index 0 after every mode change, including the
            // single-phase branch that already did so.
            this.cmbBx_ResetSel4.SelectedIndex = 0;
            // The two checkbox handlers are called directly with null arguments; neither reads
            // sender or e, so this only syncs the enabled state of their dependent controls.
            chkBx_actionOnPreset4_CheckedChanged(null, null);
            chkBx_Rate4_CheckedChanged(null, null);
            // selectedindexX5 receives the X4 combo's index, not the X5 one.
            this.selectedindexX5 = cmb_ConfigurationModeX4.SelectedIndex;
        }

        /// <summary>
        /// Updates the two input labels to match the chosen sub-mode, using the current
        /// configuration mode to pick which label texts apply.
        /// </summary>
        void cmbBx_Modes4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In single phase the mode list is blanked and disabled by the configuration handler,
            // so normally only the else branch applies here.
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
                // Editing a sub-mode marks the tab as changed by clearing btnConfigFlag4.
                if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;
            }

            else if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input")
            {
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
                // All three quadrature multipliers show the same A and B phase labels; only index
                // 0 or -1 blanks them.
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
            // If either flag is set, btnConfigFlag4 is cleared, and if neither is set it is
            // already false, so after this line btnConfigFlag4 is false.
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;
        }

        /// <summary>
        /// Shows the constant preset entry only for index 1; index 0, -1 and any other index hide
        /// and disable it.
        /// </summary>
        void cmbBx_PresetValueX4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX4.SelectedIndex == 0)
            {
                NUD_KPresetValue4.Enabled = false;
                NUD_KPresetValue4.Visible = false;
            }
            else if (cmbBx_PresetValueX4.SelectedIndex == 1)
            {
                NUD_KPresetValue4.Enabled = true;
                NUD_KPresetValue4.Visible = true;
            }
            else
            {
                NUD_KPresetValue4.Enabled = false;
                NUD_KPresetValue4.Visible = false;
            }
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;
        }

        /// <summary>
        /// Shows the labels for the chosen X4 reset source: index 1 is an internal reset bit, index
        /// 2 a physical input whose pin depends on the counting mode, anything else hides both.
        /// </summary>
        void cmbBx_ResetSel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The physical-reset edge label is hidden first so that only the index 2 path turns it
            // back on.
            lbl_HSC_Physical_Reset4New.Visible = false;
            if (cmbBx_ResetSel4.SelectedIndex == 1)
            {
                this.lbl_Mxxx4.Visible = true;
                this.lbl_Mxxx4.Enabled = true;

                this.lbl_Mxxx4.Text = "Internal Reset Bit: M00247";
                // Every mode index gives the same internal reset bit text here.
                if (cmb_ConfigurationModeX4.SelectedIndex == 1 || cmb_ConfigurationModeX4.SelectedIndex == 2 || cmb_ConfigurationModeX4.SelectedIndex == 3)
                    this.lbl_Mxxx4.Text = "Internal Reset Bit: M00247";
                else
                    this.lbl_Mxxx4.Text = "Internal Reset Bit: M00247";

                this.lbl_HSC_Physical_Reset4.Visible = false;
            }
            else if (cmbBx_ResetSel4.SelectedIndex == 2)
            {
                // A physical reset needs a free input pin: two-input modes use X0, so channel 1
                // must not be a hardware interrupt, and single phase uses X5, so channel 6 must
                // not be.
                lbl_HSC_Physical_Reset4New.Visible = true;

                if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")
                {
                    for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList _IntrptChanelInfoList = new ArrayList();
                            _IntrptChanelInfoList = (ArrayList)HW_IntrptChanelInfo[j];
                            for (int l = 0; l < _IntrptChanelInfoList.Count; l++)
                            {
                                if (Convert.ToByte(_IntrptChanelInfoList[l]) == 1)
                                {
                                    if (this.IsFormOpen)
                                    {
                                    MessageBox.Show("Channel 1 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    // Reverting to index 0 re-runs this handler if it is
                                    // subscribed, and that run hides both reset labels through the
                                    // final branch.
                                    this.cmbBx_ResetSel4.SelectedIndex = 0;
                                    }
                                   return;
                                }
                            }
                        }
                    }
                    lbl_HSC_Physical_Reset4.Text = "HSC Physical Reset : X0";
                    // Any non-blank mode on the confirmed X0 tab conflicts with using X0 as the
                    // reset input.
                    if (cmb_ConfigurationModeX0.SelectedIndex > (0) && IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                    {
                        if (this.IsFormOpen)
                        {
                            try
                            {
                                DialogResult result = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    // Yes disables the X0 tab and clears it, then stores its blank
                                    // state; No re-enables X0 and drops this reset choice.
                                    this.tabpage_X0.Enabled = false;
                                    this.cmbBx_HSInputControl.SelectedIndex = 0;
                                    this.cmb_ConfigurationModeX0.SelectedIndex = 0;
                                    
                                    AddConfigureValueForTab0();
                                }
                                else
                                {
                                    this.tabpage_X0.Enabled = true;
                                    this.cmbBx_ResetSel4.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                }
                else if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
                {
                    for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList _IntrptChanelInfoList = new ArrayList();
                            _IntrptChanelInfoList = (ArrayList)HW_IntrptChanelInfo[j];
                            for (int l = 0; l < _IntrptChanelInfoList.Count; l++)
                            {
                                if (Convert.ToByte(_IntrptChanelInfoList[l]) == 6)
                                {
                                    if (this.IsFormOpen)
                                    {

                                        MessageBox.Show("Channel 6 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        this.cmbBx_ResetSel4.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    // In single phase, X5 becomes the reset input, so any non-blank mode on the
                    // confirmed X5 tab triggers the same kind of prompt for channel 6.
                    if (cmb_ConfigurationModeX5.SelectedIndex > (0)  && IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                    {
                        if (this.IsFormOpen)
                        {
                            try
                            {
                                DialogResult result = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    this.tabpage_X5.Enabled = false;
                                    this.cmbBx_HSInputControl5.SelectedIndex = 0;
                                    this.cmb_ConfigurationModeX5.SelectedIndex = 0;
                                    AddConfigureValueForTab5();
                                }
                                else
                                {
                                    this.tabpage_X5.Enabled = true;
                                    this.cmbBx_ResetSel4.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    lbl_HSC_Physical_Reset4.Text = "HSC Physical Reset : X5";
                }
                // Both physical reset variants share the same edge-selection bit label, and the
                // internal reset label is hidden in favour of the physical one.
                lbl_HSC_Physical_Reset4New.Text = "PhyResetEdgeSel : M00132";
                this.lbl_Mxxx4.Visible = false;
                this.lbl_Mxxx4.Enabled = false;
                this.lbl_HSC_Physical_Reset4.Visible = true;
                this.lbl_HSC_Physical_Reset4.Enabled = true;
            }

            else
            {
                // Index 0 or no selection restores the placeholder text and hides both reset
                // labels.
                this.lbl_Mxxx4.Visible = false;
                this.lbl_Mxxx4.Enabled = false;
                this.lbl_Mxxx4.Text = "Mxxxxx";
                this.lbl_HSC_Physical_Reset4.Visible = false;
            }
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;
        }

        /// <summary>
        /// Enables the rate span entry and the rate and pulses-per-scan register labels only while
        /// rate measurement is checked.
        /// </summary>
        void chkBx_Rate4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBx_Rate4.Checked)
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
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;
        }

        /// <summary>
        /// Enables the preset value and the action choices while action on preset is checked; the
        /// execute-ladder group starts disabled in both cases.
        /// </summary>
        void chkBx_actionOnPreset4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBx_actionOnPreset4.Checked)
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
            // Force output becomes the selected action on every toggle, and the two radio handlers
            // run after the branch above, so the group enable states they set are the ones that
            // remain.
            this.rdbtn_forceOpCH4.Checked = true;
            rdbtn_forceOpCH4_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH4_CheckedChanged(null, null);
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;

        }

        /// <summary>
        /// Selecting force output enables its group and defaults it to turning the output on;
        /// selecting execute logic enables the ladder group instead.
        /// </summary>
        void rdbtn_forceOpCH4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbtn_forceOpCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = true;
                grpBx_executeLadder4.Enabled = false;
                lbl_ForceControl4.Enabled = true;
                // Checking this radio button also unchecks any others in the same container, so
                // the turn-on choice is reset on every call.
                rbtn_turnOn_preset4.Checked = true;

            }
            else if (this.rdbtn_ExecuteLogicCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = false;
                grpBx_executeLadder4.Enabled = true;
                lbl_ForceControl4.Enabled = false;

            }
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;
        }

        /// <summary>
        /// Mirror of the force-output handler: it enables whichever group matches the checked
        /// action radio button and leaves both unchanged if neither is checked.
        /// </summary>
        void rdbtn_ExecuteLogicCH4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbtn_ExecuteLogicCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = false;
                grpBx_executeLadder4.Enabled = true;
            }
            else if (this.rdbtn_forceOpCH4.Checked)
            {
                grpBx_forceOP_control4.Enabled = true;
                grpBx_executeLadder4.Enabled = false;
            }
            if (this.btnConfigFlag4 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase4) this.btnConfigFlag4 = false;
        }

        /// <summary>
        /// Changing the logic block only refreshes the form's tooltips.
        /// </summary>
        void cmb_ExecuteLogicBlock4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetToolTip();
        }

        /// <summary>
        /// Any change to the high-frequency radio button re-runs the quadrature high-frequency
        /// check in QuadratureHighFrevalidation.
        /// </summary>
        void rbtn_HighFreqMode4_CheckedChanged(object sender, EventArgs e)
        {
            QuadratureHighFrevalidation();
        }

        /// <summary>
        /// Controls the X5 enable-bit label: index 2 shows it, index 1 hides it, and any other
        /// index, including -1, is forced to 0 and hidden.
        /// </summary>
        void cmbBx_HSInputControl5_SelectedIndexChanged(object sender, EventArgs e)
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
                // Setting index 0 from -1 is a real change, so a subscribed handler re-enters once
                // and then lands in this same branch with nothing left to change.
                cmbBx_HSInputControl5.SelectedIndex = 0;
                lbl_HS_IP_control5.Enabled = false;
                lbl_HS_IP_control5.Visible = false;

            }
            // Any X5 input control edit clears btnConfigFlag5 in the same way the X4 handlers
            // clear btnConfigFlag4.
            if (this.btnConfigFlag5 || this.IOWiz_HSCFLBase.ConfirmFlagFLBase5) this.btnConfigFlag5 = false;
        }

        #endregion

    }
}
