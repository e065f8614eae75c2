/*
 * Drives the X4 tab of the high-speed counter form, with one handler for the X5 tab's
 * input-control box. The configuration-mode box picks one of four groups: index 0 off, 1 single
 * phase, 2 up/down, 3 quadrature. Before a mode or a physical reset is applied, the handlers scan
 * the hardware-interrupt lists and may ask the user to reset the X0 or X5 tab, since those inputs
 * are shared. After that they rebuild the dependent controls and call the checkbox and radio
 * handlers directly to bring enabled states in line. Most handlers also clear btnConfigFlag4 as
 * the user edits.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : System.Windows.Forms.Form
    {
        #region X4 Events

        /// <summary>
        /// Applies the chosen X4 configuration mode. The steps run in a fixed order: label texts,
        /// the hardware-interrupt check, conflict prompts, control setup, and then a common tail.
        /// Setting SelectedIndex on any combo box in here raises that box's SelectedIndexChanged in
        /// WinForms whenever the index actually changes. Because of this, restoring
        /// cmb_ConfigurationModeX4 re-enters this method, and the nested call runs the branch for
        /// the restored index.
        /// </summary>
        private void ConfigurationModeX4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // These label texts are fixed strings, and they are written before any branch. A later
            // early return therefore still leaves them in place.
            lbl_HS_CounterReg4.Text = "High Speed Counter Register : MW1714";
            lbl_HS_IP_control4.Text = "HSC Enable Bit : M00724";
            lbl_rateReg4.Text = "Rate Reg : MW1758";
            lbl_pulsesPerScanReg4.Text = "Pulses Per Scan Reg : MW1762 ";
            lbl_CountingDir4.Text = "Direction Control Bit : M00100";
            lbl_HS_IP_control4.Text = "HSC Enable Bit : M00246";

            // Modes 2 and 3 use X5 as a second counter input. Because of that, they are refused if
            // any interrupt entry equals 6. Mode 1 is not checked here.
            if ((cmb_ConfigurationModeX4.SelectedIndex == 2) || (cmb_ConfigurationModeX4.SelectedIndex == 3))
            {
                // The scan runs only when HW_IntrptBlockList has at least one entry. For each
                // block, the same HW_IntrptChanelInfo lists are scanned again, so the result does
                // not depend on the block count.
                for (int blockCtr = 0; blockCtr < HW_IntrptBlockList.Count; blockCtr++)
                {
                    for (int channelCtr = 0; channelCtr < HW_IntrptChanelInfo.Count; channelCtr++)
                    {
                        ArrayList innerList = new ArrayList();
                        innerList = (ArrayList)HW_IntrptChanelInfo[channelCtr];
                        for (int innerCtr = 0; innerCtr < innerList.Count; innerCtr++)
                        {
                            // Convert.ToByte throws for entries that are not numeric or that lie
                            // outside 0–255. Nothing here catches that.
                            byte hardwareIntrptCh = Convert.ToByte(innerList[innerCtr]);
                            if ((hardwareIntrptCh == 6))
                            {
                                // When IsFormOpen is false, the method still returns, but it shows
                                // nothing and leaves the selected index as it is. In that case the
                                // mode stays chosen, yet none of its controls are set up.
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 6 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Going back to index 0 re-enters this handler, and the nested
                                    // call runs the off branch, which resets the X4 controls.
                                    cmb_ConfigurationModeX4.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
            }


            // Up/down mode. Here X4 counts and X5 supplies direction or down pulses, so both the
            // X5 tab and an X0 physical reset may conflict.
            if (cmb_ConfigurationModeX4.SelectedIndex == 2)
            {
                // The user is asked only while ComboBoxIndexX4 is 1, ConfirmFlagFLBase5 is set and
                // the form is open. If any of these is false, the X5 configuration is left alone
                // without a prompt.
                if ((ComboBoxIndexX4 == 1) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && IsFormOpen))
                {
                    try
                    {
                        DialogResult result = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // Answering Yes sets ComboBoxIndexX4 to 0, so the question is not
                            // asked again on later changes. It also puts both X5 boxes back to
                            // index 0 and disables the X5 tab only when btnConfigFlag4 is set.
                            // AddConfigureValueForTab5 is called only after those indexes are
                            // reset.
                            ComboBoxIndexX4 = 0;
                            cmbBx_HSInputControl5.SelectedIndex = 0;
                            cmb_ConfigurationModeX5.SelectedIndex = 0;
                            if (btnConfigFlag4)
                                tabpage_X5.Enabled = false;
                            AddConfigureValueForTab5();
                        }
                        else
                        {
                            tabpage_X5.Enabled = true;
                            Secondform = true;
                            // Answering No puts the mode back to the earlier one when that was 0
                            // or 1, and otherwise to 0. For example, a stored value of 1 restores
                            // single phase, while a stored 3 gives 0 rather than quadrature.
                            if (iHSC_ConfigratnMode4 > 1)
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                            else
                                cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                            return;
                        }
                    }
                    catch (Exception exception)
                    { }
                }


                // This is a second, independent prompt. It applies when the X0 tab's recorded mode
                // (selectedindexX1) is 2 or 3 and its reset selection is index 2. Even after the
                // user answers Yes to the X5 prompt above, this prompt can still appear.
                if (((selectedindexX1 == 2) || (selectedindexX1 == 3)) && ((cmbBx_ResetSel.SelectedIndex == 2) && (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && IsFormOpen)))
                {
                    try
                    {
                        DialogResult resultFLbase = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (resultFLbase == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl.SelectedIndex = 0;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            AddConfigureValueForTab0();
                        }
                        else
                        {
                            // Answering No sets X4 to 0, which re-enters the handler and resets
                            // X4. It then disables the X4 tab and puts X0 back to its stored mode,
                            // and that can fire the X0 handler in turn.
                            Secondform = true;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            tabpage_X4.Enabled = false;
                            cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            return;
                        }
                    }
                    catch (Exception exception)
                    { }

                }

                #region  X5X4 Up Down Mode

                // The mode list is rebuilt here. Clearing Items sets SelectedIndex to -1, so the
                // later assignment of 1 always counts as a change.
                lbl_Mode4.Enabled = true;
                lbl_countingDirection4.Enabled = false;
                cmbBx_Modes4.Enabled = true;
                cmbBx_Modes4.Items.Clear();
                cmbBx_Modes4.Items.Add("- - Select - -");
                cmbBx_Modes4.Items.Add("U/D Dir Mode");
                cmbBx_Modes4.Items.Add("U/D Mode");
                // This assignment fires cmbBx_Modes4_SelectedIndexChanged. With the configuration
                // at 2 and the mode at 1, that handler writes the same pulse/direction label texts
                // as the lines below.
                cmbBx_Modes4.SelectedIndex = 1;
                lbl_ModeInput4.Text = "";
                lbl_edgeSelection4.Enabled = true;
                lbl_direction4.Text = "";
                lbl_ModeInput4.Enabled = true;
                lbl_direction4.Enabled = true;
                // The index was just set to 1, so the first branch runs here. The second branch
                // only gives the texts that the U/D Mode entry would show.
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
                // In this mode the counting direction comes from the input pair, so the direction
                // box is forced to 0 and locked. Edge selection stays open.
                cmbBx_CountingDirectionX4.SelectedIndex = 0;
                cmbBx_CountingDirectionX4.Enabled = false;
                cmbBx_EdgeSelectionX4.Enabled = true;
                chkBx_Rate4.Enabled = true;
                chkBx_actionOnPreset4.Enabled = true;
                cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = false;
                #endregion

            }
            else if (cmb_ConfigurationModeX4.SelectedIndex == 3)
            {
                // Quadrature mode asks the same two conflict questions as up/down mode. The one
                // difference is on No for X0: X4 is set to 0 only once here.
                if ((ComboBoxIndexX4 == 1) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && IsFormOpen))
                {
                    try
                    {
                        DialogResult result = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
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
                            tabpage_X5.Enabled = true;
                            Secondform = true;
                            if (iHSC_ConfigratnMode4 > 1)
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                            else
                                cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                            return;
                        }
                    }
                    catch (Exception exception)
                    { }
                }


                if (((selectedindexX1 == 2) || (selectedindexX1 == 3)) && ((cmbBx_ResetSel.SelectedIndex == 2) && (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && IsFormOpen)))
                {
                    try
                    {
                        DialogResult resultFLbase = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (resultFLbase == DialogResult.Yes)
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
                            cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;

                            return;
                        }
                    }
                    catch (Exception exception)
                    { }

                }

                #region X4-5  Quadrature MOde

                // In quadrature, the two phase inputs also fix the counting edge. For that reason
                // edge selection and direction are both reset to 0 and disabled below.
                lbl_Mode4.Enabled = true;
                lbl_edgeSelection4.Enabled = false;
                lbl_countingDirection4.Enabled = false;
                cmbBx_Modes4.Enabled = true;
                cmbBx_Modes4.Items.Clear();
                cmbBx_Modes4.Items.Add("- - Select - -");
                cmbBx_Modes4.Items.Add("1 Time Frequency Mode");
                cmbBx_Modes4.Items.Add("2 Time Frequency Mode");
                cmbBx_Modes4.Items.Add("4 Time Frequency Mode");
                // This assignment fires the modes handler with configuration 3. Every mode index
                // from 1 to 3 produces the same A/B phase label texts.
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
                cmbBx_CountingDirectionX4.SelectedIndex = 0;
                cmbBx_CountingDirectionX4.Enabled = false;
                // Up/down keeps edge selection editable, but quadrature forces it to index 0 and
                // disables it.
                cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                cmbBx_EdgeSelectionX4.Enabled = false;
                chkBx_Rate4.Enabled = true;
                chkBx_actionOnPreset4.Enabled = true;
                cmbBx_ResetSel4.Enabled = true;
                lbl_CountingDir4.Enabled = false;
                #endregion

            }
            else if (cmb_ConfigurationModeX4.SelectedIndex == 1)
            {
                // Single phase counts on X4 alone. There is no ComboBoxIndexX4 prompt, and X5
                // matters only when the X5 tab has taken it as a physical reset.
                if (((selectedindexX1 == 2) || (selectedindexX1 == 3)) && (cmbBx_ResetSel.SelectedIndex == 2 && (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && IsFormOpen)))
                {
                    try
                    {
                        DialogResult resultFLbase = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (resultFLbase == DialogResult.Yes)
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
                            cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;

                            return;
                        }
                    }
                    catch (Exception exception)
                    { }

                }
                // When the X5 tab's reset selection is at index 2 and its configuration has been
                // confirmed, the user is asked whether to free X5.
                if (cmbBx_ResetSel5.SelectedIndex == 2 && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && IsFormOpen))
                {
                    try
                    {
                        DialogResult resultFLbase = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (resultFLbase == DialogResult.Yes)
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
                            // Answering No resets X4 to off through re-entry and disables the X4
                            // tab. It then puts the X5 mode back to its stored value.
                            cmb_ConfigurationModeX5.SelectedIndex = iHSC_ConfigratnMode5;

                            return;
                        }
                    }
                    catch (Exception exception)
                    { }

                }
                #region Single Phases

                // Single phase has no sub-mode, so cmbBx_Modes4 is set to 0 and disabled, and the
                // modes handler then clears both input labels. Direction and edge are chosen
                // directly.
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
                // Preset index 0 makes the preset handler hide and disable NUD_KPresetValue4. The
                // reset selection also starts again at 0.
                cmbBx_PresetValueX4.SelectedIndex = 0;
                cmbBx_PresetValueX4.Enabled = true;
                cmbBx_ResetSel4.SelectedIndex = 0;
                #endregion
            }
            else
            {
                // This branch covers index 0 and also -1 (no selection). Every X4 control is put
                // back to its first entry and disabled, and both checkboxes are unchecked.
                lbl_ModeInput4.Text = "";
                lbl_direction4.Text = "";
                cmbBx_HSInputControl4.SelectedIndex = 0;
                lbl_edgeSelection4.Enabled = false;
                lbl_Mode4.Enabled = false;
                lbl_countingDirection4.Enabled = false;
                cmbBx_Modes4.SelectedIndex = 0;
                cmbBx_Modes4.Enabled = false;
                cmbBx_CountingDirectionX4.Enabled = false;
                cmbBx_EdgeSelectionX4.Enabled = false;
                chkBx_Rate4.Enabled = false;

                chkBx_actionOnPreset4.Enabled = false;
                chkBx_actionOnPreset4.Checked = false;
                chkBx_Rate4.Checked = false;

                // Any change to this index fires its handler, which calls SetToolTip.
                cmb_ExecuteLogicBlock4.SelectedIndex = 0;
                cmbBx_ResetSel4.SelectedIndex = 0;
                cmbBx_ResetSel4.Enabled = false;
                cmbBx_EdgeSelectionX4.SelectedIndex = 0;
                cmbBx_PresetValueX4.SelectedIndex = 0;
                lbl_CountingDir4.Enabled = false;
                cmbBx_CountingDirectionX4.SelectedIndex = 0;
            }
            // Once the tab has been marked as configured, a mode change drops the rate and
            // preset-action choices and clears btnConfigFlag4. As a result, this block runs at
            // most once until the flag is set again.
            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
            {
                chkBx_Rate4.Checked = false;
                chkBx_actionOnPreset4.Checked = false;
                btnConfigFlag4 = false;
            }
            // The reset selection always goes back to 0 after a mode change. When the index
            // actually changes, this fires cmbBx_ResetSel4_SelectedIndexChanged, and that handler
            // hides the reset labels.
            cmbBx_ResetSel4.SelectedIndex = 0;
            // The two handlers are called directly because assigning Checked raises no event when
            // the value does not change. Calling them keeps the dependent controls in step with
            // the checkboxes in every case. Neither handler reads its sender or its arguments.
            chkBx_actionOnPreset4_CheckedChanged(null, null);
            chkBx_Rate4_CheckedChanged(null, null);
            // The final X4 mode is stored in selectedindexX5, and that happens only on paths that
            // reach the end. Every early return above leaves the stored value as it was.
            selectedindexX5 = cmb_ConfigurationModeX4.SelectedIndex;

        }

        /// <summary>
        /// Writes the input-label texts for the pair of configuration mode and sub-mode. Any
        /// sub-mode index that is not handled, including 0 and -1, clears both labels. A
        /// configuration index of -1 matches no branch and leaves the labels unchanged.
        /// </summary>
        private void cmbBx_Modes4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmb_ConfigurationModeX4.SelectedIndex == 1)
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
                // btnConfigFlag4 is cleared here only under configuration 1. In the other modes
                // this handler leaves the flag alone.
                if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                    btnConfigFlag4 = false;
            }
            else if (cmb_ConfigurationModeX4.SelectedIndex == 2)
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
            else if (cmb_ConfigurationModeX4.SelectedIndex == 3)
            {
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
        /// Only preset source index 1 uses the numeric preset value, so the up-down box is shown
        /// just for that index. Indexes 0, -1 and any other index hide and disable it.
        /// </summary>
        private void cmbBx_PresetValueX4_SelectedIndexChanged(object sender, System.EventArgs e)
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
            // Whichever flag is set, btnConfigFlag4 is false once this runs. ConfirmFlagFLBase4 is
            // only read, never changed.
            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Shows which bit or input resets the X4 counter. Index 0 means no reset, 1 an internal
        /// bit, and 2 a physical input. The physical input is X0 in modes 2 and 3, because X5 is
        /// already a counter input there, and X5 in mode 1.
        /// </summary>
        private void cmbBx_ResetSel4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This validation runs first, on every change, for the currently selected channel tab,
            // and it runs even if an early return follows.
            HW_IntrptBlockList_Validation(TBC_ChannelNo.SelectedIndex);
            lbl_HSC_Physical_Reset4New.Visible = false;
            // The internal reset uses a fixed bit label, and the text is the same whatever the
            // mode is. The physical-reset label is hidden.
            if (cmbBx_ResetSel4.SelectedIndex == 1)
            {
                lbl_Mxxx4.Visible = true;
                lbl_Mxxx4.Enabled = true;
                lbl_Mxxx4.Text = "Internal Reset Bit: M00247";
                if (cmb_ConfigurationModeX4.SelectedIndex == 1 || cmb_ConfigurationModeX4.SelectedIndex == 2 || cmb_ConfigurationModeX4.SelectedIndex == 3)
                    lbl_Mxxx4.Text = "Internal Reset Bit: M00247";
                else
                    lbl_Mxxx4.Text = "Internal Reset Bit: M00247";
                lbl_HSC_Physical_Reset4.Visible = false;
            }
            else if (cmbBx_ResetSel4.SelectedIndex == 2)
            {
                // The edge-selection label is shown before the checks. If a check then returns
                // early, the label stays visible.
                lbl_HSC_Physical_Reset4New.Visible = true;
                // Modes 2 and 3 reset through X0. For that reason, an interrupt entry equal to 1
                // blocks this choice, and the selection is put back to 0.
                if ((cmb_ConfigurationModeX4.SelectedIndex == 2) || (cmb_ConfigurationModeX4.SelectedIndex == 3))
                {
                    for (int blockCtr = 0; blockCtr < HW_IntrptBlockList.Count; blockCtr++)
                    {
                        for (int channelCtr = 0; channelCtr < HW_IntrptChanelInfo.Count; channelCtr++)
                        {
                            ArrayList innerList = new ArrayList();
                            innerList = (ArrayList)HW_IntrptChanelInfo[channelCtr];
                            for (int innerCtr = 0; innerCtr < innerList.Count; innerCtr++)
                            {
                                byte hardwareIntrptCh = Convert.ToByte(innerList[innerCtr]);
                                if ((hardwareIntrptCh == 1))
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 1 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        cmbBx_ResetSel4.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }

                    // The X0 text is set only after the interrupt scan passes, and before any
                    // question about the X0 tab is asked.
                    lbl_HSC_Physical_Reset4.Text = "HSC Physical Reset : X0";


                    // When X0 holds a confirmed configuration of its own, the user must give it up
                    // so X0 can serve as the reset input.
                    if (((cmb_ConfigurationModeX0.SelectedIndex > 0) && (IOWiz_HSCFLBase.ConfirmFlagFLBase0 && IsFormOpen)))
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                tabpage_X0.Enabled = false;
                                cmbBx_HSInputControl.SelectedIndex = 0;
                                cmb_ConfigurationModeX0.SelectedIndex = 0;
                                AddConfigureValueForTab0();
                            }
                            else
                            {
                                tabpage_X0.Enabled = true;
                                // Answering No restores the earlier reset choice when that was 0
                                // or 1, and otherwise restores 0. For example, a stored 2 becomes
                                // 0, which prevents a loop back into the physical-reset path.
                                if (iResetSelection4 > 1)
                                    cmbBx_ResetSel4.SelectedIndex = 0;
                                else
                                    cmbBx_ResetSel4.SelectedIndex = iResetSelection4;
                                return;
                            }
                        }
                        catch (Exception exception)
                        { }
                    }

                }
                else if (cmb_ConfigurationModeX4.SelectedIndex == 1)
                {
                    // Single phase leaves X5 free, so X5 is the reset input. An interrupt entry
                    // equal to 6 blocks this choice.
                    for (int blockCtr = 0; blockCtr < HW_IntrptBlockList.Count; blockCtr++)
                    {
                        for (int channelCtr = 0; channelCtr < HW_IntrptChanelInfo.Count; channelCtr++)
                        {
                            ArrayList innerList = new ArrayList();
                            innerList = (ArrayList)HW_IntrptChanelInfo[channelCtr];
                            for (int innerCtr = 0; innerCtr < innerList.Count; innerCtr++)
                            {
                                byte hardwareIntrptCh = Convert.ToByte(innerList[innerCtr]);
                                if ((hardwareIntrptCh == 6))
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 6 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        cmbBx_ResetSel4.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }


                    // This repeats the X0 question for X5. Answering Yes clears and disables the
                    // X5 tab, and answering No restores the stored reset choice.
                    if (((cmb_ConfigurationModeX5.SelectedIndex > 0) && (IOWiz_HSCFLBase.ConfirmFlagFLBase5 && IsFormOpen)))
                    {
                        try
                        {
                            DialogResult result = MessageBox.Show("Channel 6 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                tabpage_X5.Enabled = false;
                                cmbBx_HSInputControl5.SelectedIndex = 0;
                                cmb_ConfigurationModeX5.SelectedIndex = 0;
                                AddConfigureValueForTab5();
                            }
                            else
                            {
                                tabpage_X5.Enabled = true;
                                if (iResetSelection4 > 1)
                                    cmbBx_ResetSel4.SelectedIndex = 0;
                                else
                                    cmbBx_ResetSel4.SelectedIndex = iResetSelection4;
                                return;
                            }
                        }
                        catch (Exception exception)
                        { }

                    }
                    lbl_HSC_Physical_Reset4.Text = "HSC Physical Reset : X5";
                }

                // In mode 0, neither input check runs. The physical-reset label is shown with
                // whatever text it already had.
                lbl_HSC_Physical_Reset4New.Text = "PhyResetEdgeSel : M00132";

                lbl_Mxxx4.Visible = false;
                lbl_Mxxx4.Enabled = false;
                lbl_HSC_Physical_Reset4.Visible = true;
                lbl_HSC_Physical_Reset4.Enabled = true;
            }
            else
            {
                // This branch covers index 0 and also -1. It hides both reset labels and puts the
                // placeholder text back. The edge label was already hidden at the top of the
                // method.
                lbl_Mxxx4.Visible = false;
                lbl_Mxxx4.Enabled = false;
                lbl_Mxxx4.Text = "Mxxxxx";
                lbl_HSC_Physical_Reset4.Visible = false;
            }

            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// The rate span input and its register labels are usable only while rate measurement is
        /// checked. The span value itself is kept when the box is unchecked.
        /// </summary>
        private void chkBx_Rate4_CheckedChanged(object sender, System.EventArgs e)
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
        /// Switches the preset-action controls on or off together. After that it always selects
        /// force-output as the action, so each change to this box discards an earlier execute-logic
        /// choice.
        /// </summary>
        private void chkBx_actionOnPreset4_CheckedChanged(object sender, System.EventArgs e)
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
            // After this runs, force-output is always the checked action. The force handler then
            // enables grpBx_forceOP_control4 again, even in the unchecked case above, but
            // grpBx_select4 stays disabled in that case.
            rdbtn_forceOpCH4.Checked = true;
            // These are called directly so the groups update even if Checked was already true and
            // no event fired.
            rdbtn_forceOpCH4_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH4_CheckedChanged(null, null);
            if (btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
                btnConfigFlag4 = false;
        }

        /// <summary>
        /// Enables the group for the checked action and disables the other. Choosing force-output
        /// also defaults the preset action to turning the output on. When neither radio is checked,
        /// the groups stay as they are.
        /// </summary>
        private void rdbtn_forceOpCH4_CheckedChanged(object sender, System.EventArgs e)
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
        /// This mirrors the force-output handler without touching lbl_ForceControl4 or the turn-on
        /// radio. If neither radio is checked, nothing changes.
        /// </summary>
        private void rdbtn_ExecuteLogicCH4_CheckedChanged(object sender, System.EventArgs e)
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
        /// SetToolTip is called each time the logic block changes, including when the X4 reset
        /// branch sets the block to 0.
        /// </summary>
        private void cmb_ExecuteLogicBlock4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetToolTip();
        }

        #endregion

        #region X5 Events


        /// <summary>
        /// Shows the enable-bit label only for input control index 2. Index 1 hides it.
        /// </summary>
        private void cmbBx_HSInputControl5_SelectedIndexChanged(object sender, System.EventArgs e)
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
                // This covers index 0 and also -1. Setting -1 to 0 fires this handler once more,
                // and on that pass the assignment makes no change, so it does not recurse again.
                cmbBx_HSInputControl5.SelectedIndex = 0;
                lbl_HS_IP_control5.Enabled = false;
                lbl_HS_IP_control5.Visible = false;
            }
            // btnConfigFlag5 is false after this line in every case, and ConfirmFlagFLBase5 is
            // only read.
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }

        #endregion

    }
}
