/*
 * Drives what the X6 and X7 high speed counter tabs show as the user edits them. Each handler
 * reads its control's selected index, text or check state and then shows, hides, enables or
 * relabels the dependent labels, combo boxes and group boxes. A reset or mode change on one tab
 * can clash with another tab or with a hardware interrupt channel listed in HW_IntrptChanelInfo.
 * The handlers then ask the user through MessageBox, clear the other tab through
 * AddConfigureValueForTab2/6/7, or put the selection back. Several handlers set SelectedIndex or
 * Checked themselves, which makes WinForms raise the change events again, and most of them end by
 * clearing btnConfigFlag6 or btnConfigFlag7.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Collections;


namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : System.Windows.Forms.Form
    {
        #region Event Handlers

        /// <summary>
        /// Refreshes the two X6 pin labels from both the configuration mode text and the chosen
        /// mode index. The mode is matched by its display text, so an item whose text differs from
        /// these three names falls through to the index 0 check further down. Example: "Single
        /// Phase Input" with mode index 2 shows X6-UpCount and X7-DownCount, while index 0 or -1
        /// clears both labels.
        /// </summary>
        private void cmbBx_Modes6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
            {
                if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    this.lbl_ModeInput6.Text = "Pulse Input:" + "X6";
                    this.lbl_direction6.Text = "Direction Input:" + "X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    this.lbl_ModeInput6.Text = "Pulse Input:" + "X6-UpCount";
                    this.lbl_direction6.Text = "Pulse Input:" + "X7-DownCount";
                }
                else
                {
                    this.lbl_ModeInput6.Text = "";
                    this.lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    this.lbl_ModeInput6.Text = "Pulse Input:" + "X6-UpCount";
                    this.lbl_direction6.Text = "Pulse Input:" + "X7-DownCount";
                }
                else if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    this.lbl_ModeInput6.Text = "Pulse Input:" + "X6";
                    this.lbl_direction6.Text = "Direction Input:" + "X7";
                }
                else
                {
                    this.lbl_ModeInput6.Text = "";
                    this.lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.Text == "Quadrature")
            {
                if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    this.lbl_ModeInput6.Text = "A Phase Pulse Input:" + "X6";
                    this.lbl_direction6.Text = "B Phase Pulse Input:" + "X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    this.lbl_ModeInput6.Text = "A Phase Pulse Input:" + "X6";
                    this.lbl_direction6.Text = "B Phase Pulse Input:" + "X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 3)
                {
                    this.lbl_ModeInput6.Text = "A Phase Pulse Input:" + "X6";
                    this.lbl_direction6.Text = "B Phase Pulse Input:" + "X7";
                }
                else
                {
                    this.lbl_ModeInput6.Text = "";
                    this.lbl_direction6.Text = "";
                }


            }
            else if (cmb_ConfigurationModeX6.SelectedIndex == 0)
            {
                // Reached only when the mode text matched none of the three names above and index
                // 0 is selected. Any other unmatched text leaves both labels as they were.
                this.lbl_ModeInput6.Text = "";
                this.lbl_direction6.Text = "";

            }

            // Whichever flag is set, btnConfigFlag6 is false once this runs, so any edit handled
            // here clears it. The same two lines close the other X6 handlers below.
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }

        /// <summary>
        /// Index 1 is the only choice that exposes NUD_KPresetValue6 for a typed constant. Index 0,
        /// -1 or any later index hides and disables it.
        /// </summary>
        private void cmbBx_PresetValueX6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cmbBx_PresetValueX6.SelectedIndex == 0)
            {
                this.NUD_KPresetValue6.Enabled = false;
                this.NUD_KPresetValue6.Visible = false;


            }
            else if (this.cmbBx_PresetValueX6.SelectedIndex == 1)
            {

                this.NUD_KPresetValue6.Enabled = true;
                this.NUD_KPresetValue6.Visible = true;

            }
            else
            {

                this.NUD_KPresetValue6.Enabled = false;

                this.NUD_KPresetValue6.Visible = false;
            }

            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;

        }

        /// <summary>
        /// Chooses how the X6 counter is reset. Index 1 shows an internal reset bit label. Index 2
        /// selects a physical input, which must first pass a hardware interrupt clash check and a
        /// clash check against another tab. Any other index hides the reset labels.
        /// lbl_HSC_Physical_Reset6New is hidden up front, and only index 2 shows it again.
        /// </summary>
        private void cmbBx_ResetSel6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lbl_HSC_Physical_Reset6New.Visible = false;
            if (cmbBx_ResetSel6.SelectedIndex == 1)
            {
                this.lbl_Mxxx6.Visible = true;
                this.lbl_Mxxx6.Enabled = true;
                this.lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                if (this.cmb_ConfigurationModeX6.SelectedIndex == 1 || this.cmb_ConfigurationModeX6.SelectedIndex == 2 || this.cmb_ConfigurationModeX6.SelectedIndex == 3)
                    this.lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                else
                    this.lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                this.lbl_HSC_Physical_Reset6.Visible = false;

            }
            else if (cmbBx_ResetSel6.SelectedIndex == 2)
            {
                lbl_HSC_Physical_Reset6New.Visible = true;
                if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")
                {
                    // The channel scan repeats once per entry of HW_IntrptBlockList without using
                    // that index, so an empty block list skips the check entirely. Each entry of
                    // HW_IntrptChanelInfo must be an ArrayList whose items Convert.ToByte can turn
                    // into a byte; a value above 255 or a non-numeric string throws here.
                    for (int hwintblockCnt = 0; hwintblockCnt < HW_IntrptBlockList.Count; hwintblockCnt++)
                    {
                        for (int hwintChanCnt = 0; hwintChanCnt < HW_IntrptChanelInfo.Count; hwintChanCnt++)
                        {
                            ArrayList arrLstHW_IntrptChan = new ArrayList();
                            arrLstHW_IntrptChan = (ArrayList)HW_IntrptChanelInfo[hwintChanCnt];
                            for (int i = 0; i < arrLstHW_IntrptChan.Count; i++)
                            {
                                byte hwIntChannelBlkNo = Convert.ToByte(arrLstHW_IntrptChan[i]);
                                // A stored value of 3 blocks the physical reset. With the form
                                // open, the user is told and the selection goes back to 0; that
                                // raises SelectedIndexChanged again, and the final else branch
                                // hides the labels. With the form closed, the method just returns
                                // and leaves the selection and labels as they were.
                                if (hwIntChannelBlkNo == (byte)3)
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 3 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        cmbBx_ResetSel6.SelectedIndex = 0;
                                    }

                                    return;
                                }
                            }
                        }
                    }

                    // The label text is written before the tab X2 check. If the user declines, the
                    // new text stays in the label, and the revert to index 0 only hides it.
                    lbl_HSC_Physical_Reset6.Text = "HSC Physical Reset : X2";
                    // Asks only when the X2 tab has a mode chosen and IOWiz_HSCFLBase reports it
                    // as confirmed. Yes empties and locks the X2 tab and rewrites its stored
                    // values through AddConfigureValueForTab2. No leaves X2 usable and reverts
                    // this selection to 0, re-entering this handler before returning.
                    if (cmb_ConfigurationModeX2.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                    {
                        if (IsFormOpen)
                        {
                            try
                            {
                                DialogResult Secondchannel = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                                if (Secondchannel == DialogResult.Yes)
                                {
                                    tabpage_X2.Enabled = false;
                                    this.cmbBx_HSInputControl2.SelectedIndex = 0;
                                    this.cmb_ConfigurationModeX2.SelectedIndex = 0;
                                    this.AddConfigureValueForTab2();
                                }
                                else
                                {
                                    tabpage_X2.Enabled = true;
                                    this.cmbBx_ResetSel6.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
                else if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
                {
                    // Same scan as above, but for "Single Phase Input" the stored value that
                    // blocks the physical reset is 8.
                    for (int hwintblockCnt = 0; hwintblockCnt < HW_IntrptBlockList.Count; hwintblockCnt++)
                    {
                        for (int hwintChanCnt = 0; hwintChanCnt < HW_IntrptChanelInfo.Count; hwintChanCnt++)
                        {
                            ArrayList arrLstHW_IntrptChan = new ArrayList();
                            arrLstHW_IntrptChan = (ArrayList)HW_IntrptChanelInfo[hwintChanCnt];
                            for (int i = 0; i < arrLstHW_IntrptChan.Count; i++)
                            {
                                byte hwIntChannelBlkNo = Convert.ToByte(arrLstHW_IntrptChan[i]);
                                if (hwIntChannelBlkNo == (byte)8)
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

                    // Mirrors the X2 prompt above but against the X7 tab. Yes resets and locks X7
                    // through AddConfigureValueForTab7. No reverts this tab's reset selection and
                    // returns before the X7 label text is written.
                    if (cmb_ConfigurationModeX7.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                    {
                        if (IsFormOpen)
                        {
                            try
                            {
                                DialogResult Secondchannel = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                                if (Secondchannel == DialogResult.Yes)
                                {
                                    tabpage_X7.Enabled = false;
                                    this.cmbBx_HSInputControl7.SelectedIndex = 0;
                                    this.cmb_ConfigurationModeX7.SelectedIndex = 0;
                                    this.AddConfigureValueForTab7();
                                }
                                else
                                {
                                    tabpage_X7.Enabled = true;
                                    this.cmbBx_ResetSel6.SelectedIndex = 0;
                                    return;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }


                    lbl_HSC_Physical_Reset6.Text = "HSC Physical Reset : X7";
                }
                // Reached for index 2 whenever no check returned early, including when the mode
                // text matches neither branch. In that case lbl_HSC_Physical_Reset6 is shown with
                // whatever text it already held.
                lbl_HSC_Physical_Reset6New.Text = "PhyResetEdgeSel : M00134";
                this.lbl_Mxxx6.Visible = false;
                this.lbl_Mxxx6.Enabled = false;
                this.lbl_HSC_Physical_Reset6.Visible = true;
                this.lbl_HSC_Physical_Reset6.Enabled = true;
            }


            else
            {
                // Covers index 0, -1 and any index beyond 2. The placeholder text is restored
                // here, and a later index 1 rewrites it.
                this.lbl_Mxxx6.Visible = false;
                this.lbl_Mxxx6.Enabled = false;
                this.lbl_Mxxx6.Text = "Mxxxxx";
                this.lbl_HSC_Physical_Reset6.Visible = false;
            }

            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }


        /// <summary>
        /// Ties the rate span controls to the check box. Checking enables the span labels,
        /// NUD_RateSpanReg6 and the unit label, and unchecking disables them. Only Enabled changes,
        /// so a value typed earlier stays in place.
        /// </summary>
        private void chkBx_Rate6_CheckedChanged(object sender, System.EventArgs e)
        {

            if (chkBx_Rate6.Checked == true)
            {
                this.lbl_RateSpan6.Enabled = true;
                this.lbl_rateReg6.Enabled = true;
                this.lbl_pulsesPerScanReg6.Enabled = true;
                this.NUD_RateSpanReg6.Enabled = true;
                this.lbl_ms6.Enabled = true;

            }
            else
            {
                this.lbl_RateSpan6.Enabled = false;
                this.lbl_rateReg6.Enabled = false;
                this.lbl_pulsesPerScanReg6.Enabled = false;
                this.NUD_RateSpanReg6.Enabled = false;
                this.lbl_ms6.Enabled = false;
            }

            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        /// <summary>
        /// Turns the action on preset controls on or off as a group, then forces the force output
        /// radio button on.
        /// </summary>
        private void chkBx_actionOnPreset6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkBx_actionOnPreset6.Checked == true)
            {
                rdbtn_ExecuteLogicCH6.Enabled = true;
                rdbtn_forceOpCH6.Enabled = true;
                grpBx_select6.Enabled = true;
                grpBx_executeLadder6.Enabled = false;
                grpBx_forceOP_control6.Enabled = true;
                this.lbl_presetValue6.Enabled = true;
                this.cmbBx_PresetValueX6.Enabled = true;
                this.NUD_KPresetValue6.Enabled = true;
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
            // Setting Checked raises CheckedChanged only when the value actually changes, so both
            // radio handlers are also called directly with null arguments. As a result, the final
            // Enabled state of grpBx_forceOP_control6 and grpBx_executeLadder6 comes from those
            // handlers rather than from the branch above, whatever the earlier radio state was.
            this.rdbtn_forceOpCH6.Checked = true;
            rdbtn_forceOpCH6_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH6_CheckedChanged(null, null);

            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        /// <summary>
        /// With force output chosen, the force control group is enabled, the ladder group is
        /// disabled and rbtn_turnOn_preset6 becomes the default. With execute logic chosen, the two
        /// groups swap. If neither radio button is checked, nothing changes.
        /// </summary>
        private void rdbtn_forceOpCH6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdbtn_forceOpCH6.Checked == true)
            {
                this.grpBx_forceOP_control6.Enabled = true;
                this.grpBx_executeLadder6.Enabled = false;
                this.lbl_ForceControl6.Enabled = true;

                this.rbtn_turnOn_preset6.Checked = true;

            }
            else if (this.rdbtn_ExecuteLogicCH6.Checked == true)
            {

                this.grpBx_forceOP_control6.Enabled = false;
                this.grpBx_executeLadder6.Enabled = true;
                this.lbl_ForceControl6.Enabled = false;

            }

            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        /// <summary>
        /// Counterpart of the handler above for the execute logic button. It does not touch
        /// lbl_ForceControl6 or rbtn_turnOn_preset6, so those keep whatever the force output
        /// handler last set.
        /// </summary>
        private void rdbtn_ExecuteLogicCH6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdbtn_ExecuteLogicCH6.Checked == true)
            {
                this.grpBx_forceOP_control6.Enabled = false;
                this.grpBx_executeLadder6.Enabled = true;

            }
            else if (this.rdbtn_forceOpCH6.Checked == true)
            {

                this.grpBx_forceOP_control6.Enabled = true;
                this.grpBx_executeLadder6.Enabled = false;



            }

            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }



        /// <summary>
        /// Only refreshes tool tips and, unlike the other X6 handlers, leaves btnConfigFlag6
        /// untouched.
        /// </summary>
        private void cmb_ExecuteLogicBlock6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetToolTip();
        }
        private void rbtn_HighFreqMode6_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Index 2 shows the HSC enable bit label, and index 1 hides it. Any other index, such as
        /// -1 after the list is cleared, is forced to 0, which raises SelectedIndexChanged once
        /// more. The second pass sets 0 again, which raises no event, and hides the label.
        /// </summary>
        private void cmbBx_HSInputControl7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cmbBx_HSInputControl7.SelectedIndex == 2)
            {
                this.lbl_HS_IP_control7.Enabled = true;
                this.lbl_HS_IP_control7.Visible = true;
            }
            else if (this.cmbBx_HSInputControl7.SelectedIndex == 1)
            {
                this.lbl_HS_IP_control7.Enabled = false;
                this.lbl_HS_IP_control7.Visible = false;
            }
            else
            {
                this.cmbBx_HSInputControl7.SelectedIndex = 0;
                this.lbl_HS_IP_control7.Enabled = false;
                this.lbl_HS_IP_control7.Visible = false;
            }


            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }


        /// <summary>
        /// Rebuilds the X7 tab after its configuration mode changes. The register and bit labels
        /// are rewritten first. Next, a clash with tab X6 may be settled by a prompt. The dependent
        /// controls are then reset to suit single phase or any other mode, and finally the reset,
        /// preset and rate controls are brought back in line.
        /// </summary>
        private void ConfigurationModeX7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // These label texts do not depend on the mode, so every call sets them, including one
            // for index 0.
            this.lbl_HS_CounterReg7.Text = "High Speed Counter Register : " + "MW1730";
            this.lbl_HS_IP_control7.Text = "HSC Enable Bit : " + "M00412";
            this.lbl_rateReg7.Text = "Rate Reg : " + "MW1776";
            this.lbl_pulsesPerScanReg7.Text = "Pulses Per Scan Reg : " + "MW1780 ";
            this.lbl_CountingDir7.Text = "Direction Control Bit : " + "M00103";
            this.lbl_HS_IP_control7.Text = "HSC Enable Bit : " + "M00412";
            if (cmb_ConfigurationModeX7.SelectedIndex == 1)
            {


                // Mode index 1 clashes with X6 only when X6 uses "Single Phase Two Input" or
                // "Quadrature" and is confirmed. Yes clears X6 and rewrites its values through
                // AddConfigureValueForTab6, then carries on here. No sets Secondform and puts X7
                // back to index 0, which re-enters this handler and runs the full reset for index
                // 0; it then disables the X7 tab and returns.
                if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                {
                    if (IsFormOpen)
                    {
                        try
                        {
                            DialogResult Firstchannel = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                            if (Firstchannel == DialogResult.Yes)
                            {
                                this.cmbBx_HSInputControl6.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX6.SelectedIndex = 0;
                                this.AddConfigureValueForTab6();
                            }
                            else
                            {
                                Secondform = true;
                                this.cmb_ConfigurationModeX7.SelectedIndex = 0;
                                tabpage_X7.Enabled = false;
                                return;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            // The mode is matched by text here, while the clash check above uses index 1. In
            // single phase, the edge, direction, reset, rate and preset controls are enabled, but
            // the mode list is held at 0 and disabled. Any other mode disables those controls and
            // returns every dependent selection and check box to its first state.
            if (cmb_ConfigurationModeX7.Text == "Single Phase Input")
            {
                this.chkBx_Rate7.Enabled = true;
                this.chkBx_actionOnPreset7.Enabled = true;
                this.lbl_ModeInput7.Text = "";
                this.lbl_direction7.Text = "";
                this.lbl_edgeSelection7.Enabled = true;
                cmbBx_EdgeSelectionX7.Enabled = true;
                this.lbl_Mode7.Enabled = false;
                this.lbl_countingDirection7.Enabled = true;
                this.cmbBx_Modes7.SelectedIndex = 0;
                this.cmbBx_Modes7.Enabled = false;
                this.cmbBx_CountingDirectionX7.Enabled = true;
                this.cmbBx_ResetSel7.Enabled = true;
                this.lbl_CountingDir7.Enabled = true;
                cmbBx_PresetValueX7.SelectedIndex = 0;
                cmbBx_PresetValueX7.Enabled = true;
                cmbBx_ResetSel7.SelectedIndex = 0;

            }
            else
            {
                this.lbl_ModeInput7.Text = "";
                this.lbl_direction7.Text = "";
                this.lbl_edgeSelection7.Enabled = false;
                this.lbl_Mode7.Enabled = false;
                this.lbl_countingDirection7.Enabled = false;
                this.cmbBx_Modes7.SelectedIndex = 0;
                this.cmbBx_Modes7.Enabled = false;
                this.cmbBx_CountingDirectionX7.Enabled = false;
                this.cmbBx_EdgeSelectionX7.Enabled = false;
                this.chkBx_Rate7.Enabled = false;
                this.chkBx_actionOnPreset7.Enabled = false;
                this.cmbBx_HSInputControl7.SelectedIndex = 0;
                this.chkBx_actionOnPreset7.Checked = false;
                this.chkBx_Rate7.Checked = false;
                this.cmb_ExecuteLogicBlock7.SelectedIndex = 0;
                this.cmbBx_ResetSel7.SelectedIndex = 0;
                this.cmbBx_ResetSel7.Enabled = false;
                this.cmbBx_EdgeSelectionX7.SelectedIndex = 0;
                this.cmbBx_PresetValueX7.SelectedIndex = 0;
                this.lbl_CountingDir7.Enabled = false;
                this.cmbBx_CountingDirectionX7.SelectedIndex = 0;
            }




            // When either flag is set, rate and action on preset are unchecked again even in
            // single phase mode. This raises their CheckedChanged events if they were checked.
            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
            {
                this.chkBx_Rate7.Checked = false;
                this.chkBx_actionOnPreset7.Checked = false;
                btnConfigFlag7 = false;

            }
            // Setting the reset selection to 0 and calling both check box handlers directly brings
            // the dependent controls in line, even when no value changed and so no event was
            // raised.
            this.cmbBx_ResetSel7.SelectedIndex = 0;
            this.chkBx_actionOnPreset7_CheckedChanged(null, null);
            this.chkBx_Rate7_CheckedChanged(null, null);
            // Stores the X7 mode index in ComboBoxIndexX6 after all the resets above.
            this.ComboBoxIndexX6 = this.cmb_ConfigurationModeX7.SelectedIndex;


        }

        /// <summary>
        /// Keys on the X7 mode index rather than its text. Mode index 1 gives either pulse and
        /// direction labels or up and down count labels. Mode index 2 gives A and B phase labels
        /// for mode 1 or 2. With a mode index of 0 or -1, the labels are left as they are.
        /// </summary>
        private void cmbBx_Modes7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmb_ConfigurationModeX7.SelectedIndex == 1)
            {
                if (cmbBx_Modes7.SelectedIndex == 1)
                {
                    this.lbl_ModeInput7.Text = "Pulse Input:" + "X6";
                    this.lbl_direction7.Text = "Direction Input:" + "X7";
                }
                else if (cmbBx_Modes7.SelectedIndex == 2)
                {
                    this.lbl_ModeInput7.Text = "Pulse Input:" + "X6-UpCount";
                    this.lbl_direction7.Text = "Pulse Input:" + "X7-DownCount";
                }
                else
                {
                    this.lbl_ModeInput7.Text = "";
                    this.lbl_direction7.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX7.SelectedIndex == 2)
            {
                if (cmbBx_Modes7.SelectedIndex == 1 || cmbBx_Modes7.SelectedIndex == 2)
                {
                    this.lbl_ModeInput7.Text = "A Phase Pulse Input:" + "X6";
                    this.lbl_direction7.Text = "B Phase Pulse Input:" + "X7";
                }
                else
                {
                    this.lbl_ModeInput7.Text = "";
                    this.lbl_direction7.Text = "";
                }
            }


            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        /// <summary>
        /// Same rule as for X6: only index 1 shows and enables NUD_KPresetValue7.
        /// </summary>
        private void cmbBx_PresetValueX7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cmbBx_PresetValueX7.SelectedIndex == 0)
            {
                this.NUD_KPresetValue7.Enabled = false;
                this.NUD_KPresetValue7.Visible = false;


            }
            else if (this.cmbBx_PresetValueX7.SelectedIndex == 1)
            {

                this.NUD_KPresetValue7.Enabled = true;
                this.NUD_KPresetValue7.Visible = true;

            }
            else
            {

                this.NUD_KPresetValue7.Enabled = false;

                this.NUD_KPresetValue7.Visible = false;
            }

            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;

        }

        /// <summary>
        /// X7 version of the reset choice. Index 1 shows the internal reset bit label, index 2
        /// picks a physical input after the checks, and other indices hide the reset labels.
        /// </summary>
        private void cmbBx_ResetSel7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lbl_HSC_Physical_Reset7New.Visible = false;

            if (cmbBx_ResetSel7.SelectedIndex == 1)
            {
                this.lbl_Mxxx7.Visible = true;
                this.lbl_Mxxx7.Enabled = true;
                this.lbl_Mxxx7.Text = "Internal Reset Bit: M00413";
                this.lbl_HSC_Physical_Reset7.Visible = false;

            }
            else if (cmbBx_ResetSel7.SelectedIndex == 2)
            {
                // Scans for the stored value 7 the same way as the X6 scans. A hit with the form
                // open shows the error and returns the selection to 0, which re-enters this
                // handler.
                for (int hwintblockCnt = 0; hwintblockCnt < HW_IntrptBlockList.Count; hwintblockCnt++)
                {
                    for (int hwintChanCnt = 0; hwintChanCnt < HW_IntrptChanelInfo.Count; hwintChanCnt++)
                    {
                        ArrayList arrLstHW_IntrptChan = new ArrayList();
                        arrLstHW_IntrptChan = (ArrayList)HW_IntrptChanelInfo[hwintChanCnt];
                        for (int i = 0; i < arrLstHW_IntrptChan.Count; i++)
                        {
                            byte hwIntChannelBlkNo = Convert.ToByte(arrLstHW_IntrptChan[i]);
                            if (hwIntChannelBlkNo == (byte)7)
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

                // The labels are shown before the tab X6 prompt. If the user declines, they stay
                // visible until the reverted selection re-enters this handler and hides or
                // relabels them.
                lbl_HSC_Physical_Reset7New.Visible = true;
                this.lbl_Mxxx7.Visible = false;
                this.lbl_Mxxx7.Enabled = false;
                this.lbl_HSC_Physical_Reset7.Visible = true;
                this.lbl_HSC_Physical_Reset7.Enabled = true;
                // The physical reset texts are written only once X7 has a real mode. With 0 or -1,
                // the labels are shown with their previous text.
                if (cmb_ConfigurationModeX7.SelectedIndex != 0 && cmb_ConfigurationModeX7.SelectedIndex != -1)
                {
                    lbl_HSC_Physical_Reset7.Text = "HSC Physical Reset : X6";
                    lbl_HSC_Physical_Reset7New.Text = "PhyResetEdgeSel : M00135";
                }

                // Declining restores the earlier reset choice from iResetSelection7 when it was 0
                // or 1, and otherwise uses 0. Example: iResetSelection7 = 1 makes the selection 1
                // again, which re-runs this handler and shows the internal reset bit label.
                if (cmb_ConfigurationModeX6.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                {
                    if (IsFormOpen)
                    {
                        try
                        {
                            DialogResult Secondchannel = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                            if (Secondchannel == DialogResult.Yes)
                            {
                                tabpage_X6.Enabled = false;
                                this.cmbBx_HSInputControl6.SelectedIndex = 0;
                                this.cmb_ConfigurationModeX6.SelectedIndex = 0;
                                this.AddConfigureValueForTab6();
                            }
                            else
                            {
                                tabpage_X6.Enabled = true;
                                if (iResetSelection7 > 1)
                                    this.cmbBx_ResetSel7.SelectedIndex = 0;
                                else
                                    this.cmbBx_ResetSel7.SelectedIndex = iResetSelection7;
                                return;

                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            else
            {
                this.lbl_Mxxx7.Visible = false;
                this.lbl_Mxxx7.Enabled = false;
                this.lbl_HSC_Physical_Reset7.Visible = false;
            }

            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }


        /// <summary>
        /// Same rule as for X6: only Enabled follows the check box, so the rate span value survives
        /// being switched off.
        /// </summary>
        private void chkBx_Rate7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkBx_Rate7.Checked == true)
            {
                this.lbl_RateSpan7.Enabled = true;
                this.lbl_rateReg7.Enabled = true;
                this.lbl_pulsesPerScanReg7.Enabled = true;
                this.NUD_RateSpanReg7.Enabled = true;
                this.lbl_ms7.Enabled = true;

            }
            else
            {
                this.lbl_RateSpan7.Enabled = false;
                this.lbl_rateReg7.Enabled = false;
                this.lbl_pulsesPerScanReg7.Enabled = false;
                this.NUD_RateSpanReg7.Enabled = false;
                this.lbl_ms7.Enabled = false;

            }

            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        /// <summary>
        /// X7 version of the action on preset toggle. The controls are enabled or disabled
        /// together, then force output is selected and both radio handlers run directly so the
        /// group boxes follow the radio state.
        /// </summary>
        private void chkBx_actionOnPreset7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkBx_actionOnPreset7.Checked == true)
            {
                this.rdbtn_forceOpCH7.Enabled = true;
                this.rdbtn_ExecuteLogicCH7.Enabled = true;
                this.grpBx_select7.Enabled = true;
                this.grpBx_executeLadder7.Enabled = false;
                this.grpBx_forceOP_control7.Enabled = true;
                this.lbl_presetValue7.Enabled = true;
                this.cmbBx_PresetValueX7.Enabled = true;
                this.NUD_KPresetValue7.Enabled = true;
            }
            else
            {

                this.rdbtn_ExecuteLogicCH7.Enabled = false;
                this.rdbtn_forceOpCH7.Enabled = false;
                this.grpBx_select7.Enabled = false;
                this.lbl_presetValue7.Enabled = false;
                this.cmbBx_PresetValueX7.Enabled = false;
                this.NUD_KPresetValue7.Enabled = false;
                this.grpBx_forceOP_control7.Enabled = false;
                this.grpBx_executeLadder7.Enabled = false;

            }
            this.rdbtn_forceOpCH7.Checked = true;
            rdbtn_forceOpCH7_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH7_CheckedChanged(null, null);

            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        /// <summary>
        /// Force output enables its group and label and picks rbtn_turnOn_preset7 as the default.
        /// Execute logic swaps the two groups, and with neither checked nothing changes.
        /// </summary>
        private void rdbtn_forceOpCH7_CheckedChanged(object sender, System.EventArgs e)
        {


            if (this.rdbtn_forceOpCH7.Checked == true)
            {
                this.grpBx_forceOP_control7.Enabled = true;
                this.grpBx_executeLadder7.Enabled = false;
                this.lbl_ForceControl7.Enabled = true;

                this.rbtn_turnOn_preset7.Checked = true;
            }
            else if (this.rdbtn_ExecuteLogicCH7.Checked == true)
            {
                this.grpBx_forceOP_control7.Enabled = false;
                this.grpBx_executeLadder7.Enabled = true;
                this.lbl_ForceControl7.Enabled = false;
            }

            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }
        /// <summary>
        /// Only swaps the two group boxes. The force control label and the default preset choice
        /// stay as the force output handler left them.
        /// </summary>
        private void rdbtn_ExecuteLogicCH7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdbtn_ExecuteLogicCH7.Checked == true)
            {
                this.grpBx_forceOP_control7.Enabled = false;
                this.grpBx_executeLadder7.Enabled = true;

            }
            else if (this.rdbtn_forceOpCH7.Checked == true)
            {
                this.grpBx_forceOP_control7.Enabled = true;
                this.grpBx_executeLadder7.Enabled = false;



            }

            if (btnConfigFlag7 || IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                btnConfigFlag7 = false;
        }

        /// <summary>
        /// Refreshes tool tips only and leaves btnConfigFlag7 as it is.
        /// </summary>
        private void cmb_ExecuteLogicBlock7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetToolTip();
        }

        #endregion Event Handlers
    }
}
