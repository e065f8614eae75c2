/*
 * Handles the WinForms change events for high-speed counter channels 5 and 6, keeping labels,
 * enable states and dependent selections in step with the chosen configuration mode, reset source,
 * preset and rate options. The mode handlers write fixed register labels, check neighbouring
 * channels whose inputs overlap (X4 for channel 5, X7 and X2 for channel 6) and the
 * hardware-interrupt lists, and on a confirmed conflict ask whether to reset the other channel or
 * undo the current choice. Many handlers set SelectedIndex or Checked on other controls, which
 * raises those controls' change events again, and the mode handlers also call the checkbox
 * handlers directly so dependent controls refresh even when nothing changed. Most handlers end by
 * clearing their channel's btnConfigFlag when it or the matching IOWiz_HSCFLBase confirm flag is
 * set. Every prompt and error message appears only while IsFormOpen is true.
 */
using System;
using System.Windows.Forms;
using System.Collections;
namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
         #region Event Handling

        /// <summary>
        /// Runs when channel 5's configuration mode changes. It rewrites the register labels,
        /// checks for a confirmed channel 4 setup when single phase is chosen, then enables or
        /// clears channel 5's controls for the new mode and refreshes the preset and rate sections.
        /// </summary>
        private void ConfigurationModeX5_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg5.Text = "High Speed Counter Register : MW1719";
            lbl_HS_IP_control5.Text = "HSC Enable Bit : M00725";
            lbl_rateReg5.Text = "Rate Reg : MW1764";
            lbl_pulsesPerScanReg5.Text = "Pulses Per Scan Reg : MW1768 ";
            lbl_CountingDir5.Text = "Direction Control Bit : M00101";
            lbl_HS_IP_control5.Text = "HSC Enable Bit : M00406";


            // A confirmed channel 4 in two-input or quadrature mode conflicts with single phase
            // here. Yes clears channel 4 through its own combo boxes and AddConfigureValueForTab4.
            // No sets Secondform, puts this combo back to index 0 and disables the tab, then
            // returns so nothing below runs in this call. Setting index 0 raises this handler
            // again for index 0 before that return.
            if (cmb_ConfigurationModeX5.Text == "Single Phase Input")
            {
                if ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (IsFormOpen))
                {
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            AddConfigureValueForTab4();


                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX5.SelectedIndex = 0;
                            tabpage_X5.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception exp)
                    {
                    }
                }
            }

            // Single phase uses edge selection, counting direction and preset but no mode list, so
            // Modes is forced to index 0 and disabled. Any other mode disables the options, resets
            // channel 5's selections to index 0 and unchecks the rate and preset boxes.
            if (cmb_ConfigurationModeX5.Text == "Single Phase Input")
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

            // The condition is btnConfigFlag5 || ConfirmFlagFLBase5. When either is true, the rate
            // and preset boxes are unchecked, which raises their handlers if they were checked,
            // and btnConfigFlag5 ends false. When both are false, nothing changes.
            if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
            {
                
                chkBx_Rate5.Checked = false;
                chkBx_actionOnPreset5.Checked = false;

                btnConfigFlag5 = false;
            }
            // Reset source returns to index 0 for every mode. This raises
            // cmbBx_ResetSel5_SelectedIndexChanged only if the index was different.
            cmbBx_ResetSel5.SelectedIndex = 0;
            
            // CheckedChanged fires only on a real change, so both handlers are called directly
            // with null arguments. This brings the dependent labels and groups in line with the
            // current checkbox state; neither handler reads its arguments.
            chkBx_actionOnPreset5_CheckedChanged(null, null);


            chkBx_Rate5_CheckedChanged(null, null);


            ComboBoxIndexX4 = cmb_ConfigurationModeX5.SelectedIndex;
        }

        /// <summary>
        /// Sets the input-pin labels from the two indexes. Configuration index 1 with mode 1 gives
        /// pulse X4 plus direction X5, and with mode 2 gives X4 up-count and X5 down-count.
        /// Configuration index 2 with mode 1 or 2 gives A phase X4 and B phase X5. Other mode
        /// indexes blank the labels, and configuration index 0 or -1 leaves them as they were.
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

            if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
                btnConfigFlag5 = false;

        }

        /// <summary>
        /// Only preset index 1 shows and enables NUD_KPresetValue5; index 0, -1 and any higher
        /// index hide and disable it.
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
            if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// Chooses how channel 5's counter is reset. Index 1 shows the internal reset bit label.
        /// Index 2 selects the physical reset, which first checks the hardware interrupt lists and
        /// channel 4. Any other index hides both reset labels. The edge-selection label is hidden
        /// first and shown again only on the physical path.
        /// </summary>
        private void cmbBx_ResetSel5_SelectedIndexChanged(object sender, EventArgs e)
        {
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
                // Each entry of HW_IntrptChanelInfo is cast to an ArrayList of channel numbers,
                // and finding 5 in any of them blocks the physical reset. The scan repeats once
                // per HW_IntrptBlockList entry, so an empty block list skips the check entirely.
                // An element that Convert.ToByte cannot turn into 0 to 255 throws here.
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList temp = new ArrayList();
                        temp = (ArrayList)HW_IntrptChanelInfo[j];
                        for (int k = 0; k < temp.Count; k++)
                        {
                            byte ChannelNo = Convert.ToByte(temp[k]);
                            if (ChannelNo == 5)
                            {
                                // The message and the fallback to index 0 happen only while
                                // IsFormOpen, but the return happens either way, so this call does
                                // not show the physical reset labels. Setting index 0 raises this
                                // handler again, and that call hides the reset labels.
                                if ((IsFormOpen))
                                {
                                    MessageBox.Show("Channel 5 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
                // The physical reset label texts are written only when a configuration mode above
                // index 0 is selected. With index 0 or -1, the labels become visible with whatever
                // text they already hold.
                if (cmb_ConfigurationModeX5.SelectedIndex != 0 && cmb_ConfigurationModeX5.SelectedIndex != -1)
                {
                    lbl_HSC_Physical_Reset5.Text = "HSC Physical Reset : X4";
                    lbl_HSC_Physical_Reset5New.Text = "PhyResetEdgeSel : M00133";
                }
                // A configured, confirmed channel 4 conflicts with the physical reset. Yes
                // disables and clears tab 4. No re-enables tab 4 and restores the earlier choice
                // from iResetSelection5, using 0 when it is above 1 (2 becomes 0, 1 stays 1). That
                // restore raises this handler again, and the return leaves btnConfigFlag5
                // untouched.
                if ((cmb_ConfigurationModeX4.SelectedIndex > 0) && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && (IsFormOpen))
                {
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
                        {
                            tabpage_X4.Enabled = false;
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            AddConfigureValueForTab4();
                        }
                        else
                        {
                            tabpage_X4.Enabled = true;
                            if (iResetSelection5 > 1)
                                cmbBx_ResetSel5.SelectedIndex = 0;
                            else
                                cmbBx_ResetSel5.SelectedIndex = iResetSelection5;

                            return;
                        }
                    }
                    catch (Exception r)
                    {
                    }
                }

            }
            else
            {
                lbl_Mxxx5.Visible = false;
                lbl_Mxxx5.Enabled = false;
                lbl_HSC_Physical_Reset5.Visible = false;
            }
             if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// Ticking the rate box enables the rate span input, its ms label and the rate and
        /// pulses-per-scan register labels; unticking disables the same five controls.
        /// </summary>
        private void chkBx_Rate5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate5.Checked)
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


            if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// Enables or disables the preset action controls as a set. It then always selects the
        /// force-output radio button and calls both radio handlers directly, because setting
        /// Checked raises no event when the button was already checked.
        /// </summary>
        private void chkBx_actionOnPreset5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset5.Checked)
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
                rdbtn_ExecuteLogicCH5.Enabled = false; ;
                rdbtn_forceOpCH5.Enabled = false;
                grpBx_select5.Enabled = false;
                lbl_presetValue5.Enabled = false;
                cmbBx_PresetValueX5.Enabled = false;
                NUD_KPresetValue5.Enabled = false;
                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = false;
            }

            rdbtn_forceOpCH5.Checked = true;
            rdbtn_forceOpCH5_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH5_CheckedChanged(null, null);


            if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
                btnConfigFlag5 = false;

        }

        /// <summary>
        /// With force output selected, the force-output group and its label are enabled, the ladder
        /// group is disabled and the turn-on preset choice is checked. With execute-logic selected,
        /// the reverse applies. If neither button is checked, the groups keep their state.
        /// </summary>
        private void rdbtn_forceOpCH5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH5.Checked)
            {
                grpBx_forceOP_control5.Enabled = true;
                grpBx_executeLadder5.Enabled = false;
                lbl_ForceControl5.Enabled = true;
                rbtn_turnOn_preset5.Checked = true; ;

            }
            else if (rdbtn_ExecuteLogicCH5.Checked)
            {
                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = true;
                lbl_ForceControl5.Enabled = false;
            }


            if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// Sets the same two group boxes as rdbtn_forceOpCH5_CheckedChanged, but leaves
        /// lbl_ForceControl5 and the turn-on preset choice untouched.
        /// </summary>
        private void rdbtn_ExecuteLogicCH5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH5.Checked)
            {
                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = true;
            }
            else if (rdbtn_forceOpCH5.Checked)
            {
                grpBx_forceOP_control5.Enabled = true;
                grpBx_executeLadder5.Enabled = false;
            }

            if (!((btnConfigFlag5 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 == false)))
                btnConfigFlag5 = false;
        }

        /// <summary>
        /// Changing the execute-logic block only refreshes tooltips through SetToolTip and does not
        /// clear btnConfigFlag5.
        /// </summary>
        private void cmb_ExecuteLogicBlock5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        /// <summary>
        /// Index 2 shows the HSC enable bit label and index 1 hides it. Any other index, including
        /// -1, is forced to 0. From -1 this raises the handler once more at index 0, which lands in
        /// the same branch and stops there.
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
            if (!((btnConfigFlag6 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase6 == false)))
                btnConfigFlag6 = false;
        }

        /// <summary>
        /// Runs when channel 6's configuration mode changes. After the fixed register labels and
        /// the frequency caption, it blocks two-input and quadrature while channel 8 is a hardware
        /// interrupt and resolves conflicts with channels 7 and 2. It then rebuilds the mode list
        /// for the chosen mode, resets the reset source and refreshes the preset and rate sections.
        /// </summary>
        private void ConfigurationModeX6_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg6.Text = "High Speed Counter Register : MW1725";
            lbl_HS_IP_control6.Text = "HSC Enable Bit : M00252";
            lbl_rateReg6.Text = "Rate Reg : MW1770";
            lbl_pulsesPerScanReg6.Text = "Pulses Per Scan Reg : MW1774 ";
            lbl_CountingDir6.Text = "Direction Control Bit : M00102";
            lbl_HS_IP_control6.Text = "HSC Enable Bit : M00252";

            // Quadrature caps the low-frequency caption at 10KHz; every other mode, including
            // none, shows 25KHz.
            if (cmb_ConfigurationModeX6.Text == "Quadrature")
            {
                rbtn_LowFreqMode6.Text = "Low Freq Mode(Up to 10KHz)";
            }
            else
            {
                rbtn_LowFreqMode6.Text = "Low Freq Mode(Up to 25KHz)";
            }

            // Two-input and quadrature use a second input, so the interrupt lists are scanned for
            // channel number 8 the same way as in cmbBx_ResetSel5_SelectedIndexChanged. A hit
            // returns before anything below runs, and it resets the mode to 0 only while the form
            // is open.
            if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input") || (cmb_ConfigurationModeX6.Text == "Quadrature"))
            {
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList temp = new ArrayList();
                        temp = (ArrayList)HW_IntrptChanelInfo[j];
                        for (int k = 0; k < temp.Count; k++)
                        {
                            byte ChannelNo = Convert.ToByte(temp[k]);
                            if (ChannelNo == 8)
                            {
                                if ((IsFormOpen))
                                {
                                    MessageBox.Show("Channel 8 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                                    cmb_ConfigurationModeX6.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }

                }
            }

            // A confirmed single-phase channel 7 conflicts with two-input mode. Yes zeroes
            // ComboBoxIndexX6, clears channel 7, disables tab 7 only when btnConfigFlag6 is set,
            // and rebuilds through AddConfigureValueForTab7. No re-enables tab 7, sets Secondform
            // and resets this combo to 0, which raises this handler again, then returns.
            if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input")
            {
                if ((cmb_ConfigurationModeX7.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase7) && (IsFormOpen))
                {
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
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
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            return;
                        }
                    }
                    catch (Exception exp)
                    {
                    }
                }

                //checking whether channel 2 is same as channel 6
                if ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && (cmbBx_ResetSel2.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && (IsFormOpen))
                {
                    // Channel 2 conflicts only when it is two-input or quadrature, its reset
                    // selection is index 2 and it is confirmed. Yes clears channel 2 through
                    // AddConfigureValueForTab2. No resets this combo to 0, disables tab 6 and
                    // returns.
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception exp)
                    {
                    }
                }

                // Two-input mode rebuilds the mode list as a placeholder plus two modes. Selecting
                // index 1 right away raises the mode combo's SelectedIndexChanged event. Counting
                // direction is held at index 0 and disabled in this mode.
                lbl_Mode6.Enabled = true;
                lbl_countingDirection6.Enabled = false;

                cmbBx_Modes6.Enabled = true;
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

                // The labels are also written here to match the mode just chosen. Index 1 pairs
                // pulse X6 with direction X7; index 2 pairs X6 up-count with X7 down-count.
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


                cmbBx_CountingDirectionX6.SelectedIndex = 0;
                cmbBx_CountingDirectionX6.Enabled = false;
                cmbBx_EdgeSelectionX6.Enabled = true;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = false;
            }
            else if (cmb_ConfigurationModeX6.Text == "Quadrature")
            {
                // The high-frequency quadrature check applies only to product IDs outside the six
                // listed. For those six, or while the form is closed, quadrature setup goes ahead
                // whatever the frequency radio button says.
                if (ProductID != 996 && ProductID != 995 && ProductID != 994 && ProductID != 993 && ProductID != 997 && ProductID != 998)
                {

                    if (rbtn_HighFreqMode6.Checked && (IsFormOpen))
                    {
                        MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Falling back to the confirmed saved mode happens only when that saved
                        // index is not 3. A saved index of 3 takes the same path as having no
                        // confirmed mode.
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && iHSC_ConfigratnMode6 != 3)
                            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                        else
                        {
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            // Without a confirmed mode to go back to, the tab is reset after the
                            // index change.
                            btn_Reset_Click_Tab6();
                        }
                        // The return skips the quadrature setup because the mode is no longer
                        // quadrature.
                        return;
                        
                    }
                }
                // These are the same channel 7 and channel 2 conflict checks as in the two-input
                // branch, except that accepting the channel 2 reset here also disables tab 2.
                if ((cmb_ConfigurationModeX7.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase7) && (IsFormOpen))
                {
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
                        {
                            ComboBoxIndexX6 = 0;
                            cmbBx_HSInputControl7.SelectedIndex = 0;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            if(btnConfigFlag6)
                            tabpage_X7.Enabled = false;
                            AddConfigureValueForTab7();
                        }
                        else
                        {
                            tabpage_X7.Enabled = true;
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            return;
                        }

                    }
                    catch (Exception exp)
                    {
                    }
                }


                //checking whether channel 2 is same as channel 6

                if ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && (cmbBx_ResetSel2.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && (IsFormOpen))
                {
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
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
                            return;
                        }
                    }
                    catch (Exception exp)
                    {
                    }
                }

                // Quadrature lists three frequency multipliers after the placeholder, and indices
                // 1 to 3 all give the same A phase X6 and B phase X7 labels. Edge selection and
                // counting direction are reset to index 0 and disabled.
                lbl_Mode6.Enabled = true;
                lbl_edgeSelection6.Enabled = false;
                lbl_countingDirection6.Enabled = false;
                cmbBx_Modes6.Enabled = true;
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
                cmbBx_EdgeSelectionX6.SelectedIndex = 0;
                cmbBx_EdgeSelectionX6.Enabled = false;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = false;

            }
            else if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
            {
                //checking whether channel 2 is same as channel 6

                if ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && (cmbBx_ResetSel2.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && (IsFormOpen))
                {
                    // Single phase checks channel 2 the same way as the other modes, and Yes also
                    // disables tab 2.
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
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
                            return;
                        }
                    }
                    catch (Exception exp)
                    {
                    }
                }


                // A confirmed channel 7 using reset selection index 2 also conflicts with single
                // phase here, whatever channel 7's mode is. Yes clears channel 7; No resets this
                // combo, disables tab 6 and returns.
                if ((cmbBx_ResetSel7.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase7) && (IsFormOpen))
                {
                    try
                    {
                        DialogResult r = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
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
                            return;
                        }

                    }
                    catch (Exception exp)
                    {
                    }
                }

                // Single phase matches channel 5's setup: there is no mode list, and edge
                // selection, counting direction, preset and reset source are enabled, with preset
                // and reset source returned to index 0.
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
                // Any text not matched above, including the placeholder, disables the channel's
                // options, returns its selections to index 0 and clears both checkboxes.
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
            // Same flag handling as channel 5: with btnConfigFlag6 or ConfirmFlagFLBase6 set, the
            // checkboxes are cleared, and btnConfigFlag6 is false afterwards in every case.
            if (!((btnConfigFlag6 == false) && (IOWiz_HSCFLBase.ConfirmFlagFLBase6 == false)))
            {
                chkBx_Rate6.Checked = false;
                chkBx_actionOnPreset6.Checked = false;

                btnConfigFlag6 = false;
            }

            // Reset source goes back to 0 after the checks. Both checkbox handlers are then called
            // directly so their dependent controls follow the current state even without a Checked
            // change.
            cmbBx_ResetSel6.SelectedIndex = 0;


            chkBx_actionOnPreset6_CheckedChanged(null, null);
            chkBx_Rate6_CheckedChanged(null, null);


            selectedindexX7 = cmb_ConfigurationModeX6.SelectedIndex;
        }
        #endregion
    }
}
