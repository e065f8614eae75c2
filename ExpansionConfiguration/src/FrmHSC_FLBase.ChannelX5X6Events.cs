/*
 * Event handlers for the channel X5 and X6 tabs of a high speed counter form keep each tab's
 * controls in step with its configuration mode, reset source, preset, rate and action-on-preset
 * choices. When a mode or reset source would share inputs with a neighbouring channel, the handler
 * first scans the hardware interrupt channel lists for a clash, then asks the user whether to
 * reset that neighbour. Yes clears the neighbour and rebuilds its values through
 * AddConfigureValueForTab*, while No restores this channel's stored selection and returns early.
 * The handlers call one another directly, mode to checkboxes to radio buttons, and WinForms
 * re-raises SelectedIndexChanged whenever code changes an index, so one user change can run
 * several handlers. They share the form's btnConfigFlag5/6 fields, the static
 * IOWiz_HSCFLBase.ConfirmFlagFLBase* flags, IsFormOpen, and stored indexes such as
 * iHSC_ConfigratnMode* and iResetSelection5.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        /// <summary>
        /// Rebuilds the X5 tab for its configuration mode: index 1 enables the pulse-counting
        /// controls and 0 or -1 resets and disables them. Before enabling mode 1 it may prompt
        /// about channel X4. The tail then refreshes the rate and action-on-preset sections by
        /// calling their handlers directly.
        /// </summary>
        private void ConfigurationModeX5_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The register and bit captions are rewritten on every call, before any prompt can
            // return early, so they are set even when the mode change is later reverted.
            lbl_HS_CounterReg5.Text = "High Speed Counter Register : MW1719";
            lbl_HS_IP_control5.Text = "HSC Enable Bit : M00725";
            lbl_rateReg5.Text = "Rate Reg : MW1764";
            lbl_pulsesPerScanReg5.Text = "Pulses Per Scan Reg : MW1768 ";
            lbl_CountingDir5.Text = "Direction Control Bit : M00101";
            lbl_HS_IP_control5.Text = "HSC Enable Bit : M00406";

            if (cmb_ConfigurationModeX5.SelectedIndex == 1)
            {
                // Prompts only when the stored selectedindexX5 is 2 or 3, channel 4 is confirmed,
                // and the form is open. For example, selectedindexX5 = 3 with ConfirmFlagFLBase4
                // true and IsFormOpen true shows the dialog, while IsFormOpen false skips it, so
                // the mode change goes through with no reset.
                if (((selectedindexX5 == 2) || (selectedindexX5 == 3)) && (IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen))
                {
                    // Any exception thrown by the dialog or the tab 4 reset is caught and ignored,
                    // and execution falls through to the control updates below.
                    try
                    {
                        DialogResult result;
                        result = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result.Equals(DialogResult.Yes))
                        {
                            // Yes clears channel 4's input control and mode, then rebuilds tab 4's
                            // stored values so they match the cleared selections.
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            AddConfigureValueForTab4();
                        }
                        else
                        {
                            // No sets Secondform, then moves this combo back to 0. That raises
                            // this handler again, which runs the else branch and clears the tab,
                            // before channel 4's mode is restored from iHSC_ConfigratnMode4.
                            Secondform = true;
                            cmb_ConfigurationModeX5.SelectedIndex = 0;
                            tabpage_X5.Enabled = false;
                            cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                            return;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }

            // Mode 1 takes edge and counting-direction input, so the Modes combo is forced to 0
            // and disabled. The preset and reset combos start again at their first item.
            if (cmb_ConfigurationModeX5.SelectedIndex == 1)
            {
                chkBx_Rate5.Enabled = true;
                chkBx_actionOnPreset5.Enabled = true;

                lbl_ModeInput5.Text = "";
                lbl_direction5.Text = "";
                lbl_edgeSelection5.Enabled = true;
                cmbBx_EdgeSelectionX5.Enabled = true;
                lbl_Mode5.Enabled = false;
                lbl_countingDirection5.Enabled = true;
                cmbBx_Modes5.SelectedIndex = 0;
                cmbBx_Modes5.Enabled = false;
                cmbBx_CountingDirectionX5.Enabled = true;
                cmbBx_ResetSel5.Enabled = true;
                lbl_CountingDir5.Enabled = true;
                cmbBx_PresetValueX5.SelectedIndex = 0;
                cmbBx_PresetValueX5.Enabled = true;
                cmbBx_ResetSel5.SelectedIndex = 0;
            }
            else
            {
                // Mode 0 or -1: every dependent control is disabled and its selection returned to
                // the first item. Unchecking the two checkboxes raises their CheckedChanged
                // handlers only if they were checked.
                lbl_ModeInput5.Text = "";
                lbl_direction5.Text = "";
                lbl_edgeSelection5.Enabled = false;
                lbl_Mode5.Enabled = false;
                lbl_countingDirection5.Enabled = false;
                cmbBx_Modes5.SelectedIndex = 0;
                cmbBx_Modes5.Enabled = false;
                cmbBx_CountingDirectionX5.Enabled = false;
                cmbBx_EdgeSelectionX5.Enabled = false;
                chkBx_Rate5.Enabled = false;
                chkBx_actionOnPreset5.Enabled = false;
                cmbBx_HSInputControl5.SelectedIndex = 0;
                chkBx_actionOnPreset5.Checked = false;
                chkBx_Rate5.Checked = false;
                cmb_ExecuteLogicBlock5.SelectedIndex = 0;
                cmbBx_ResetSel5.SelectedIndex = 0;
                cmbBx_ResetSel5.Enabled = false;
                cmbBx_EdgeSelectionX5.SelectedIndex = 0;
                cmbBx_PresetValueX5.SelectedIndex = 0;
                lbl_CountingDir5.Enabled = false;
                cmbBx_CountingDirectionX5.SelectedIndex = 0;
            }

            // A pending configure-button or confirm flag unchecks the rate and action checkboxes.
            // btnConfigFlag5 is then cleared.
            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
            {
                chkBx_Rate5.Checked = false;
                chkBx_actionOnPreset5.Checked = false;
                btnConfigFlag5 = false;
            }


            // Resetting to index 0 raises cmbBx_ResetSel5_SelectedIndexChanged only if the index
            // changes, and that handler hides the reset labels.
            cmbBx_ResetSel5.SelectedIndex = 0;
            // The checkbox handlers are called explicitly because setting Checked raises no event
            // when the value does not change. The calls make the dependent controls match the
            // current check state either way.
            chkBx_actionOnPreset5_CheckedChanged(null, null);
            chkBx_Rate5_CheckedChanged(null, null);
            ComboBoxIndexX4 = cmb_ConfigurationModeX5.SelectedIndex;
        }



        /// <summary>
        /// Sets the X5 input labels from the mode and submode pair: mode 1 with submode 1 gives
        /// pulse/direction, mode 1 with submode 2 gives up/down pulses, and mode 2 with submode 1
        /// or 2 gives A/B phase. Any other pair clears both labels, and if the mode is neither 1
        /// nor 2 the labels are left as they were.
        /// </summary>
        private void cmbBx_Modes5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_ConfigurationModeX5.SelectedIndex == 1)
            {
                if (cmbBx_Modes5.SelectedIndex == 1)
                {
                    lbl_ModeInput5.Text = "Pulse Input:X4";
                    lbl_direction5.Text = "Direction Input:X5";
                }
                else if (cmbBx_Modes5.SelectedIndex == 2)
                {
                    lbl_ModeInput5.Text = "Pulse Input:X4-UpCount";
                    lbl_direction5.Text = "Pulse Input:X5-DownCount";
                }
                else
                {
                    lbl_ModeInput5.Text = "";
                    lbl_direction5.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX5.SelectedIndex == 2)
            {
                if (cmbBx_Modes5.SelectedIndex == 1 || cmbBx_Modes5.SelectedIndex == 2)
                {
                    lbl_ModeInput5.Text = "A Phase Pulse Input:X4";
                    lbl_direction5.Text = "B Phase Pulse Input:X5";
                }
                else
                {
                    lbl_ModeInput5.Text = "";
                    lbl_direction5.Text = "";
                }
            }
            // This pattern closes most handlers here: whichever flag is set, btnConfigFlag5 ends
            // up false. If it was true it is cleared, and if it was false it stays false, so any
            // edit drops the configure-button state.
            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                btnConfigFlag5 = false;

        }

        /// <summary>
        /// The constant-preset input is shown and enabled only for index 1. Index 0, -1 or any
        /// other item hides and disables it.
        /// </summary>
        private void cmbBx_PresetValueX5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX5.SelectedIndex == 0)
            {
                NUD_KPresetValue5.Enabled = false;
                NUD_KPresetValue5.Visible = false;
            }
            else if (cmbBx_PresetValueX5.SelectedIndex == 1)
            {
                NUD_KPresetValue5.Enabled = true;
                NUD_KPresetValue5.Visible = true;
            }
            else
            {
                NUD_KPresetValue5.Enabled = false;
                NUD_KPresetValue5.Visible = false;
            }
            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                btnConfigFlag5 = false;

        }

        /// <summary>
        /// Handles the reset source choice: index 1 shows the internal reset bit, index 2 selects a
        /// physical reset input after the interrupt and channel 4 checks, and anything else hides
        /// the reset labels.
        /// </summary>
        private void cmbBx_ResetSel5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden first so that only the index 2 path, after its checks pass, shows this label
            // again.
            lbl_HSC_Physical_Reset5New.Visible = false;
            if (cmbBx_ResetSel5.SelectedIndex == 1)
            {
                lbl_Mxxx5.Visible = true;
                lbl_Mxxx5.Enabled = true;
                lbl_Mxxx5.Text = "Internal Reset Bit: M00407";
                lbl_HSC_Physical_Reset5.Visible = false;
            }
            else if (cmbBx_ResetSel5.SelectedIndex == 2)
            {
                // Conflict check for Input interrupt
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    //TO check for all interrupt block
                    for (int k = 0; k < HW_IntrptChanelInfo.Count; k++)
                    {
                        //TO check for all chanel in an interrupt block

                        ArrayList HWArray = new ArrayList();
                        // Each entry of HW_IntrptChanelInfo is expected to be an ArrayList of
                        // channel numbers. A value equal to 5 means the input is already used by a
                        // hardware interrupt.
                        HWArray = (ArrayList)HW_IntrptChanelInfo[k];
                        for (int j = 0; j < HWArray.Count; j++)
                        {
                            // Convert.ToByte throws for values that are not numeric or lie outside
                            // 0–255. No catch surrounds this scan.
                            if (Convert.ToByte(HWArray[j]) == 5)
                            {
                                // The message and the revert to 0 happen only when the form is
                                // open, but the handler returns on any clash, so the physical
                                // reset labels are never shown for it.
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 5 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Setting index 0 re-enters this handler, which takes the else
                                    // branch and hides the reset labels.
                                    cmbBx_ResetSel5.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }


                lbl_HSC_Physical_Reset5New.Visible = true;
                lbl_Mxxx5.Visible = false;
                lbl_Mxxx5.Enabled = false;
                lbl_HSC_Physical_Reset5.Visible = true;
                lbl_HSC_Physical_Reset5.Enabled = true;
              
                    // The physical reset caption is filled in only when X5 has a real mode, not 0
                    // or -1. Otherwise the label shows whatever text it already held.
                    if (cmb_ConfigurationModeX5.SelectedIndex != 0 && cmb_ConfigurationModeX5.SelectedIndex != -1)
                    {
                        lbl_HSC_Physical_Reset5.Text = "HSC Physical Reset : X4";
                        lbl_HSC_Physical_Reset5New.Text = "PhyResetEdgeSel : M00133";
                    }
               

                // Prompts whenever channel X4 has any mode above 0 and is confirmed while the form
                // is open.
                if ((cmb_ConfigurationModeX4.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase4) && IsFormOpen)
                {
                    try
                    {
                      DialogResult result;
                      result = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                      if (result.Equals(DialogResult.Yes))
                      {
                          // Yes disables and clears tab 4, then rebuilds its stored values.
                          tabpage_X4.Enabled = false;
                          cmbBx_HSInputControl4.SelectedIndex = 0;
                          cmb_ConfigurationModeX4.SelectedIndex = 0;
                          AddConfigureValueForTab4();
                      }
                      else
                      {
                          // No re-enables tab 4 and restores the stored reset selection. A stored
                          // value above 1 becomes 0, so the revert never lands back on index 2 and
                          // re-enters this branch; for example, iResetSelection5 = 2 gives 0 and
                          // iResetSelection5 = 1 gives 1.
                          tabpage_X4.Enabled = true;
                          if (iResetSelection5 > 1)
                              cmbBx_ResetSel5.SelectedIndex = 0;
                          else
                              cmbBx_ResetSel5.SelectedIndex = iResetSelection5;

                          return;
                      }
                    }
                    catch (Exception)
                    { }
                }

            }
            else
            {
                // Index 0 or -1: no reset label is shown.
                lbl_Mxxx5.Visible = false;
                lbl_Mxxx5.Enabled = false;
                lbl_HSC_Physical_Reset5.Visible = false;
            }

            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// Enables or disables the rate span input and its register captions to match the rate
        /// checkbox. It is also called directly, with null arguments, from the mode handler.
        /// </summary>
        private void chkBx_Rate5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate5.Checked == true)
            {
                lbl_RateSpan5.Enabled = true;
                lbl_rateReg5.Enabled = true;
                lbl_pulsesPerScanReg5.Enabled = true;
                NUD_RateSpanReg5.Enabled = true;
                lbl_ms5.Enabled = true;
            }
            else
            {
                lbl_RateSpan5.Enabled = false;
                lbl_rateReg5.Enabled = false;
                lbl_pulsesPerScanReg5.Enabled = false;
                NUD_RateSpanReg5.Enabled = false;
                lbl_ms5.Enabled = false;
            }
            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// Enables or disables the preset section to match the checkbox. Both sender and e may be
        /// null because the mode handler calls it directly.
        /// </summary>
        private void chkBx_actionOnPreset5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset5.Checked == true)
            {
                rdbtn_forceOpCH5.Enabled = true;
                rdbtn_ExecuteLogicCH5.Enabled = true;
                grpBx_select5.Enabled = true;
                grpBx_executeLadder5.Enabled = false;
                grpBx_forceOP_control5.Enabled = true;
                lbl_presetValue5.Enabled = true;
                cmbBx_PresetValueX5.Enabled = true;
                NUD_KPresetValue5.Enabled = true;
            }
            else
            {
                rdbtn_ExecuteLogicCH5.Enabled = false;
                rdbtn_forceOpCH5.Enabled = false;
                grpBx_select5.Enabled = false;
                lbl_presetValue5.Enabled = false;
                cmbBx_PresetValueX5.Enabled = false;
                NUD_KPresetValue5.Enabled = false;
                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = false;
            }
            // Forces the force-output radio button on each time, then calls both radio handlers.
            // This matters because a Checked assignment that changes nothing raises no event, and
            // the calls still set the group boxes' enabled state.
            rdbtn_forceOpCH5.Checked = true;
            rdbtn_forceOpCH5_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH5_CheckedChanged(null, null);
            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// When force output is chosen, its control group is enabled, the execute-ladder group
        /// disabled, and the turn-on option checked by default. If neither radio is checked,
        /// nothing changes apart from the flag clear.
        /// </summary>
        private void rdbtn_forceOpCH5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH5.Checked == true)
            {
                grpBx_forceOP_control5.Enabled = true;
                grpBx_executeLadder5.Enabled = false;
                lbl_ForceControl5.Enabled = true;
                rbtn_turnOn_preset5.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH5.Checked == true)
            {
                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = true;
                lbl_ForceControl5.Enabled = false;
            }

            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                btnConfigFlag5 = false;

        }

        /// <summary>
        /// Mirrors the force-output handler from the execute-logic side, without touching the force
        /// caption or the turn-on option.
        /// </summary>
        private void rdbtn_ExecuteLogicCH5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH5.Checked == true)
            {
                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = true;
            }
            else if (rdbtn_forceOpCH5.Checked == true)
            {
                grpBx_forceOP_control5.Enabled = true;
                grpBx_executeLadder5.Enabled = false;
            }
            if ((btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5))
                btnConfigFlag5 = false;
        }


        /// <summary>
        /// Choosing a logic block only refreshes the tooltip through SetToolTip.
        /// </summary>
        private void cmb_ExecuteLogicBlock5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();

        }


        /// <summary>
        /// Index 2 shows the HSC enable bit caption and index 1 hides it. Any other index,
        /// including -1, forces 0, which raises this handler once more: the second pass finds 0,
        /// assigns 0 again, and raises nothing further.
        /// </summary>
        private void cmbBx_HSInputControl6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl6.SelectedIndex == 2)
            {
                lbl_HS_IP_control6.Enabled = true;
                lbl_HS_IP_control6.Visible = true;
            }
            else if (cmbBx_HSInputControl6.SelectedIndex == 1)
            {
                lbl_HS_IP_control6.Enabled = false;
                lbl_HS_IP_control6.Visible = false;
            }
            else
            {
                cmbBx_HSInputControl6.SelectedIndex = 0;
                lbl_HS_IP_control6.Enabled = false;
                lbl_HS_IP_control6.Visible = false;
            }


            if ((btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6))
                btnConfigFlag6 = false;
        }


        /// <summary>
        /// Rebuilds the X6 tab for its configuration mode. Mode 2 is up/down counting, mode 3 is
        /// A/B phase frequency counting, mode 1 is pulse counting, and 0 or -1 clears the tab.
        /// Modes 2 and 3 first check channel 8 for a hardware interrupt clash, and every non-zero
        /// mode may prompt to reset channel 3 or channel 8 before the controls are set.
        /// </summary>
        private void ConfigurationModeX6_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg6.Text = "High Speed Counter Register : MW1725";
            lbl_HS_IP_control6.Text = "HSC Enable Bit : M00252";
            lbl_rateReg6.Text = "Rate Reg : MW1770";
            lbl_pulsesPerScanReg6.Text = "Pulses Per Scan Reg : MW1774 ";
            lbl_CountingDir6.Text = "Direction Control Bit : M00102";
            lbl_HS_IP_control6.Text = "HSC Enable Bit : M00252";
            // Conflict check for Input interrupt
            if (cmb_ConfigurationModeX6.SelectedIndex == 2 || cmb_ConfigurationModeX6.SelectedIndex == 3)
            {
                // The same interrupt scan as for channel 5, here looking for channel number 8. A
                // hit reverts X6 to mode 0 when the form is open and always returns before any
                // controls change.
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    //TO check for all interrupt block
                    for (int k = 0; k < HW_IntrptChanelInfo.Count; k++)
                    {
                        //TO check for all chanel in an interrupt block

                        ArrayList HWArray = new ArrayList();
                        HWArray = (ArrayList)HW_IntrptChanelInfo[k];
                        for (int j = 0; j < HWArray.Count; j++)
                        {
                            if (Convert.ToByte(HWArray[j]) == 8)
                            {
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 8 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmb_ConfigurationModeX6.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }

            }

            if (cmb_ConfigurationModeX6.SelectedIndex == 2)
            {
                // For mode 2 the channel 8 prompt appears when ComboBoxIndexX6 is 1 and channel 7
                // is confirmed while the form is open.
                if ((ComboBoxIndexX6 == 1 && IOWiz_HSCFLBase.ConfirmFlagFLBase7 && IsFormOpen))
                {
                    try
                    {
                        DialogResult result;
                        result = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result.Equals(DialogResult.Yes))
                        {
                            // Yes clears ComboBoxIndexX6 and channel 7's selections, and disables
                            // tab 7 only while btnConfigFlag6 is set, before rebuilding tab 7's
                            // values.
                            ComboBoxIndexX6 = 0;
                            cmbBx_HSInputControl7.SelectedIndex = 0;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            if (btnConfigFlag6)
                                tabpage_X7.Enabled = false;
                            AddConfigureValueForTab7();
                        }
                        else
                        {
                            tabpage_X7.Enabled = true;
                            Secondform = true;
                            // No restores the stored X6 mode, but a stored value above 1 becomes
                            // 0. The revert therefore never reselects mode 2 or 3 and prompts
                            // again; for example, a stored 3 gives 0 and a stored 1 gives 1.
                            if (iHSC_ConfigratnMode6 > 1)
                                cmb_ConfigurationModeX6.SelectedIndex = 0;
                            else
                                cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                            return;
                        }
                    }
                    catch (Exception)
                    { }
                }

                // Prompts about channel 3 only when selectedindexX3 is 2 or 3, channel 2's reset
                // source is index 2, channel 2 is confirmed, and the form is open.
                if ((((selectedindexX3 == 2) || (selectedindexX3 == 3))) && ((cmbBx_ResetSel2.SelectedIndex == 2) && (IOWiz_HSCFLBase.ConfirmFlagFLBase2 && IsFormOpen)))
                {
                    try
                    {
                        DialogResult result;
                        result = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result.Equals(DialogResult.Yes))
                        {
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            // No moves X6 back to mode 0, which re-enters this handler and clears
                            // the tab, disables tab 6, and restores channel 2's stored mode.
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;

                            return;
                        }
                    }
                    catch (Exception)
                    { }
                }
                lbl_Mode6.Enabled = true;
                lbl_countingDirection6.Enabled = false;
                cmbBx_Modes6.Enabled = true;
                // The Modes list is rebuilt for up/down counting with a placeholder at index 0.
                // Selecting index 1 runs the Modes handler if one is attached.
                cmbBx_Modes6.Items.Clear();
                cmbBx_Modes6.Items.Add("- - Select - -");
                cmbBx_Modes6.Items.Add("U/D Dir Mode");
                cmbBx_Modes6.Items.Add("U/D Mode");
                cmbBx_Modes6.SelectedIndex = 1;
                lbl_ModeInput6.Text = "";
                lbl_edgeSelection6.Enabled = true;
                lbl_direction6.Text = "";
                lbl_ModeInput6.Enabled = true;
                lbl_direction6.Enabled = true;

                // Because the index was just set to 1 on a three-item list, the first branch
                // applies here, giving the pulse and direction captions.
                if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6";
                    lbl_direction6.Text = "Direction Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6-UpCount";
                    lbl_direction6.Text = "Pulse Input:X7-DownCount";
                }
                // Up/down modes take direction from the inputs, so the counting-direction combo is
                // reset and disabled while edge selection stays available.
                cmbBx_CountingDirectionX6.SelectedIndex = 0;
                cmbBx_CountingDirectionX6.Enabled = false;
                cmbBx_EdgeSelectionX6.Enabled = true;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = false;
            }

            else if (cmb_ConfigurationModeX6.SelectedIndex == 3)
            {
                // Mode 3 repeats the channel 8 and channel 3 prompts from mode 2. In its Yes path
                // for channel 3 it also disables tab 2.
                if ((ComboBoxIndexX6 == 1 && IOWiz_HSCFLBase.ConfirmFlagFLBase7 && IsFormOpen))
                {
                    try
                    {
                        DialogResult result;
                        result = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result.Equals(DialogResult.Yes))
                        {
                            ComboBoxIndexX6 = 0;
                            cmbBx_HSInputControl7.SelectedIndex = 0;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            if (btnConfigFlag6)
                                tabpage_X7.Enabled = false;
                            AddConfigureValueForTab7();
                        }
                        else
                        {
                            tabpage_X7.Enabled = true;
                            Secondform = true;
                            if (iHSC_ConfigratnMode6 > 1)
                                cmb_ConfigurationModeX6.SelectedIndex = 0;
                            else
                                cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;

                            return;
                        }
                    }
                    catch (Exception)
                    { }
                }
                if ((((selectedindexX3 == 2) || (selectedindexX3 == 3))) && ((cmbBx_ResetSel2.SelectedIndex == 2) && (IOWiz_HSCFLBase.ConfirmFlagFLBase2) && IsFormOpen))
                {
                    try
                    {
                        DialogResult result;
                        result = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result.Equals(DialogResult.Yes))
                        {
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;

                            return;
                        }
                    }
                    catch (Exception)
                    { }
                }
                lbl_Mode6.Enabled = true;
                lbl_edgeSelection6.Enabled = false;
                lbl_countingDirection6.Enabled = false;
                cmbBx_Modes6.Enabled = true;
                // The Modes list is rebuilt with the 1, 2 and 4 time frequency options and index 1
                // selected. All three branches below set the same A/B phase captions.
                cmbBx_Modes6.Items.Clear();
                cmbBx_Modes6.Items.Add("- - Select - -");
                cmbBx_Modes6.Items.Add("1 Time Frequency Mode");
                cmbBx_Modes6.Items.Add("2 Time Frequency Mode");
                cmbBx_Modes6.Items.Add("4 Time Frequency Mode");
                cmbBx_Modes6.SelectedIndex = 1;
                lbl_ModeInput6.Text = "";
                lbl_direction6.Text = "";
                if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 3)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }

                cmbBx_CountingDirectionX6.SelectedIndex = 0;
                cmbBx_CountingDirectionX6.Enabled = false;
                // Phase counting uses no edge selection or direction control, so both are reset to
                // index 0 and disabled.
                cmbBx_EdgeSelectionX6.SelectedIndex = 0;
                cmbBx_EdgeSelectionX6.Enabled = false;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = false;
            }
            else if (cmb_ConfigurationModeX6.SelectedIndex == 1)
            {
                //To check when terminal-2  is configured as fre-based in terminal and if reset selection reset this form.
                if ((((selectedindexX3 == 2) || (selectedindexX3 == 3))) && ((cmbBx_ResetSel2.SelectedIndex == 2) && (IOWiz_HSCFLBase.ConfirmFlagFLBase2)) && IsFormOpen)
                {
                    try
                    {
                        DialogResult result;
                        result = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result.Equals(DialogResult.Yes))
                        {
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;

                            return;
                        }
                    }
                    catch (Exception)
                    { }
                }
                // Mode 1 prompts about channel 8 only when channel 7's reset source is index 2 and
                // channel 7 is confirmed with the form open. No restores channel 7's mode from
                // iHSC_ConfigratnMode7.
                if (cmbBx_ResetSel7.SelectedIndex == 2 && (IOWiz_HSCFLBase.ConfirmFlagFLBase7 && IsFormOpen))
                {
                    try
                    {
                        DialogResult result;
                        result = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result.Equals(DialogResult.Yes))
                        {
                            cmbBx_HSInputControl7.SelectedIndex = 0;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            AddConfigureValueForTab7();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            cmb_ConfigurationModeX7.SelectedIndex = iHSC_ConfigratnMode7;

                            return;
                        }
                    }
                    catch (Exception)
                    { }
                }



                // Pulse mode enables edge selection and counting direction, disables the Modes
                // combo at index 0, and returns the preset and reset combos to their first item.
                lbl_ModeInput6.Text = "";
                lbl_direction6.Text = "";
                lbl_edgeSelection6.Enabled = true;
                cmbBx_EdgeSelectionX6.Enabled = true;
                lbl_Mode6.Enabled = false;
                lbl_countingDirection6.Enabled = true;
                cmbBx_Modes6.SelectedIndex = 0;
                cmbBx_Modes6.Enabled = false;
                cmbBx_CountingDirectionX6.Enabled = true;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = true;
                cmbBx_PresetValueX6.SelectedIndex = 0;
                cmbBx_PresetValueX6.Enabled = true;
                cmbBx_ResetSel6.SelectedIndex = 0;
            }
            else
            {
                // Mode 0 or -1 disables every dependent control and resets its selection,
                // including the high speed input control.
                lbl_ModeInput6.Text = "";
                lbl_direction6.Text = "";
                lbl_edgeSelection6.Enabled = false;
                lbl_Mode6.Enabled = false;
                lbl_countingDirection6.Enabled = false;
                cmbBx_Modes6.SelectedIndex = 0;
                cmbBx_Modes6.Enabled = false;
                cmbBx_CountingDirectionX6.Enabled = false;
                cmbBx_EdgeSelectionX6.Enabled = false;
                chkBx_Rate6.Enabled = false;
                chkBx_actionOnPreset6.Enabled = false;
                cmbBx_HSInputControl6.SelectedIndex = 0;
                chkBx_actionOnPreset6.Checked = false;
                chkBx_Rate6.Checked = false;
                cmb_ExecuteLogicBlock6.SelectedIndex = 0;
                cmbBx_ResetSel6.SelectedIndex = 0;
                cmbBx_ResetSel6.Enabled = false;
                cmbBx_EdgeSelectionX6.SelectedIndex = 0;
                cmbBx_PresetValueX6.SelectedIndex = 0;
                lbl_CountingDir6.Enabled = false;
                cmbBx_CountingDirectionX6.SelectedIndex = 0;
            }
            // As on channel 5, a pending flag unchecks rate and action-on-preset. btnConfigFlag6
            // ends false.
            if ((btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6))
            {
                chkBx_Rate6.Checked = false;
                chkBx_actionOnPreset6.Checked = false;
                btnConfigFlag6 = false;
            }
            // The reset source is always returned to index 0 after a mode change, and the checkbox
            // handlers are then called so the channel 6 rate and preset sections match the current
            // check states.
            cmbBx_ResetSel6.SelectedIndex = 0;


            chkBx_actionOnPreset6_CheckedChanged(null, null);
            chkBx_Rate6_CheckedChanged(null, null);
            // The final mode index is stored in selectedindexX7. Early returns above skip this, so
            // after a reverted change the stored value comes from the nested call that handled the
            // revert.
            selectedindexX7 = cmb_ConfigurationModeX6.SelectedIndex;
        }
    }
}
