/*
 * Event handlers for the X6 and X7 counter channel tabs keep the tab controls consistent with the
 * user's choices. They set label texts that name input terminals, registers and bits, enable or
 * show the preset, rate and action controls, and check reset selections against hardware-interrupt
 * channel lists. Several handlers call one another directly with null arguments to re-apply
 * dependent state, and setting a combo index inside a handler raises that combo's own handler
 * again. When a physical reset or mode choice clashes with a confirmed paired channel (X2, X6 or
 * X7), the handler asks whether to reset that channel's tab. Handlers that reach their end set
 * btnConfigFlag6 or btnConfigFlag7 to false whenever that flag or the matching IOWiz_HSCFLBase
 * confirm flag is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : System.Windows.Forms.Form
    {

        #region  Events 
        #region X6

        /// <summary>
        /// this is be changed according to their Modes 
        /// </summary>
        private void cmbBx_Modes6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The label texts depend on both the configuration mode, compared by its displayed
            // text, and the mode index. Renaming a combo item therefore makes its branch fall
            // through. For example, "Single Phase Input" with mode index 2 names X6 as up-count
            // input and X7 as down-count input.
            if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
            {
                // Index 1 pairs a pulse input on X6 with a direction input on X7. Index 0 or -1
                // falls to the else branch and clears both labels.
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
                else
                {
                    lbl_ModeInput6.Text = "";
                    lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input")
            {
                // This gives the same label pairs as the single phase branch, with the two index
                // tests in the other order.
                if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6-UpCount";
                    lbl_direction6.Text = "Pulse Input:X7-DownCount";
                }
                else if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6";
                    lbl_direction6.Text = "Direction Input:X7";
                }
                else
                {
                    lbl_ModeInput6.Text = "";
                    lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.Text == "Quadrature")
            {
                // In quadrature, indices 1, 2 and 3 all name X6 and X7 as the A and B phase
                // inputs. Any other index, including -1 when nothing is selected, clears the
                // labels.
                if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 3)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else
                {
                    lbl_ModeInput6.Text = "";
                    lbl_direction6.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX6.SelectedIndex == 0)
            {
                lbl_ModeInput6.Text = "";
                lbl_direction6.Text = "";
            }

            // Either way btnConfigFlag6 ends up false. The confirm flag only decides whether the
            // assignment runs.
            if (btnConfigFlag6 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true)
                btnConfigFlag6 = false;
        }

        /// <summary>
        /// This event is used to control numeric up down control
        /// </summary>
        private void cmbBx_PresetValueX6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            ///' 00 - default from module
            ///' 01 - present value is detemened by the user
            ///' 10 - present value is Q_Load_value
            ///' 11 - present value is Load_value
            if (cmbBx_PresetValueX6.SelectedIndex == 0)
            {
                // Index 0 takes the module default, so no user value is asked for and the numeric
                // box is hidden.
                this.NUD_KPresetValue6.Enabled = false;
                this.NUD_KPresetValue6.Visible = false;
            }
            else if (cmbBx_PresetValueX6.SelectedIndex == 1)
            {
                // Only index 1 (user-determined value) shows and enables the numeric box. Indices
                // 2 and 3 and -1 hide it.
                this.NUD_KPresetValue6.Enabled = true;
                this.NUD_KPresetValue6.Visible = true;
            }
            else
            {
                this.NUD_KPresetValue6.Enabled = false;
                this.NUD_KPresetValue6.Visible = false;
            }

            if (btnConfigFlag6 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true)
                btnConfigFlag6 = false;
        }
       
        /// <summary>
        /// This event is used to change reset selection number 
        /// </summary>
        private void cmbBx_ResetSel6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The edge-select label is hidden first and shown again only on the physical reset
            // path, so moving back to internal or none drops it.
            lbl_HSC_Physical_Reset6New.Visible = false;
            // Index 1 is the internal reset. Its bit label is shown and the physical reset label
            // is hidden.
            if (cmbBx_ResetSel6.SelectedIndex == 1)
            {
                lbl_Mxxx6.Visible = true;
                lbl_Mxxx6.Enabled = true;
                lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                // Every configuration mode gets the same internal reset bit text here.
                if ((cmb_ConfigurationModeX6.SelectedIndex == 1) || (cmb_ConfigurationModeX6.SelectedIndex == 2)
                                                           || (cmb_ConfigurationModeX6.SelectedIndex == 3))
                    lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                else
                    lbl_Mxxx6.Text = "Internal Reset Bit: M00253";
                lbl_HSC_Physical_Reset6.Visible = false;
            }
            else
            {
                // Index 2 is the physical reset. The terminal and the interrupt channel it
                // conflicts with depend on the X6 configuration mode.
                if (cmbBx_ResetSel6.SelectedIndex == 2)//HSC_Physical
                {
                    //for channel 3 - physical reset hardwireintrpt validation
                    //Start


                    lbl_HSC_Physical_Reset6New.Visible = true;
                    // Two-input and quadrature modes take the physical reset from X2 and are
                    // checked against interrupt channel 3. Single phase mode takes it from X7 and
                    // is checked against channel 8.
                    if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input") || (cmb_ConfigurationModeX6.Text == "Quadrature"))
                    {
                        // The inner scan runs once for each entry of HW_IntrptBlockList. If that
                        // list is empty, no interrupt check is made and the method goes straight
                        // on to the label and prompt steps.
                        for (int j = 0; j < HW_IntrptBlockList.Count; j++)
                        {
                            for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                            {
                                ArrayList Collection_Edited = new System.Collections.ArrayList();
                                // Each element of HW_IntrptChanelInfo is cast to ArrayList. An
                                // element of another type throws InvalidCastException, and
                                // Convert.ToByte throws for values that don't convert or exceed
                                // 255.
                                Collection_Edited = (System.Collections.ArrayList)HW_IntrptChanelInfo[i];
                                for (int k = 0; k < Collection_Edited.Count; k++)
                                {
                                    byte Channel_Number = System.Convert.ToByte(Collection_Edited[k]);
                                    if ((Channel_Number == 3))
                                    {
                                        // The message and the revert to index 0 happen only when
                                        // IsFormOpen is true. Otherwise the handler returns and
                                        // leaves index 2 selected with the labels unchanged. The
                                        // revert raises this handler again through the none
                                        // branch, which hides the reset labels.
                                        if (IsFormOpen == true)
                                        {
                                            MessageBox.Show("Channel 3 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            cmbBx_ResetSel6.SelectedIndex = 0;
                                        }
                                        // Returning here skips the btnConfigFlag6 step. When the
                                        // index was reverted, the re-raised handler performs that
                                        // step instead.
                                        return;
                                    }
                                }
                            }
                        }
                        // This text is set before the X2 prompt. If the user answers No, the reset
                        // reverts to none and the re-raised handler hides this label.
                        lbl_HSC_Physical_Reset6.Text = "HSC Physical Reset : X2";

                        // The prompt appears only when X2 has a non-zero configuration mode, its
                        // confirm flag is set and the form is open.
                        if (cmb_ConfigurationModeX2.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase2)
                        {
                            if (IsFormOpen == true)
                            {
                                try
                                {
                                    // Yes disables the X2 tab, zeroes its input control and mode,
                                    // and then runs AddConfigureValueForTab2 with those cleared
                                    // selections. Execution then goes on to show the physical
                                    // reset labels.
                                    DialogResult dialogResult = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                    if (dialogResult == DialogResult.Yes)
                                    {
                                        this.tabpage_X2.Enabled = false;
                                        this.cmbBx_HSInputControl2.SelectedIndex = 0;
                                        this.cmb_ConfigurationModeX2.SelectedIndex = 0;
                                        AddConfigureValueForTab2();
                                    }
                                    else if (dialogResult == DialogResult.No)
                                    {
                                        // No keeps the X2 tab enabled and reverts this channel's
                                        // reset to none. It returns so that the physical reset
                                        // labels are not shown.
                                        this.tabpage_X2.Enabled = true;
                                        this.cmbBx_ResetSel6.SelectedIndex = 0;
                                        return;

                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                    }
                    else if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
                    {

                        // This is the same scan as in the two-input branch, checking channel 8
                        // instead of channel 3.
                        for (int j = 0; j < HW_IntrptBlockList.Count; j++)
                        {
                            for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                            {
                                ArrayList Collection_Edited = new System.Collections.ArrayList();
                                Collection_Edited = (System.Collections.ArrayList)HW_IntrptChanelInfo[i];
                                for (int k = 0; k < Collection_Edited.Count; k++)
                                {
                                    byte Channel_Number = System.Convert.ToByte(Collection_Edited[k]);
                                    if ((Channel_Number == 8))
                                    {
                                        if (IsFormOpen == true)
                                        {
                                            MessageBox.Show("Channel 8 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            cmbBx_ResetSel6.SelectedIndex = 0;
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                        // The prompt appears only when X7 has a non-zero configuration mode, its
                        // confirm flag is set and the form is open. Yes clears the X7 tab, and No
                        // reverts this reset to none.
                        if (cmb_ConfigurationModeX7.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase7)
                        {
                            if (IsFormOpen == true)
                            {
                                try
                                {
                                    DialogResult dialogResult = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                    if (dialogResult == DialogResult.Yes)
                                    {
                                        this.tabpage_X7.Enabled = false;
                                        this.cmbBx_HSInputControl7.SelectedIndex = 0;
                                        this.cmb_ConfigurationModeX7.SelectedIndex = 0;
                                        AddConfigureValueForTab7();
                                    }
                                    else if (dialogResult == DialogResult.No)
                                    {
                                        this.tabpage_X7.Enabled = true;
                                        this.cmbBx_ResetSel6.SelectedIndex = 0;
                                        return;

                                    }
                                }
                                catch (Exception Ex)
                                {

                                }
                            }
                        }
                        // In this branch the X7 terminal text is set only after the interrupt
                        // check and the prompt pass, unlike the X2 text, which is set before its
                        // prompt.
                        this.lbl_HSC_Physical_Reset6.Text = "HSC Physical Reset : X7";
                    }
                    // A mode text other than the three names skips both checks and still reaches
                    // here. The physical reset label is then shown with whatever text it held
                    // before.
                    this.lbl_HSC_Physical_Reset6New.Text = "PhyResetEdgeSel : M00134";
                    this.lbl_Mxxx6.Visible = false;
                    this.lbl_Mxxx6.Enabled = false;
                    this.lbl_HSC_Physical_Reset6.Visible = true;
                    this.lbl_HSC_Physical_Reset6.Enabled = true;
                    //End
                }
                else //None
                {
                    // Index 0, or -1 when nothing is selected, hides both reset labels and puts
                    // back the placeholder text.
                    this.lbl_Mxxx6.Visible = false;
                    this.lbl_Mxxx6.Enabled = false;
                    this.lbl_Mxxx6.Text = "Mxxxxx";
                    this.lbl_HSC_Physical_Reset6.Visible = false;
                }
            }

            if (btnConfigFlag6 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true)
                btnConfigFlag6 = false;
        }

        /// <summary>
        /// This event is used to enable rate span controls
        /// </summary>
        private void chkBx_Rate6_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The checkbox only enables or disables the five rate controls. NUD_RateSpanReg6 keeps
            // its value while disabled.
            if (chkBx_Rate6.Checked)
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

            if (btnConfigFlag6 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true)
                btnConfigFlag6 = false;
        }

        /// <summary>
        /// This event is used to control actio on preset check box
        /// </summary>
        private void chkBx_actionOnPreset6_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkBx_actionOnPreset6.Checked)
            {
                this.rdbtn_ExecuteLogicCH6.Enabled = true;
                this.rdbtn_forceOpCH6.Enabled = true;
                this.grpBx_select6.Enabled = true;
                // The ladder group is disabled in both branches. The radio handlers called below
                // decide its final state.
                grpBx_executeLadder6.Enabled = false;
                this.grpBx_forceOP_control6.Enabled = true;
                
                this.lbl_presetValue6.Enabled = true;
                this.cmbBx_PresetValueX6.Enabled = true;
                // This enables the numeric box without making it visible. Its visibility is set
                // only by the preset value handler, so a hidden box stays hidden.
                this.NUD_KPresetValue6.Enabled = true;
            }
            else
            {
                this.lbl_presetValue6.Enabled = false;
                this.cmbBx_PresetValueX6.Enabled = false;
                this.NUD_KPresetValue6.Enabled = false;

                this.rdbtn_ExecuteLogicCH6.Enabled = false;
                this.rdbtn_forceOpCH6.Enabled = false;
                this.grpBx_select6.Enabled = false;
                this.grpBx_forceOP_control6.Enabled = false;
                grpBx_executeLadder6.Enabled = false;

            }
            // Checking force output and then calling both radio handlers by hand applies the group
            // states even when Checked was already true and no CheckedChanged event fires.
            rdbtn_forceOpCH6.Checked = true;
            rdbtn_forceOpCH6_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH6_CheckedChanged(null, null);

            if (btnConfigFlag6 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true)
                btnConfigFlag6 = false;
        }

        /// <summary>
        /// This event is used to control group boxes (control action)
        /// </summary>
        private void rdbtn_forceOpCH6_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Choosing force output also selects rbtn_turnOn_preset6 as the default action. If
            // neither radio button is checked, nothing changes.
            if (rdbtn_forceOpCH6.Checked)
            {
                this.grpBx_forceOP_control6.Enabled = true;
                this.grpBx_executeLadder6.Enabled = false;
                this.lbl_ForceControl6.Enabled = true;
                this.rbtn_turnOn_preset6.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH6.Checked)
            {
                // The ladder branch runs only when force output is unchecked and execute logic is
                // checked.
                this.grpBx_forceOP_control6.Enabled = false;
                this.grpBx_executeLadder6.Enabled = true;
                this.lbl_ForceControl6.Enabled = false;
            }

            if (btnConfigFlag6 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true)
                btnConfigFlag6 = false;
        }

        /// <summary>
        /// This event is used to control group boxes (control action based on execute with "ladder logic")
        /// </summary>
        private void rdbtn_ExecuteLogicCH6_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // This mirrors the force output handler, enabling exactly one of the two groups
            // according to which radio button is checked. It does not touch lbl_ForceControl6.
            if (rdbtn_ExecuteLogicCH6.Checked)
            {
                this.grpBx_forceOP_control6.Enabled = false;
                this.grpBx_executeLadder6.Enabled = true;
            }
            else if (rdbtn_forceOpCH6.Checked)
            {
                this.grpBx_forceOP_control6.Enabled = true;
                this.grpBx_executeLadder6.Enabled = false;
            }

            if (btnConfigFlag6 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true)
                btnConfigFlag6 = false;
        }

        private void cmb_ExecuteLogicBlock6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tooltips are rebuilt whenever the ladder logic block selection changes.
            SetToolTip();
        }

        private void rbtn_HighFreqMode6_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when the radio button is checked and when it is unchecked,
            // so the quadrature high frequency check runs on each change.
            this.QuadratureHighFrevalidation();
        }
        #endregion

        #region X7

        /// <summary>
        /// This event is used to control call HSC Physical for visiable case
        /// </summary>
        private void cmbBx_HSInputControl7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Index 2 shows the HSC enable bit label and index 1 hides it. Any other index,
            // including -1, is forced to 0. Forcing from -1 raises this handler again, which takes
            // the same branch; at 0 the index does not change and no event fires.
            if (cmbBx_HSInputControl7.SelectedIndex == 2)
            {
                this.lbl_HS_IP_control7.Enabled = true;
                this.lbl_HS_IP_control7.Visible = true;
            }
            else if (cmbBx_HSInputControl7.SelectedIndex == 1)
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

            // This leaves btnConfigFlag7 false after any input control change.
            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
                btnConfigFlag7 = false;
        }

        /// <summary>
        /// This event is used to control Counter Configuration Mode Based on contigration mode
        /// </summary>
        private void ConfigurationModeX7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
           
            // The register and bit labels are rewritten on every mode change, whatever mode is
            // chosen.
            lbl_HS_CounterReg7.Text = "High Speed Counter Register : MW1730";
            lbl_HS_IP_control7.Text = "HSC Enable Bit : M00412";
            this.lbl_rateReg7.Text = "Rate Reg : MW1776";
            this.lbl_pulsesPerScanReg7.Text = "Pulses Per Scan Reg : MW1780 ";
            lbl_CountingDir7.Text = "Direction Control Bit : M00103";
            lbl_HS_IP_control7.Text = "HSC Enable Bit : M00412";

            // X7 index 1 clashes with X6 when X6 is in two-input or quadrature mode and confirmed.
            // The X6 mode labels in those modes use X7 as the direction, down-count or B phase
            // input.
            if (cmb_ConfigurationModeX7.SelectedIndex == 1)
            {
                if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && IOWiz_HSCFLBase.ConfirmFlagFLBase6 && IsFormOpen)
                {
                    try
                    {
                        // Yes zeroes the X6 input control and mode and runs
                        // AddConfigureValueForTab6. No sets Secondform, zeroes the X7 mode and
                        // disables the X7 tab. The zeroing raises this handler again, which runs
                        // its full reset path before the tab is disabled, and the return skips the
                        // rest of the outer call.
                        DialogResult dialogResult = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            this.cmbBx_HSInputControl6.SelectedIndex = 0;
                            this.cmb_ConfigurationModeX6.SelectedIndex = 0;
                            AddConfigureValueForTab6();
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            Secondform = true;
                            this.cmb_ConfigurationModeX7.SelectedIndex = 0;
                            this.tabpage_X7.Enabled = false;

                            return;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            // Single phase enables edge selection, counting direction, reset, rate and
            // action-on-preset controls. The modes combo is forced to index 0 and disabled, and
            // the preset source is set back to the module default.
            if (cmb_ConfigurationModeX7.Text == "Single Phase Input")
            {
                this.chkBx_Rate7.Enabled = true;
                this.chkBx_actionOnPreset7.Enabled = true;

                this.lbl_ModeInput7.Text = "";
                this.lbl_direction7.Text = "";
                this.lbl_edgeSelection7.Enabled = true;
                this.cmbBx_EdgeSelectionX7.Enabled = true;
                this.lbl_Mode7.Enabled = false;
                this.lbl_countingDirection7.Enabled = true;

                this.cmbBx_Modes7.SelectedIndex = 0;
                this.cmbBx_Modes7.Enabled = false;
                this.cmbBx_CountingDirectionX7.Enabled = true;
                this.cmbBx_ResetSel7.Enabled = true;
                this.lbl_CountingDir7.Enabled = true;

                this.cmbBx_PresetValueX7.SelectedIndex = 0;
                this.cmbBx_PresetValueX7.Enabled = true;
                cmbBx_ResetSel7.SelectedIndex = 0;
            }
            else
            {
                // Any other mode disables the channel's options and sets each selection back to
                // its first entry. Each index or Checked change may raise the matching handler,
                // which then re-applies its own dependent controls.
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

                cmbBx_HSInputControl7.SelectedIndex = 0;
                chkBx_actionOnPreset7.Checked = false;
                chkBx_Rate7.Checked = false;
                cmb_ExecuteLogicBlock7.SelectedIndex = 0;
                cmbBx_ResetSel7.SelectedIndex = 0;
                this.cmbBx_ResetSel7.Enabled = false;
                this.cmbBx_EdgeSelectionX7.SelectedIndex = 0;
                this.cmbBx_PresetValueX7.SelectedIndex = 0;
                this.lbl_CountingDir7.Enabled = false;
                this.cmbBx_CountingDirectionX7.SelectedIndex = 0;
            }

            // When either flag is set, the rate and action-on-preset checkboxes are also cleared
            // before the flag is reset.
            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
            {
                chkBx_Rate7.Checked = false;
                chkBx_actionOnPreset7.Checked = false;
                btnConfigFlag7 = false;
            }
            // The reset selection is forced to none in every mode. Then both checkbox handlers run
            // by hand so their dependent controls match the checkbox states even if no
            // CheckedChanged event fired.
            cmbBx_ResetSel7.SelectedIndex = 0;
            chkBx_actionOnPreset7_CheckedChanged(null, null);
            chkBx_Rate7_CheckedChanged(null, null);
            ComboBoxIndexX6 = cmb_ConfigurationModeX7.SelectedIndex;
        }

        /// <summary>
        /// This event is used to control Mode. (counting option - Up/down)
        /// </summary>
        private void cmbBx_Modes7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The branches test the X7 mode by index rather than by text: 1 uses the pulse and
            // direction labels, and 2 uses the A and B phase labels. Any other mode index leaves
            // both labels as they were.
            if (cmb_ConfigurationModeX7.SelectedIndex == 1)
            {
                if (cmbBx_Modes7.SelectedIndex == 1)
                {
                    lbl_ModeInput7.Text = "Pulse Input:X6";
                    lbl_direction7.Text = "Direction Input:X7";
                }
                else if (cmbBx_Modes7.SelectedIndex == 2)
                {
                    lbl_ModeInput7.Text = "Pulse Input:X6-UpCount";
                    lbl_direction7.Text = "Pulse Input:X7-DownCount";
                }
                else
                {
                    lbl_ModeInput7.Text = "";
                    lbl_direction7.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX7.SelectedIndex == 2)
            {
                // Mode indices 1 and 2 both name X6 and X7 as the A and B phase inputs. Any other
                // mode index clears the labels.
                if (cmbBx_Modes7.SelectedIndex == 1 || cmbBx_Modes7.SelectedIndex == 2)
                {
                    lbl_ModeInput7.Text = "A Phase Pulse Input:X6";
                    lbl_direction7.Text = "B Phase Pulse Input:X7";
                }
                else
                {
                    lbl_ModeInput7.Text = "";
                    lbl_direction7.Text = "";
                }
            }
            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
                btnConfigFlag7 = false;
        }

        /// <summary>
        /// This event is used to control numeric up down control
        /// </summary>
        private void cmbBx_PresetValueX7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Only index 1 (user-determined value) shows and enables the numeric box. Index 0, the
            // higher indices and -1 hide it.
            if (cmbBx_PresetValueX7.SelectedIndex == 0)
            {
                this.NUD_KPresetValue7.Enabled = false;
                this.NUD_KPresetValue7.Visible = false;
            }
            else if (cmbBx_PresetValueX7.SelectedIndex == 1)
            {
                this.NUD_KPresetValue7.Enabled = true;
                this.NUD_KPresetValue7.Visible = true;
            }
            else
            {
                this.NUD_KPresetValue7.Enabled = false;
                this.NUD_KPresetValue7.Visible = false;
            }

            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
            {
                btnConfigFlag7 = false;
            }
        }

        /// <summary>
        /// This event is used to change reset selection number 
        /// </summary>
        private void cmbBx_ResetSel7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The edge-select label is hidden first and shown again only when the physical reset
            // passes the interrupt check.
            lbl_HSC_Physical_Reset7New.Visible = false;

            // Index 1 is the internal reset. It shows its bit label and hides the physical reset
            // label.
            if (cmbBx_ResetSel7.SelectedIndex == 1)
            {
                lbl_Mxxx7.Visible = true;
                lbl_Mxxx7.Enabled = true;
                lbl_Mxxx7.Text = "Internal Reset Bit: M00413";
                lbl_HSC_Physical_Reset7.Visible = false;
            }
            else if (cmbBx_ResetSel7.SelectedIndex == 2)
            {
                //for channel 7 - physical reset hardwireintrpt validation
                //Start
                for (int j = 0; j < HW_IntrptBlockList.Count; j++)
                {
                    for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                    {
                        ArrayList Collection_Edited = new System.Collections.ArrayList();
                        Collection_Edited = (System.Collections.ArrayList)HW_IntrptChanelInfo[i];
                        for (int k = 0; k < Collection_Edited.Count; k++)
                        {
                            byte Channel_Number = System.Convert.ToByte(Collection_Edited[k]);
                            if ((Channel_Number == 7))
                            {
                                // The message and the revert happen only when IsFormOpen is true.
                                // Returning skips the btnConfigFlag7 step, which the re-raised
                                // handler performs after the revert.
                                if (IsFormOpen == true)
                                {
                                    MessageBox.Show("Channel 7 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmbBx_ResetSel7.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }

                // The physical reset labels are shown before the X6 prompt is answered.
                lbl_HSC_Physical_Reset7New.Visible = true;
                lbl_Mxxx7.Visible = false;
                lbl_Mxxx7.Enabled = false;
                lbl_HSC_Physical_Reset7.Visible = true;
                lbl_HSC_Physical_Reset7.Enabled = true;
                // The terminal and edge texts are set only when X7 has a non-zero configuration
                // mode. At index 0 or -1 the labels keep their earlier text.
                if ((cmb_ConfigurationModeX7.SelectedIndex != 0) && (cmb_ConfigurationModeX7.SelectedIndex != -1))
                {
                    lbl_HSC_Physical_Reset7.Text = "HSC Physical Reset : X6";
                    this.lbl_HSC_Physical_Reset7New.Text = "PhyResetEdgeSel : M00135";
                }

                // Any non-zero X6 configuration mode with its confirm flag set triggers the prompt
                // while the form is open.
                if (cmb_ConfigurationModeX6.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase6 && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialogResult = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        // Yes disables the X6 tab, zeroes its input control and mode, and runs
                        // AddConfigureValueForTab6. The physical reset choice on this channel is
                        // then kept.
                        if (dialogResult == DialogResult.Yes)
                        {
                            this.tabpage_X6.Enabled = false;
                            this.cmbBx_HSInputControl6.SelectedIndex = 0;
                            this.cmb_ConfigurationModeX6.SelectedIndex = 0;
                            AddConfigureValueForTab6();
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            this.tabpage_X6.Enabled = true;
                            // No restores the earlier reset choice from iResetSelection7 only when
                            // that value is 1 or lower. For example, a stored 1 restores the
                            // internal reset, while a stored 2 becomes none, so No never reselects
                            // physical reset.
                            if (iResetSelection7 > 1) this.cmbBx_ResetSel7.SelectedIndex = 0;
                            else
                                this.cmbBx_ResetSel7.SelectedIndex = iResetSelection7;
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
                // Index 0, or -1 when nothing is selected, hides both reset labels. Unlike the X6
                // channel, the bit label text is left as it was.
                lbl_Mxxx7.Visible = false;
                lbl_Mxxx7.Enabled = false;
                lbl_HSC_Physical_Reset7.Visible = false;
            }

            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
                btnConfigFlag7 = false;
        }

        /// <summary>
        /// This event is used to enable rate span controls
        /// </summary>
        private void chkBx_Rate7_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The checkbox only enables or disables the five rate controls. NUD_RateSpanReg7 keeps
            // its value while disabled.
            if (chkBx_Rate7.Checked)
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

            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
                btnConfigFlag7 = false;
        }

        /// <summary>
        /// This event is used to control actio on preset check box
        /// </summary>
        private void chkBx_actionOnPreset7_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkBx_actionOnPreset7.Checked)
            {
                this.rdbtn_forceOpCH7.Enabled = true;
                this.rdbtn_ExecuteLogicCH7.Enabled = true;
                this.grpBx_select7.Enabled = true;
                // The ladder group is disabled in both branches. The radio handlers called below
                // decide its final state.
                this.grpBx_executeLadder7.Enabled = false;
                this.grpBx_forceOP_control7.Enabled = true;
                this.lbl_presetValue7.Enabled = true;
                this.cmbBx_PresetValueX7.Enabled = true;
                // This enables the numeric box without changing its visibility, which only the
                // preset value handler sets.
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
            // Checking force output and calling both radio handlers by hand applies the group
            // states even when Checked did not change and no event fired.
            rdbtn_forceOpCH7.Checked = true;
            rdbtn_forceOpCH7_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH7_CheckedChanged(null, null);

            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
                btnConfigFlag7 = false;
        }

        /// <summary>
        /// This event is used to control group boxes (control action)
        /// </summary>
        private void rdbtn_forceOpCH7_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Choosing force output also selects rbtn_turnOn_preset7 as the default action. If
            // neither radio button is checked, nothing changes.
            if (rdbtn_forceOpCH7.Checked)
            {
                this.grpBx_forceOP_control7.Enabled = true;
                this.grpBx_executeLadder7.Enabled = false;
                this.lbl_ForceControl7.Enabled = true;
                this.rbtn_turnOn_preset7.Checked = true;
            }
            else if (rdbtn_ExecuteLogicCH7.Checked)
            {
                this.grpBx_forceOP_control7.Enabled = false;
                this.grpBx_executeLadder7.Enabled = true;
                this.lbl_ForceControl7.Enabled = false;
            }

            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
                btnConfigFlag7 = false;
        }

        /// <summary>
        /// This event is used to control group boxes (control action based on execute with "ladder logic")
        /// </summary>
        private void rdbtn_ExecuteLogicCH7_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // This mirrors the force output handler, enabling exactly one of the two groups
            // according to which radio button is checked.
            if (rdbtn_ExecuteLogicCH7.Checked)
            {
                this.grpBx_forceOP_control7.Enabled = false;
                this.grpBx_executeLadder7.Enabled = true;
            }
            else if (rdbtn_forceOpCH7.Checked)
            {
                this.grpBx_forceOP_control7.Enabled = true;
                this.grpBx_executeLadder7.Enabled = false;
            }

            if (btnConfigFlag7 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase7 == true)
                btnConfigFlag7 = false;
        }


        private void cmb_ExecuteLogicBlock7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tooltips are rebuilt whenever the X7 ladder logic block selection changes.
            SetToolTip();
        }

        #endregion 
        #endregion
    }
}
