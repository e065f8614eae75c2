/*
 * Handles edits on the X0 channel tab of a high-speed counter (HSC) setup form: the counting mode,
 * the sub-mode, edge, preset source, reset source, rate and preset-action options. Choosing a mode
 * first checks the hardware-interrupt channel lists and the X1 and X4 tabs for clashes. It then
 * either clears the clashing tab through AddConfigureValueForTab1/AddConfigureValueForTab4 or puts
 * X0 back to index 0 and stops. Once the mode is accepted, it rebuilds the sub-mode list and
 * enables or disables the dependent controls. The mode handler calls the rate and preset handlers
 * directly, and the preset handler calls both radio-button handlers, so dependent controls follow
 * even when a value did not change. Most handlers end by clearing btnConfigFlag0 when it or
 * IOWiz_HSCFLBase.ConfirmFlagFLBase0 is set; IsFormOpen gates every dialog.
 */
using System;
using System.Collections;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the X0 mode changes. Order of work: fixed register labels, the
        /// hardware-interrupt check, the X1/X4 conflict prompts, then per-mode control setup, the
        /// flag reset, forcing reset selection to 0, refreshing the rate and preset sections, and
        /// finally HW_IntrptBlockList_Validation(0). Any early return skips everything after it,
        /// including the final validation call.
        /// </summary>
        void ConfigurationModeX0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Setting configuration name for high speed counter
            lbl_HS_CounterReg.Text = "High Speed Counter Register : MW0011";
            lbl_HS_IP_control.Text = "HSC Enable Bit : M00240";
            lbl_rateReg.Text = "Rate Reg : MW1734";
            lbl_pulsesPerScanReg.Text = "Pulses Per Scan Reg : MW1738 ";
            lbl_CountingDir.Text = "Direction Control Bit : M00096";
            lbl_HS_IP_control.Text = "HSC Enable Bit : M00240";

            // Only the label text of the low-frequency radio button depends on the mode:
            // "Quadrature" shows the 10KHz limit, and every other mode text shows 25KHz.
            if (cmb_ConfigurationModeX0.Text == "Quadrature")
                rbtn_LowFreqMode.Text = "Low Freq Mode(Up to 10KHz)";
            else
                rbtn_LowFreqMode.Text = "Low Freq Mode(Up to 25KHz)";

            // Two-input and quadrature modes need the neighbouring channel that the messages call
            // channel 2. The check runs only for these two modes and is skipped entirely when
            // HW_IntrptBlockList is empty, because the outer loop then never runs.
            if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature")
            {
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    // Each element of HW_IntrptChanelInfo is cast to ArrayList, so an element of
                    // any other type throws InvalidCastException here.
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList ChanelNumber = new ArrayList();
                        ChanelNumber = (ArrayList)HW_IntrptChanelInfo[j];
                        for (int k = 0; k < ChanelNumber.Count; k++)
                        {
                            // Convert.ToByte throws for values above 255 or for strings that are
                            // not numbers, so each stored channel entry must fit in a byte.
                            byte _chanelNumber = System.Convert.ToByte(ChanelNumber[k]);
                            if (_chanelNumber == 2)
                            {
                                // When IsFormOpen is false the clash is not reported and the mode
                                // is not reset, but the method still returns. Later setup,
                                // including the register validation, is then skipped silently.
                                if (IsFormOpen == true)
                                {
                                    MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    // Putting the mode back to index 0 changes SelectedIndex. If
                                    // this method handles that event, it runs again with index 0
                                    // before the return below.
                                    cmb_ConfigurationModeX0.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            // In each mode branch the X1 prompt comes before the X4 prompt. A "No" on either
            // prompt reverts X0 and returns, so the control setup that follows runs only after
            // every applicable prompt is answered "Yes" or does not apply.
            if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input")
            {
                // X1 counts as a clash here only when it is set to "Single Phase Input" and
                // ConfirmFlagFLBase1 is set; any other X1 mode passes without a prompt.
                if (cmb_ConfigurationModeX1.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase1 == true && IsFormOpen == true)
                {
                    DialogResult dialgResult; try
                    {
                        dialgResult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                        if (dialgResult == DialogResult.Yes)
                        {
                            // "Yes" clears channel 2. ComboBoxIndexXo, the X1 input-control box
                            // and the X1 mode box are reset to 0 before AddConfigureValueForTab1
                            // runs. The X1 tab is disabled only when btnConfigFlag0 is still set
                            // at this point.
                            ComboBoxIndexXo = 0;
                            cmbBx_HSInputControl1.SelectedIndex = 0;
                            cmb_ConfigurationModeX1.SelectedIndex = 0;
                            if (btnConfigFlag0 == true)
                                tabPage_X1.Enabled = false;
                            AddConfigureValueForTab1();
                        }
                        else
                        {
                            // "No" keeps channel 2. The X1 tab stays enabled, Secondform is set,
                            // and X0 drops back to index 0 before returning.
                            tabPage_X1.Enabled = true;
                            Secondform = true;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // X4 clashes only when all of these hold: X4 is in a two-input or quadrature mode,
                // its reset selection is index 2, ConfirmFlagFLBase4 is set and the form is open.
                if ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && (cmbBx_ResetSel4.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase4 == true && IsFormOpen == true)
                {
                    try
                    {
                        DialogResult dialgResult = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                        if (dialgResult == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            AddConfigureValueForTab4();
                        }
                        else
                        {
                            // Declining the X4 reset reverts X0 and also disables the X0 tab,
                            // unlike the X1 refusal, which leaves X0's tab as it is.
                            Secondform = true;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            tabpage_X0.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // Two-input setup. The sub-mode box is rebuilt with a placeholder at index 0 and
                // two modes, and it defaults to index 1. The counting-direction box is forced to
                // index 0 and disabled, while edge selection stays available.
                lbl_Mode.Enabled = true;
                lbl_countingDirection.Enabled = false;
                cmbBx_Modes.Enabled = true;
                cmbBx_Modes.Items.Clear();
                cmbBx_Modes.Items.Add("- - Select - -");
                cmbBx_Modes.Items.Add("U/D Dir Mode");
                cmbBx_Modes.Items.Add("U/D Mode");
                // Setting the index after Items.Clear can also fire
                // cmbBx_Modes_SelectedIndexChanged, which writes the same input labels that the
                // block below writes.
                cmbBx_Modes.SelectedIndex = 1;
                lbl_ModeInput.Text = "";

                lbl_edgeSelection.Enabled = true;
                lbl_direction.Text = "";

                lbl_ModeInput.Enabled = true;
                lbl_direction.Enabled = true;

                // Index is always 1 here because of the assignment above. The first branch
                // therefore runs and shows "Pulse Input:X0" and "Direction Input:X1".
                if (cmbBx_Modes.SelectedIndex == 1)
                {
                    lbl_ModeInput.Text = "Pulse Input:X0";
                    lbl_direction.Text = "Direction Input:X1";
                }
                else if (cmbBx_Modes.SelectedIndex == 2)
                {
                    lbl_ModeInput.Text = "Pulse Input:X0-UpCount";
                    lbl_direction.Text = "Pulse Input:X1-DownCount";
                }
                cmbBx_CountingDirectionX0.SelectedIndex = 0;
                cmbBx_CountingDirectionX0.Enabled = false;
                cmbBx_EdgeSelectionX0.Enabled = true;
                chkBx_Rate.Enabled = true;
                chkBx_actionOnPreset.Enabled = true;
                cmbBx_ResetSel.Enabled = true;
                lbl_CountingDir.Enabled = false;
            }
            else if (cmb_ConfigurationModeX0.Text == "Quadrature")
            {
                // Same X1 clash rule as the two-input branch, but without the try block around the
                // prompt.
                if (cmb_ConfigurationModeX1.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase1 == true && IsFormOpen == true)
                {
                    DialogResult dialgResult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                    if (dialgResult == DialogResult.Yes)
                    {
                        ComboBoxIndexXo = 0;
                        cmbBx_HSInputControl1.SelectedIndex = 0;
                        cmb_ConfigurationModeX1.SelectedIndex = 0;
                        if (btnConfigFlag0 == true)
                            tabPage_X1.Enabled = false;
                        AddConfigureValueForTab1();
                    }
                    else
                    {
                        tabPage_X1.Enabled = true;
                        Secondform = true;
                        cmb_ConfigurationModeX0.SelectedIndex = 0;
                        return;
                    }
                }
                if ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && (cmbBx_ResetSel4.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase4 == true && IsFormOpen == true)
                {
                    try
                    {
                        DialogResult dialgResult = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                        if (dialgResult == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            AddConfigureValueForTab4();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            tabpage_X0.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }

                // Quadrature setup. The sub-mode box offers the 1, 2 and 4 time frequency modes
                // and defaults to index 1. Edge selection and counting direction are both reset to
                // index 0 and disabled.
                lbl_Mode.Enabled = true;


                lbl_edgeSelection.Enabled = false;
                lbl_countingDirection.Enabled = false;
                cmbBx_Modes.Enabled = true;
                cmbBx_Modes.Items.Clear();
                cmbBx_Modes.Items.Add("- - Select - -");
                cmbBx_Modes.Items.Add("1 Time Frequency Mode");
                cmbBx_Modes.Items.Add("2 Time Frequency Mode");
                cmbBx_Modes.Items.Add("4 Time Frequency Mode");
                cmbBx_Modes.SelectedIndex = 1;

                lbl_ModeInput.Text = "";
                lbl_direction.Text = "";

                // All three quadrature sub-modes give the same A-phase X0 and B-phase X1 labels,
                // so the index only decides whether the labels are filled.
                if (cmbBx_Modes.SelectedIndex == 1)
                {
                    lbl_ModeInput.Text = "A Phase Pulse Input:X0";
                    lbl_direction.Text = "B Phase Pulse Input:X1";
                }
                else if (cmbBx_Modes.SelectedIndex == 2)
                {
                    lbl_ModeInput.Text = "A Phase Pulse Input:X0";
                    lbl_direction.Text = "B Phase Pulse Input:X1";
                }
                else if (cmbBx_Modes.SelectedIndex == 3)
                {
                    lbl_ModeInput.Text = "A Phase Pulse Input:X0";
                    lbl_direction.Text = "B Phase Pulse Input:X1";
                }
                cmbBx_CountingDirectionX0.SelectedIndex = 0;
                cmbBx_CountingDirectionX0.Enabled = false;
                cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                cmbBx_EdgeSelectionX0.Enabled = false;
                chkBx_Rate.Enabled = true;
                chkBx_actionOnPreset.Enabled = true;
                cmbBx_ResetSel.Enabled = true;
                lbl_CountingDir.Enabled = false;


            }
            else if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
            {
                // Single-phase setup checks X4 first. It then checks X1, using X1's reset
                // selection (index 2) rather than X1's mode text, because a single-phase X0
                // clashes only with X1's use of the shared input.
                if ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && (cmbBx_ResetSel4.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase4 == true && IsFormOpen == true)
                {
                    try
                    {
                        DialogResult dialgResult = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                        if (dialgResult == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            AddConfigureValueForTab4();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            tabpage_X0.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // Declining the X1 reset here reverts X0 and disables the X0 tab, the same as the
                // X4 refusal above.
                if (cmbBx_ResetSel1.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase1 && IsFormOpen == true)
                {
                    try
                    {
                        DialogResult dialgResult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                        if (dialgResult == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl1.SelectedIndex = 0;
                            cmb_ConfigurationModeX1.SelectedIndex = 0;
                            AddConfigureValueForTab1();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            tabpage_X0.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // Single-phase mode has no sub-mode. The mode box is set to its placeholder and
                // disabled, the input labels are blanked, and edge selection, counting direction
                // and the preset source are enabled.
                lbl_ModeInput.Text = "";
                lbl_direction.Text = "";
                lbl_edgeSelection.Enabled = true;
                cmbBx_EdgeSelectionX0.Enabled = true;
                lbl_Mode.Enabled = false;
                lbl_countingDirection.Enabled = true;
                cmbBx_Modes.SelectedIndex = 0;
                cmbBx_Modes.Enabled = false;
                cmbBx_CountingDirectionX0.Enabled = true;
                chkBx_Rate.Enabled = true;
                chkBx_actionOnPreset.Enabled = true;
                cmbBx_ResetSel.Enabled = true;

                lbl_CountingDir.Enabled = true;
                cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                // Preset source and reset selection go back to index 0, which can fire their
                // handlers and hide the preset value box and the reset labels.
                cmbBx_PresetValueX0.SelectedIndex = 0;
                cmbBx_PresetValueX0.Enabled = true;
                cmbBx_ResetSel.SelectedIndex = 0;


            }
            else
            {
                // Any mode not among the three named ones disables every X0 option. It also clears
                // their values: input control, both check boxes, logic block, reset, edge, preset
                // and counting direction all go back to index 0 or unchecked.
                lbl_ModeInput.Text = "";
                lbl_direction.Text = "";
                lbl_edgeSelection.Enabled = false;
                lbl_Mode.Enabled = false;
                lbl_countingDirection.Enabled = false;
                cmbBx_Modes.SelectedIndex = 0;
                cmbBx_Modes.Enabled = false;
                cmbBx_CountingDirectionX0.Enabled = false;
                cmbBx_EdgeSelectionX0.Enabled = false;
                chkBx_Rate.Enabled = false;
                chkBx_actionOnPreset.Enabled = false;



                cmbBx_HSInputControl.SelectedIndex = 0;
                chkBx_actionOnPreset.Checked = false;
                chkBx_Rate.Checked = false;
                cmb_ExecuteLogicBlock.SelectedIndex = 0;
                cmbBx_ResetSel.SelectedIndex = 0;
                cmbBx_ResetSel.Enabled = false;
                cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                cmbBx_PresetValueX0.SelectedIndex = 0;
                lbl_CountingDir.Enabled = false;
                cmbBx_CountingDirectionX0.SelectedIndex = 0;
            }
            // If the tab was already configured or confirmed, the rate and preset-action boxes are
            // unchecked and btnConfigFlag0 is cleared, so a mode change drops those options.
            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
            {
                chkBx_Rate.Checked = false;
                chkBx_actionOnPreset.Checked = false;
                btnConfigFlag0 = false;
            }
            // Reset selection always goes back to index 0 after a mode change, because the
            // physical reset input depends on the mode.
            cmbBx_ResetSel.SelectedIndex = 0;
            // Both handlers are called directly because CheckedChanged fires only when the value
            // actually changes. This way the dependent controls match the check boxes even when
            // they were already unchecked.
            chkBx_actionOnPreset_CheckedChanged(null, null);
            chkBx_Rate_CheckedChanged(null, null);
            // The X0 mode index is stored in selectedindexX1 as the handler's last step before
            // validation.
            selectedindexX1 = cmb_ConfigurationModeX0.SelectedIndex;
            // The interrupt-block validation for channel 0 runs only while the form is open and
            // IsHW_inrruptDefineForCH1 is false.
            if (IsFormOpen == true && IsHW_inrruptDefineForCH1 == false)
            {
                HW_IntrptBlockList_Validation(0);
            }
        }

        /// <summary>
        /// Sets the two input-description labels from the X0 mode text and the sub-mode index. Any
        /// index without a case, such as the placeholder 0 or -1, blanks both labels.
        /// </summary>
        void cmbBx_Modes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This branch handles sub-modes for "Single Phase Input", although the mode handler
            // disables the sub-mode box in that mode.
            if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
            {
                if (cmbBx_Modes.SelectedIndex == 1)
                {
                    lbl_ModeInput.Text = "Pulse Input:X0";
                    lbl_direction.Text = "Direction Input:X1";
                }
                else if (cmbBx_Modes.SelectedIndex == 2)
                {
                    lbl_ModeInput.Text = "Pulse Input:X0-UpCount";
                    lbl_direction.Text = "Pulse Input:X1-DownCount";
                }
                else
                {
                    lbl_ModeInput.Text = "";
                    lbl_direction.Text = "";
                }

            }
            else if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input")
            {
                // Example: "Single Phase Two Input" with index 2 ("U/D Mode") shows X0 as the
                // up-count pulse and X1 as the down-count pulse.
                if (cmbBx_Modes.SelectedIndex == 2)
                {
                    lbl_ModeInput.Text = "Pulse Input:X0-UpCount";
                    lbl_direction.Text = "Pulse Input:X1-DownCount";
                }
                else if (cmbBx_Modes.SelectedIndex == 1)
                {
                    lbl_ModeInput.Text = "Pulse Input:X0";
                    lbl_direction.Text = "Direction Input:X1";
                }
                else
                {
                    lbl_ModeInput.Text = "";
                    lbl_direction.Text = "";
                }
            }
            else if (cmb_ConfigurationModeX0.Text == "Quadrature")
            {
                // Indexes 1, 2 and 3 (the 1, 2 and 4 time modes) all give the same phase labels;
                // only index 0 or others blank them.
                if (cmbBx_Modes.SelectedIndex == 2)
                {
                    lbl_ModeInput.Text = "A Phase Pulse Input:X0";
                    lbl_direction.Text = "B Phase Pulse Input:X1";
                }
                else if (cmbBx_Modes.SelectedIndex == 1)
                {
                    lbl_ModeInput.Text = "A Phase Pulse Input:X0";
                    lbl_direction.Text = "B Phase Pulse Input:X1";
                }
                else if (cmbBx_Modes.SelectedIndex == 3)
                {
                    lbl_ModeInput.Text = "A Phase Pulse Input:X0";
                    lbl_direction.Text = "B Phase Pulse Input:X1";
                }
                else
                {
                    lbl_ModeInput.Text = "";
                    lbl_direction.Text = "";
                }

            }
            else if (cmb_ConfigurationModeX0.SelectedIndex == 0)
            {
                lbl_ModeInput.Text = "";
                lbl_direction.Text = "";
            }
            // This trailing test, repeated in most handlers below, clears btnConfigFlag0 whenever
            // it or ConfirmFlagFLBase0 is set. Any edit on the tab therefore leaves btnConfigFlag0
            // false.
            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;
        }

        /// <summary>
        /// The edge choice changes no other control; its only effect is clearing btnConfigFlag0.
        /// </summary>
        void cmbBx_EdgeSelectionX0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;

        }

        /// <summary>
        /// Sets the range hint from the preset source text and shows the numeric preset box from
        /// the index.
        /// </summary>
        void cmbBx_PresetValueX0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // "D" shows a 0–4095 hint, "MW" shows 0–3100, and any other text blanks the hint.
            if (cmbBx_PresetValueX0.Text == "D")
            {
                PresetvalueX0.Text = "( 0 to 4095 )";
            }
            else if (cmbBx_PresetValueX0.Text == "MW")
            {
                PresetvalueX0.Text = "( 0 to 3100 )";
            }
            else
                PresetvalueX0.Text = "";
            // Only index 1 shows and enables NUD_KPresetValue; index 0, -1 and anything above 1
            // hide it. This is based on position, not on the "D"/"MW" text above.
            if (cmbBx_PresetValueX0.SelectedIndex == 0)
            {
                NUD_KPresetValue.Enabled = false;
                NUD_KPresetValue.Visible = false;
            }
            else if (cmbBx_PresetValueX0.SelectedIndex == 1)
            {
                NUD_KPresetValue.Enabled = true;
                NUD_KPresetValue.Visible = true;

            }
            else
            {
                NUD_KPresetValue.Enabled = false;
                NUD_KPresetValue.Visible = false;
            }

            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;

        }

        /// <summary>
        /// Index 1 selects an internal reset bit label. Index 2 selects a physical reset input,
        /// chosen from the X0 mode after the hardware-interrupt and neighbour-channel checks. Any
        /// other index hides the reset labels.
        /// </summary>
        void cmbBx_ResetSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The edge-selection label is hidden first, so only the physical-reset path (index 2)
            // shows it again.
            lbl_HSC_Physical_ResetNew.Visible = false;
            if (cmbBx_ResetSel.SelectedIndex == 1)
            {
                lbl_Mxxx.Visible = true;
                lbl_Mxxx.Enabled = true;
                if (cmb_ConfigurationModeX0.SelectedIndex > 0)
                    lbl_Mxxx.Text = "Internal Reset Bit: M00241";
                else
                    lbl_Mxxx.Text = "Internal Reset Bit: M00241";
                lbl_HSC_Physical_Reset.Visible = false;
            }
            else if (cmbBx_ResetSel.SelectedIndex == 2)
            {
                // Physical reset: two-input and quadrature modes use X4, which the messages call
                // channel 5. Single-phase mode uses X1 (channel 2). Each channel is checked
                // against the hardware-interrupt lists and then against the neighbouring tab.
                lbl_HSC_Physical_ResetNew.Visible = true;
                if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature")
                {
                    // Same scan as in the mode handler, here looking for channel 5. A match
                    // reverts the reset selection to 0 while the form is open, and returns in
                    // either case.
                    for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList ChanelNumber = new ArrayList();
                            ChanelNumber = (ArrayList)HW_IntrptChanelInfo[j];
                            for (int k = 0; k < ChanelNumber.Count; k++)
                            {
                                byte _chanelNumber = System.Convert.ToByte(ChanelNumber[k]);
                                if (_chanelNumber == 5)
                                {
                                    if (IsFormOpen == true)
                                    {
                                        MessageBox.Show("Channel 5 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        cmbBx_ResetSel.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    lbl_HSC_Physical_Reset.Text = "HSC Physical Reset : X4";
                    // Any non-zero X4 mode with ConfirmFlagFLBase4 set counts as a clash. "Yes"
                    // disables and clears the X4 tab; "No" keeps X4 and reverts the reset
                    // selection.
                    if (cmb_ConfigurationModeX4.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen == true)
                    {
                        try
                        {
                            DialogResult dialgResult = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                            if (dialgResult == DialogResult.Yes)
                            {
                                tabpage_X4.Enabled = false;
                                cmbBx_HSInputControl4.SelectedIndex = 0;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                AddConfigureValueForTab4();

                            }
                            else
                            {
                                tabpage_X4.Enabled = true;
                                cmbBx_ResetSel.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }



                }
                else if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
                {
                    // Single phase: the reset input is the channel-2 input, so channel 2 is
                    // checked against the hardware-interrupt lists.
                    for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList ChanelNumber = new ArrayList();
                            ChanelNumber = (ArrayList)HW_IntrptChanelInfo[j];

                            for (int k = 0; k < ChanelNumber.Count; k++)
                            {
                                byte _chanelNumber = System.Convert.ToByte(ChanelNumber[k]);

                                if (_chanelNumber == 2)
                                {
                                    if (IsFormOpen == true)
                                    {
                                        MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        cmbBx_ResetSel.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    // Any configured X1 mode with ConfirmFlagFLBase1 set triggers the prompt.
                    // "Yes" clears and disables the X1 tab through AddConfigureValueForTab1; "No"
                    // re-enables it and reverts the reset selection.
                    if (cmb_ConfigurationModeX1.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase1 && IsFormOpen == true)
                    {
                        try
                        {
                            DialogResult dialgResult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                            if (dialgResult == DialogResult.Yes)
                            {
                                cmbBx_HSInputControl1.SelectedIndex = 0;
                                cmb_ConfigurationModeX1.SelectedIndex = 0;
                                tabPage_X1.Enabled = false;
                                AddConfigureValueForTab1();

                            }
                            else
                            {
                                tabPage_X1.Enabled = true;
                                cmbBx_ResetSel.SelectedIndex = 0;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                    }

                    lbl_HSC_Physical_Reset.Text = "HSC Physical Reset : X1";


                }
                // Reached only when no check returned early. The common physical-reset labels are
                // shown and the internal-bit label is hidden. A mode that is neither two-input,
                // quadrature nor single phase reaches here without setting
                // lbl_HSC_Physical_Reset.Text.
                lbl_HSC_Physical_ResetNew.Text = "PhyResetEdgeSel : M00128";
                lbl_Mxxx.Visible = false;
                lbl_Mxxx.Enabled = false;
                lbl_HSC_Physical_Reset.Visible = true;
                lbl_HSC_Physical_Reset.Enabled = true;
            }
            else
            {
                // No reset (index 0 or -1): the internal-bit label goes back to its placeholder
                // text and both reset labels are hidden.
                lbl_Mxxx.Visible = false;
                lbl_Mxxx.Enabled = false;
                lbl_Mxxx.Text = "Mxxxxx";
                lbl_HSC_Physical_Reset.Visible = false;
            }
            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;
        }

        /// <summary>
        /// The rate span input, its unit label and both register labels are enabled together, only
        /// while the rate box is checked.
        /// </summary>
        void chkBx_Rate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkBx_Rate.Checked == true)
            {
                lbl_RateSpan.Enabled = true;
                lbl_rateReg.Enabled = true;
                lbl_pulsesPerScanReg.Enabled = true;
                NUD_RateSpanReg.Enabled = true;
                lbl_ms.Enabled = true;
            }
            else
            {

                lbl_RateSpan.Enabled = false;
                lbl_rateReg.Enabled = false;
                lbl_pulsesPerScanReg.Enabled = false;
                NUD_RateSpanReg.Enabled = false;
                lbl_ms.Enabled = false;
            }

            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;
        }

        /// <summary>
        /// Enables or disables the preset source and action controls with the check box. In both
        /// cases the execute-ladder group starts disabled and is then set by the radio handlers
        /// below.
        /// </summary>
        void chkBx_actionOnPreset_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkBx_actionOnPreset.Checked == true)
            {
                rdbtn_ExecuteLogicCH0.Enabled = true;
                rdbtn_forceOpCH0.Enabled = true;
                grpBx_select.Enabled = true;
                grpBx_executeLadder.Enabled = false;
                grpBx_forceOP_control.Enabled = true;
                lbl_presetValue.Enabled = true;
                cmbBx_PresetValueX0.Enabled = true;

                NUD_KPresetValue.Enabled = true;
            }
            else
            {
                lbl_presetValue.Enabled = false;
                cmbBx_PresetValueX0.Enabled = false;
                rdbtn_ExecuteLogicCH0.Enabled = false;
                rdbtn_forceOpCH0.Enabled = false;
                grpBx_select.Enabled = false;
                grpBx_forceOP_control.Enabled = false;
                grpBx_executeLadder.Enabled = false;
                NUD_KPresetValue.Enabled = false;
            }
            // The force-output option is checked every time. Both radio handlers are then called
            // directly because setting Checked to a value it already has raises no event, and the
            // group boxes must still follow the current choice.
            rdbtn_forceOpCH0.Checked = true;
            rdbtn_forceOpCH0_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH0_CheckedChanged(null, null);

            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;
        }

        /// <summary>
        /// The radio handlers enable the group that matches the checked option. When neither option
        /// is checked, the group states are left unchanged.
        /// </summary>
        void rdbtn_forceOpCH0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdbtn_forceOpCH0.Checked == true)
            {
                grpBx_forceOP_control.Enabled = true;
                grpBx_executeLadder.Enabled = false;
                lbl_ForceControl0.Enabled = true;
                // Choosing force-output also checks the "turn on at preset" option as the default
                // action.
                rbtn_turnOn_preset.Checked = true;

            }
            else
            {
                if (rdbtn_ExecuteLogicCH0.Checked == true)
                {
                    grpBx_forceOP_control.Enabled = false;
                    grpBx_executeLadder.Enabled = true;
                    lbl_ForceControl0.Enabled = false;
                }
            }
            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;
        }



        /// <summary>
        /// Mirror of the force-output handler without the label and default-action changes.
        /// </summary>
        void rdbtn_ExecuteLogicCH0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH0.Checked == true)
            {
                grpBx_forceOP_control.Enabled = false;
                grpBx_executeLadder.Enabled = true;
            }
            else
            {
                if (rdbtn_forceOpCH0.Checked == true)
                {
                    grpBx_forceOP_control.Enabled = true;
                    grpBx_executeLadder.Enabled = false;
                }
            }
            if (btnConfigFlag0 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true)
                btnConfigFlag0 = false;
        }

        /// <summary>
        /// Calls SetToolTip on every change of the logic block selection.
        /// </summary>
        void cmb_ExecuteLogicBlock_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetToolTip();
        }

        void rbtn_HighFreqMode_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 2 shows the X1 input-control label and index 1 hides it. Any other index (0 or -1)
        /// is forced to 0 with the label hidden; moving from -1 to 0 can raise this event again,
        /// which then takes the same branch and ends.
        /// </summary>
        void cmbBx_HSInputControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbBx_HSInputControl1.SelectedIndex == 2)
            {
                lbl_HS_IP_control1.Enabled = true;
                lbl_HS_IP_control1.Visible = true;
            }
            else if (cmbBx_HSInputControl1.SelectedIndex == 1)
            {
                lbl_HS_IP_control1.Enabled = false;
                lbl_HS_IP_control1.Visible = false;
            }
            else
            {
                cmbBx_HSInputControl1.SelectedIndex = 0;
                lbl_HS_IP_control1.Enabled = false;
                lbl_HS_IP_control1.Visible = false;
            }
            // This handler belongs to channel X1, so it clears btnConfigFlag1 based on
            // ConfirmFlagFLBase1 rather than the X0 flags.
            if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == true)
                btnConfigFlag1 = false;
        }
    }
}
