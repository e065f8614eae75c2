/*
 * Drives the counter-channel setup controls for inputs X2 and X3, plus the enable-bit control of
 * X4, in response to the user's combo-box, check-box and radio-button changes. Each handler reads
 * a selection and then shows, hides, enables or relabels the controls that depend on it. When a
 * physical reset input is chosen, the handler scans the hardware-interrupt channel lists for a
 * clash and may ask the user to clear a competing channel through its AddConfigureValueForTab
 * method. Handlers share btnConfigFlag2/3/4, IOWiz_HSCFLBase.ConfirmFlagFLBase2/3/4 and
 * IsFormOpen. They also re-enter one another, either by setting SelectedIndex or Checked, which
 * fires the matching event again, or by calling sibling handlers directly with null arguments.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {
        #region cmbBx_Modes2_SelectedIndexChanged
        /// <summary>
        /// Rewrites the two input-description labels for channel X2 from the pair (configuration
        /// mode text, cmbBx_Modes2 index); it never changes any selection itself, so it cannot
        /// re-enter.
        /// </summary>
        private void cmbBx_Modes2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Single Phase Input" and "Single Phase Two Input" map the same way: index 1 gives a
            // pulse/direction pair and index 2 gives an up/down pulse pair. Any other index,
            // including -1 when nothing is selected, clears both labels.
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
                // Under Quadrature, indexes 1, 2 and 3 all show the same A/B phase labels; only
                // index 0, -1 or anything above 3 clears them.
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
                // Reached only when the mode text matches none of the three names and the mode
                // index is 0. If the text is unrecognised and the index is not 0, for example -1,
                // no branch runs and both labels keep their previous text.
                lbl_ModeInput2.Text = "";
                lbl_direction2.Text = "";
            }
            // After this line btnConfigFlag2 is false in every case: it is cleared when either
            // flag is set, and it was already false otherwise. The same pattern ends every handler
            // for its own channel.
            if ((btnConfigFlag2 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase2 == true)) { btnConfigFlag2 = false; }
        }
        #endregion
        #region cmbBx_PresetValueX2_SelectedIndexChanged
        /// <summary>
        /// Shows the numeric preset entry for X2 only when preset choice index 1 is selected; index
        /// 0, -1 or any index from 2 upward hides and disables it.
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
            if ((btnConfigFlag2 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase2 == true)) { btnConfigFlag2 = false; }
        }
        #endregion
        #region cmbBx_ResetSel2_SelectedIndexChanged
        /// <summary>
        /// Chooses how channel X2 is reset. Index 1 selects an internal reset bit, index 2 selects
        /// a physical reset input and any other value hides all reset labels. For index 2 it first
        /// rejects the choice if the needed input already serves as a hardware interrupt, and then
        /// offers to clear the other counter channel that uses that input.
        /// </summary>
        private void cmbBx_ResetSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edge-select label is hidden first, so only the index-2 path, once it gets past
            // its checks, makes it visible again.
            lbl_HSC_Physical_Reset2New.Visible = false;
            if (cmbBx_ResetSel2.SelectedIndex == 1)
            {
                // Internal reset: the bit label is shown and the physical-reset label is hidden,
                // but the physical-reset label's Enabled state is left as it was.
                lbl_Mxxx2.Visible = true;
                lbl_Mxxx2.Enabled = true;
                lbl_Mxxx2.Text = "Internal Reset Bit: M00721";
                lbl_HSC_Physical_Reset2.Visible = false;
            }
            else if (cmbBx_ResetSel2.SelectedIndex == 2)
            {
                lbl_HSC_Physical_Reset2New.Visible = true;
                
                // Two-input and quadrature modes take their physical reset from X6, which the
                // messages below call channel 7. Single-phase mode takes it from X3, which they
                // call channel 4.
                if(cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")
                {    
                    
                    // Each inner list of HW_IntrptChanelInfo is cast to ArrayList and each entry
                    // is converted to a byte channel number. The whole scan is repeated once per
                    // entry of HW_IntrptBlockList, so an empty block list skips the check
                    // entirely. A value that Convert.ToByte cannot convert throws from here.
                    for (int count = 0; count < HW_IntrptBlockList.Count; count++)
                    {
                        for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                        {
                            ArrayList HW_IntrptChannel = new ArrayList();
                            HW_IntrptChannel = (ArrayList)HW_IntrptChanelInfo[i];
                            for (int k = 0; k < HW_IntrptChannel.Count; k++)
                            {
                                byte Chanel = Convert.ToByte(HW_IntrptChannel[k]);
                                if (Chanel == 7)
                                {
                                    // The message box and the reset of the selection happen only
                                    // while IsFormOpen is true. Otherwise the handler just
                                    // returns, leaving the selection at 2 with the labels as they
                                    // were.
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 7 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        // Setting the index to 0 re-fires this handler, which
                                        // hides the reset labels before the outer call reaches the
                                        // return.
                                        cmbBx_ResetSel2.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }

                    }

                    lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset : X6";
                    // Asks about X6 only when X6 has a configuration mode (index above 0), the
                    // wizard has confirmed it and the form is open. This label text is set before
                    // the prompt, so it is already in place even if the user answers No.
                    if (cmb_ConfigurationModeX6.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase6 && IsFormOpen)
                    {
                        try
                        {
                            // On Yes, channel X6 is cleared, by setting its input control and mode
                            // to 0 and calling AddConfigureValueForTab6, and its tab page is
                            // disabled. Any exception from the dialog or from these resets is
                            // swallowed and the handler carries on to show the physical-reset
                            // labels.
                            DialogResult result = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                tabpage_X6.Enabled = false;
                                cmbBx_HSInputControl6.SelectedIndex = 0;
                                cmb_ConfigurationModeX6.SelectedIndex = 0;
                                AddConfigureValueForTab6();
                            }
                            else
                            {
                                // On No, the X6 tab stays usable and this channel drops back to
                                // reset index 0; that re-entrant call hides the reset labels
                                // before the return.
                                tabpage_X6.Enabled = true;
                                cmbBx_ResetSel2.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (cmb_ConfigurationModeX2.Text == "Single Phase Input")
                {

                    // The same interrupt scan as above, this time looking for channel 4, which is
                    // the X3 input.
                    for (int count = 0; count < HW_IntrptBlockList.Count; count++)
                    {
                        for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                        {
                            ArrayList HW_IntrptChannel = new ArrayList();
                            HW_IntrptChannel = (ArrayList)HW_IntrptChanelInfo[i];
                            for (int k = 0; k < HW_IntrptChannel.Count; k++)
                            {
                                byte Chanel = Convert.ToByte(HW_IntrptChannel[k]);
                                if (Chanel == 4)
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 4 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        cmbBx_ResetSel2.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }

                    }
                    // Offers to clear channel X3 under the same three conditions. On Yes, the X3
                    // tab is disabled and its settings are reset through AddConfigureValueForTab3;
                    // on No, the reset selection falls back to 0 and the handler returns.
                    if (cmb_ConfigurationModeX3.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase3 && IsFormOpen)
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                tabpage_X3.Enabled = false;
                                cmbBx_HSInputControl3.SelectedIndex = 0;
                                cmb_ConfigurationModeX3.SelectedIndex = 0;
                                AddConfigureValueForTab3();
                            }
                            else
                            {
                                tabpage_X3.Enabled = true;
                                cmbBx_ResetSel2.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // In this branch the X3 label is set only after the prompt, so a No answer
                    // returns before the text is written.
                    lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset : X3";
                }
                
                // Reached by both mode branches and also when the mode text matches neither. In
                // that last case no interrupt scan or prompt runs, and the physical-reset label is
                // shown with whatever text it last held.
                lbl_HSC_Physical_Reset2New.Text = "PhyResetEdgeSel : M00130";
                lbl_Mxxx2.Visible = false;
                lbl_Mxxx2.Enabled = false;
                lbl_HSC_Physical_Reset2.Visible = true;
                lbl_HSC_Physical_Reset2.Enabled = true;
            }
            else
            {
                // Covers index 0 and -1: both reset labels are hidden and disabled.
                lbl_Mxxx2.Visible = false;
                lbl_Mxxx2.Enabled = false;
                lbl_HSC_Physical_Reset2.Visible = false;
                lbl_HSC_Physical_Reset2.Enabled = false;
            }
            if ((btnConfigFlag2 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase2 == true)) { btnConfigFlag2 = false; }
        }
        #endregion
        #region chkBx_actionOnPreset2_CheckedChanged
        /// <summary>
        /// Turns the "action on preset" group for X2 on or off. Enabling it also enables
        /// NUD_KPresetValue2, but leaves its Visible state alone, so the value box stays hidden
        /// unless preset choice index 1 has shown it.
        /// </summary>
        private void chkBx_actionOnPreset2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset2.Checked == true)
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
            
            // Forcing the force-output radio button on makes force-output the default action every
            // time the check box toggles. Assigning Checked fires that button's event only if the
            // value actually changes.
            rdbtn_forceOpCH2.Checked = true;
            // Both handlers are called directly so their group-box settings are applied even when
            // the Checked assignment above raised no event. Because they run after the if/else,
            // their settings for grpBx_forceOP_control2 and grpBx_executeLadder2 override those
            // made in either branch.
            rdbtn_forceOpCH2_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH2_CheckedChanged(null, null);
            if ((btnConfigFlag2 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase2 == true)) { btnConfigFlag2 = false; }
        }
        #endregion
        #region chkBx_Rate2_CheckedChanged
        /// <summary>
        /// Enables the rate span input and its register labels for X2 only while the rate check box
        /// is ticked. Their values are not changed, only their Enabled state.
        /// </summary>
        private void chkBx_Rate2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate2.Checked == true)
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
            if ((btnConfigFlag2 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase2 == true)) { btnConfigFlag2 = false; }
        }
        #endregion
        #region rdbtn_forceOpCH2_CheckedChanged
        /// <summary>
        /// With force-output selected, the force-output group is enabled and rbtn_turnOn_preset2
        /// becomes the default choice inside it. If neither radio button is checked, the group
        /// boxes keep their state.
        /// </summary>
        private void rdbtn_forceOpCH2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH2.Checked == true)
            {
                grpBx_forceOP_control2.Enabled = true;
                grpBx_executeLadder2.Enabled = false;
                lbl_ForceControl2.Enabled = true;
                rbtn_turnOn_preset2.Checked = true;

            }
            else if (rdbtn_ExecuteLogicCH2.Checked == true)
            {
                grpBx_forceOP_control2.Enabled = false;
                grpBx_executeLadder2.Enabled = true;
                lbl_ForceControl2.Enabled = false;
            }
            if ((btnConfigFlag2 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase2 == true)) { btnConfigFlag2 = false; }
        }
        #endregion
        #region rdbtn_ExecuteLogicCH2_CheckedChanged
        /// <summary>
        /// Mirrors the force-output handler for the execute-logic choice, but does not touch
        /// lbl_ForceControl2 or the turn-on default.
        /// </summary>
        private void rdbtn_ExecuteLogicCH2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH2.Checked == true)
            {
                grpBx_forceOP_control2.Enabled = false;
                grpBx_executeLadder2.Enabled = true;
            }
            else if (rdbtn_forceOpCH2.Checked == true)
            {
                grpBx_forceOP_control2.Enabled = true;
                grpBx_executeLadder2.Enabled = false;
               
            }
            if ((btnConfigFlag2 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase2 == true)) { btnConfigFlag2 = false; }
        }
        #endregion

        /// <summary>
        /// Delegates to SetToolTip on each change of the X2 execute-logic block selection.
        /// </summary>
        private void cmb_ExecuteLogicBlock2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        

       private void rbtn_HighFreqMode2_CheckedChanged(object sender, EventArgs e)
        {

        }

       /// <summary>
       /// For X3's counter input control, index 2 shows the enable-bit label and index 1 hides it.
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
               // Any other index, such as -1, is forced to 0. That fires this handler once more
               // with index 0, which lands here again without changing the value, so the re-entry
               // stops after one extra pass.
               cmbBx_HSInputControl3.SelectedIndex = 0;
               lbl_HS_IP_control3.Enabled = false;
               lbl_HS_IP_control3.Visible = false;
           }
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }
       }

       /// <summary>
       /// Applies X3's configuration mode. Before applying "Single Phase Input" it checks for a
       /// clash with X2 running in two-input or quadrature mode. It then enables or clears the
       /// dependent controls and re-runs the check-box handlers so that the dependent panels follow
       /// the new state.
       /// </summary>
       private void ConfigurationModeX3_SelectedIndexChanged(object sender, EventArgs e)
       {
            // The register and bit labels are rewritten on every mode change, whatever mode is
            // chosen.
            lbl_HS_CounterReg3.Text      = "High Speed Counter Register : MW0047";
            lbl_HS_IP_control3.Text      = "HSC Enable Bit : M00723";
            lbl_rateReg3.Text            = "Rate Reg : MW1752";
            lbl_pulsesPerScanReg3.Text   = "Pulses Per Scan Reg : MW0756 ";
            lbl_CountingDir3.Text        = "Direction Control Bit : M00099";
            lbl_HS_IP_control3.Text      = "HSC Enable Bit : M00723";

            if (cmb_ConfigurationModeX3.Text == "Single Phase Input")
           {
               // A clash needs X2 in quadrature or two-input mode, confirmed by the wizard, with
               // the form open. On Yes, X2's input control and mode are set to 0 and
               // AddConfigureValueForTab2 updates that channel, after which X3 continues to its
               // single-phase setup.
               if (((cmb_ConfigurationModeX2.Text == "Quadrature" || cmb_ConfigurationModeX2.Text == "Single Phase Two Input") && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && IsFormOpen)
               {
                   try
                   {
                       DialogResult result = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                       if (result == System.Windows.Forms.DialogResult.Yes)
                       {
                           cmbBx_HSInputControl2.SelectedIndex = 0;
                           cmb_ConfigurationModeX2.SelectedIndex = 0;
                           AddConfigureValueForTab2();
                       }
                       else
                       {
                           // On No, Secondform is set and the X3 mode goes back to 0, which
                           // re-enters this handler and runs its clearing branch. The X3 tab is
                           // then disabled before the outer call returns.
                           Secondform = true;
                           cmb_ConfigurationModeX3.SelectedIndex = 0;
                           tabpage_X3.Enabled = false;
                           return;
                       }
                   }
                   catch (Exception)
                   {
                   }
               }
           }
           // The text is tested again because the prompt above may have changed the selection.
           // Single phase enables edge, direction, reset, preset, rate and action controls, but
           // keeps the Modes combo locked at index 0.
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
               cmbBx_PresetValueX3.SelectedIndex=0;
               cmbBx_PresetValueX3.Enabled = true;
               cmbBx_ResetSel3.SelectedIndex = 0;
           }
           else
           {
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
               // Every other mode disables the counter options and returns each dependent combo to
               // index 0 and each check box to unchecked; each of these assignments can raise its
               // own handler.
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
           // When X3 was configured or confirmed, the rate and preset check boxes are unticked and
           // btnConfigFlag3 is cleared.
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true))
           { chkBx_Rate3.Checked = false; chkBx_actionOnPreset3.Checked = false; btnConfigFlag3 = false; }
           // The reset selection is forced to 0 again, whatever mode was chosen above.
           cmbBx_ResetSel3.SelectedIndex = 0;          
           // Called directly because unticking already-unticked boxes raises no event, yet the
           // dependent controls must still match the current check state.
           chkBx_actionOnPreset3_CheckedChanged(null, null);
           chkBx_Rate3_CheckedChanged(null, null);

           // Stores the index now chosen for X3 in ComboBoxIndexX2.
           ComboBoxIndexX2 = cmb_ConfigurationModeX3.SelectedIndex;
       }
       /// <summary>
       /// Relabels X3's input descriptions from the configuration mode index rather than its text.
       /// For mode 1, Modes index 1 gives pulse/direction and index 2 gives up/down; for mode 2,
       /// index 1 or 2 gives A/B phase. Any other mode index leaves both labels as they were.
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
                if (cmbBx_Modes3.SelectedIndex == 1 || cmbBx_Modes3.SelectedIndex == 2)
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
           
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }
       }
       #region cmbBx_PresetValueX3_SelectedIndexChanged
       /// <summary>
       /// Same rule as for X2: only preset choice index 1 shows and enables the X3 preset value
       /// box.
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
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }
       }
       #endregion
       #region cmbBx_ResetSel3_SelectedIndexChanged
       /// <summary>
       /// Chooses how channel X3 is reset. Index 1 shows internal reset bit M00724. Index 2 first
       /// checks channel 3 against the hardware-interrupt lists and then shows the physical reset,
       /// which is input X2. Any other index hides both reset labels.
       /// </summary>
       private void cmbBx_ResetSel3_SelectedIndexChanged(object sender, EventArgs e)
       {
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
			   // Rejects a physical reset if channel 3 appears in any interrupt channel list. The
			   // form-open guard, the reset to index 0 and the return behave as in the X2 handler.
			   for (int count = 0; count < HW_IntrptBlockList.Count; count++)
                    {
                        for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                        {
                            ArrayList HW_IntrptChannel = new ArrayList();
                            HW_IntrptChannel = (ArrayList)HW_IntrptChanelInfo[i];
                            for (int k = 0; k < HW_IntrptChannel.Count; k++)
                            {
                                byte Chanel = Convert.ToByte(HW_IntrptChannel[k]);
                                if (Chanel == 3)
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 3 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
               // The label texts are set only when an X3 mode is chosen; with mode index 0 or -1
               // the labels become visible but keep their old text.
               if (cmb_ConfigurationModeX3.SelectedIndex != 0 && cmb_ConfigurationModeX3.SelectedIndex != -1)
               { lbl_HSC_Physical_Reset3New.Text="PhyResetEdgeSel : M00131";
                 lbl_HSC_Physical_Reset3.Text = "HSC Physical Reset : X2";

               }
               // Unlike the X2 handler, the labels are already visible before this prompt. On Yes,
               // the X2 tab is disabled and channel X2 is cleared through
               // AddConfigureValueForTab2.
               if (cmb_ConfigurationModeX2.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase2 && IsFormOpen)
               {
                   try
                   {
                       DialogResult result = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                       if (result == System.Windows.Forms.DialogResult.Yes)
                       {
                           tabpage_X2.Enabled = false;
                           cmbBx_HSInputControl2.SelectedIndex = 0;
                           cmb_ConfigurationModeX2.SelectedIndex = 0;
                           AddConfigureValueForTab2();
                       }
                       else
                       {
                           tabpage_X2.Enabled = true;
                           // On No, the previous choice is restored from iResetSelection3 when it
                           // is 0 or 1, while 2 or more falls back to 0, since 2 would re-select
                           // physical reset and prompt again. For example, 1 restores internal
                           // reset and 2 yields 0.
                           if (iResetSelection3 > 1)
                               cmbBx_ResetSel3.SelectedIndex = 0;
                           else
                               cmbBx_ResetSel3.SelectedIndex = iResetSelection3;
                           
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
               lbl_Mxxx3.Visible = false;
               lbl_Mxxx3.Enabled = false;
               lbl_HSC_Physical_Reset3.Visible = false;
               lbl_HSC_Physical_Reset3.Enabled = false;
           }
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }
       }
       #endregion
       #region chkBx_Rate3_CheckedChanged
       /// <summary>
       /// Rate check box for X3: ticking it enables the span input and its register labels, and
       /// unticking disables them.
       /// </summary>
       private void chkBx_Rate3_CheckedChanged(object sender, EventArgs e)
       {
           if (chkBx_Rate3.Checked == true)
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
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }
       }
       #endregion
       #region chkBx_actionOnPreset3_CheckedChanged
       /// <summary>
       /// X3 counterpart of the X2 action-on-preset handler. As there, NUD_KPresetValue3 is enabled
       /// here but its visibility stays under preset choice index 1.
       /// </summary>
       private void chkBx_actionOnPreset3_CheckedChanged(object sender, EventArgs e)
       {
           if (chkBx_actionOnPreset3.Checked == true)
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
           // Resets the action to force-output and then re-applies both radio handlers, so their
           // group-box settings win over the branch above even when Checked did not change.
           rdbtn_forceOpCH3.Checked = true;
           rdbtn_forceOpCH3_CheckedChanged(null, null);
           rdbtn_ExecuteLogicCH3_CheckedChanged(null, null);
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }

       }
       #endregion
       #region rdbtn_forceOpCH3_CheckedChanged
       /// <summary>
       /// Enables the force-output group for X3 and makes rbtn_turnOn_preset3 the default choice;
       /// with neither radio button checked, nothing changes.
       /// </summary>
       private void rdbtn_forceOpCH3_CheckedChanged(object sender, EventArgs e)
       {
           if (rdbtn_forceOpCH3.Checked == true)
           {
               grpBx_forceOP_control3.Enabled = true;
               grpBx_executeLadder3.Enabled = false;
               lbl_ForceControl3.Enabled = true;
               rbtn_turnOn_preset3.Checked = true;

           }
           else if (rdbtn_ExecuteLogicCH3.Checked == true)
           {
               grpBx_forceOP_control3.Enabled = false;
               grpBx_executeLadder3.Enabled = true;
               lbl_ForceControl3.Enabled = false;
           }
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }
       }
       #endregion
       #region rdbtn_ExecuteLogicCH3_CheckedChanged
       /// <summary>
       /// Swaps which of the two X3 action groups is enabled, according to the checked radio
       /// button.
       /// </summary>
       private void rdbtn_ExecuteLogicCH3_CheckedChanged(object sender, EventArgs e)
       {
           if (rdbtn_ExecuteLogicCH3.Checked == true)
           {
               grpBx_forceOP_control3.Enabled = false;
               grpBx_executeLadder3.Enabled = true;
           }
           else if (rdbtn_forceOpCH3.Checked == true)
           {
               grpBx_forceOP_control3.Enabled = true;
               grpBx_executeLadder3.Enabled = false;
             
           }
           if ((btnConfigFlag3 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true)) { btnConfigFlag3 = false; }
       }
       #endregion

       /// <summary>
       /// Delegates to SetToolTip on each change of the X3 execute-logic block selection.
       /// </summary>
       private void cmb_ExecuteLogicBlock3_SelectedIndexChanged(object sender, EventArgs e)
       {
           SetToolTip();
       }

       /// <summary>
       /// Same rule as for X3's input control: index 2 shows the X4 enable-bit label, index 1 hides
       /// it, and any other index is forced to 0, which re-enters this handler once.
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
           // Clears btnConfigFlag4, which is false after this line in every case, as with the
           // other channels' flags.
           if ((btnConfigFlag4 == true) || (IOWiz_HSCFLBase.ConfirmFlagFLBase4 == true)) { btnConfigFlag4 = false; }
       }

    }
}
