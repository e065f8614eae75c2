/*
 * Event handlers for the X0 channel tab of a high-speed counter configuration form. When the X0
 * configuration mode changes, the handler first scans the hardware-interrupt channel lists for
 * inputs this mode would take over. It then offers to reset a confirmed X1 or X4 channel that
 * would clash, and enables, disables or presets the dependent controls for the chosen mode. The
 * mode, preset, reset-selection, checkbox and radio handlers mostly update label texts and enabled
 * states, and several of them call each other directly so that dependent controls stay consistent.
 * Nearly every handler clears btnConfigFlag0 when it or IOWiz_HSCFLBase.ConfirmFlagFLBase0 is set.
 * Dialogs and reverts happen only while IsFormOpen is true.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        /// <summary>
        /// Handles a change of the X0 mode and works in four stages: interrupt check, conflict
        /// prompts, per-mode control setup, then a common reset of the dependent controls. Each
        /// early return skips the later stages, including the final HW_IntrptBlockList_Validation
        /// call.
        /// </summary>
        void ConfigurationModeX0_SelectedIndexChanged(object sender, EventArgs e)
        {

            // These register and bit captions are rewritten on every mode change, whichever mode
            // is chosen.
            lbl_HS_CounterReg.Text = "High Speed Counter Register : MW0011";
            lbl_HS_IP_control.Text = "HSC Enable Bit : M00240";
            lbl_rateReg.Text = "Rate Reg : MW1734";
            lbl_pulsesPerScanReg.Text = "Pulses Per Scan Reg : MW1738 ";
            lbl_CountingDir.Text = "Direction Control Bit : M00096";
            lbl_HS_IP_control.Text = "HSC Enable Bit : M00240";

            // Only "Quadrature" gets the 10KHz caption. Every other text, including the unselected
            // entry, gets the 25KHz caption.
            if (cmb_ConfigurationModeX0.Text == "Quadrature")
                rbtn_LowFreqMode.Text = "Low Freq Mode(Up to 10KHz)";

            else

                rbtn_LowFreqMode.Text = "Low Freq Mode(Up to 25KHz)";

            // Both of these modes label X1 as a second input, so any interrupt-channel entry equal
            // to 2 blocks them. The whole scan sits inside the loop over HW_IntrptBlockList, so it
            // runs only when that list is non-empty.
            if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input") || (cmb_ConfigurationModeX0.Text == "Quadrature") )
            {
                    for (int All_HWIP = 0; All_HWIP < HW_IntrptBlockList.Count; All_HWIP++)
                    {
                        for (int Item_interrupt = 0; Item_interrupt < HW_IntrptChanelInfo.Count; Item_interrupt++)
                        {
                             // Each entry of HW_IntrptChanelInfo must be an ArrayList, because the
                             // cast throws InvalidCastException for any other type.
                             ArrayList obj = new ArrayList();
                                 obj = (ArrayList)HW_IntrptChanelInfo[Item_interrupt];
                        
                             for (int i = 0; i < obj.Count; i++)//Available items
                             {
                                // Convert.ToByte throws for values above 255 or for non-numeric
                                // strings, so entries are expected to be small integers.
                                if (Convert.ToByte(obj[i]) == 2)
                                {
                                    // While the form is not open, the mode is left as chosen and
                                    // no message appears; the method still returns early.
                                    if (IsFormOpen)
                                    {
                                         MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                         // Setting SelectedIndex raises SelectedIndexChanged when
                                         // the index actually changes, so this revert re-runs the
                                         // mode handling for index 0.
                                         cmb_ConfigurationModeX0.SelectedIndex = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            

            
            // Two-input mode: before the controls are set up, clashes with confirmed
            // configurations on X1 and X4 are resolved.
            if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input")
            {
                
                // The prompt appears only when X1 is in "Single Phase Input", its configuration is
                // confirmed, and the form is open.
                if ((cmb_ConfigurationModeX1.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase1) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialogresult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);


                        // "Yes" clears the X1 tab's input control and mode, then calls
                        // AddConfigureValueForTab1. The X1 tab is disabled only when
                        // btnConfigFlag0 is still set.
                        if (dialogresult == DialogResult.Yes)
                        {
                            ComboBoxIndexXo = 0;
                            cmbBx_HSInputControl1.SelectedIndex = 0;
                            cmb_ConfigurationModeX1.SelectedIndex = 0;

                            if (btnConfigFlag0)
                                tabPage_X1.Enabled = false;

                            AddConfigureValueForTab1();
                        }
                        else
                        {

                            // "No" keeps X1 as it is, sets Secondform, reverts X0 to index 0 and
                            // stops before any X0 controls are changed.
                            tabPage_X1.Enabled = true;
                            Secondform = true;
                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                            return;




                        }
                    }
                    catch (Exception Ex)
                    { }
                }
                // X4 counts as clashing only when it uses a two-input or quadrature mode, its
                // reset selection is index 2, and its configuration is confirmed.
                if ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && (cmbBx_ResetSel4.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase4))
                {
                    if (IsFormOpen)
                    {
                        try
                        {
                            DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);

                            if (dr == DialogResult.Yes)
                            {
                                cmbBx_HSInputControl4.SelectedIndex = 0;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                AddConfigureValueForTab4();
                            }
                            else
                            {
                                // Declining keeps X4 but reverts X0 and disables the X0 tab
                                // itself. On the X1 prompt, declining re-enables the X1 tab
                                // instead.
                                Secondform = true;
                                cmb_ConfigurationModeX0.SelectedIndex = 0;

                                tabpage_X0.Enabled = false;
                                return;

                            }
                        }
                        catch (Exception Ex)
                        { }


                    }
                }

                // The mode list is rebuilt for two-input counting. Clearing the items drops the
                // selection, so selecting index 1 afterwards always changes it.
                lbl_Mode.Enabled = true;
                lbl_countingDirection.Enabled = false;
                cmbBx_Modes.Enabled = true;
                cmbBx_Modes.Items.Clear();
                cmbBx_Modes.Items.Add("- - Select - -");
                cmbBx_Modes.Items.Add("U/D Dir Mode");
                cmbBx_Modes.Items.Add("U/D Mode");
                cmbBx_Modes.SelectedIndex = 1;
                lbl_ModeInput.Text = "";
                lbl_edgeSelection.Enabled = true;
                lbl_direction.Text = "";
                lbl_ModeInput.Enabled = true;
                lbl_direction.Enabled = true;
                // Index 1 has just been set, so this yields "Pulse Input:X0" and "Direction
                // Input:X1".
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

                // In two-input mode the counting direction is forced to its first entry and
                // locked. Edge selection stays enabled with its current value.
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
                // The X1 clash check is the same as in two-input mode, but without the try block
                // around the prompt.
                if ((cmb_ConfigurationModeX1.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase1) && IsFormOpen)
                {
                    DialogResult dialogresult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);

                    if (dialogresult == DialogResult.Yes)
                    {
                        ComboBoxIndexXo = 0;
                        cmbBx_HSInputControl1.SelectedIndex = 0;
                        cmb_ConfigurationModeX1.SelectedIndex = 0;
                        if (btnConfigFlag0)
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

                // The X4 clash check matches the two-input branch, with IsFormOpen folded into the
                // condition.
                if ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && (cmbBx_ResetSel4.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase4) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);

                        if (dr == DialogResult.Yes)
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
                    catch (Exception Ex)
                    { }
                }
                // Quadrature offers three frequency multipliers. Edge selection is disabled here,
                // unlike in two-input mode.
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
                // All three multiplier indices give the same A/B phase labels on X0 and X1.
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
                // In quadrature the edge selection is reset to its first entry and locked, as is
                // the counting direction.
                cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                cmbBx_EdgeSelectionX0.Enabled = false;
                chkBx_Rate.Enabled = true;
                chkBx_actionOnPreset.Enabled = true;
                cmbBx_ResetSel.Enabled = true;
                lbl_CountingDir.Enabled = false;

            }
            else if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
            {
                // Single-phase mode checks X4 first, then X1. Declining either prompt disables the
                // X0 tab and reverts X0 to index 0.
                if ((cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature") && (cmbBx_ResetSel4.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase4) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);


                        if (dr == DialogResult.Yes)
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
                    catch (Exception Ex)
                    { }

                }
                // Here X1 counts as clashing only when its reset selection is index 2 and its
                // configuration is confirmed; X1's mode is not examined.
                if ((cmbBx_ResetSel1.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase1) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dialogresult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);

                        if (dialogresult == DialogResult.Yes)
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
                    catch (Exception Ex)
                    { }
                }

                // Single-phase mode uses no sub-mode, so the modes combo is parked at index 0 and
                // disabled. Edge selection and counting direction become editable.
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
                // Edge, preset source and reset selection all restart at their first entries when
                // single-phase mode is chosen.
                cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                cmbBx_PresetValueX0.SelectedIndex = 0;
                cmbBx_PresetValueX0.Enabled = true;
                cmbBx_ResetSel.SelectedIndex = 0;
            }
            else
            {
                // Any other mode text, such as the unselected entry, disables every option and
                // resets checkboxes, combos and the execute-logic block to defaults.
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

            
            

            // A mode change discards a previously configured state: both option checkboxes are
            // cleared and btnConfigFlag0 is dropped.
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
            {
                chkBx_Rate.Checked = false;
                chkBx_actionOnPreset.Checked = false;
                btnConfigFlag0 = false;
            }

            // The reset selection always returns to index 0 after a mode change. If the index
            // changes, its own handler hides the reset labels.
            cmbBx_ResetSel.SelectedIndex = 0;
            // Both checkbox handlers are called directly with null arguments, because
            // CheckedChanged fires only on a real change. Without these calls, the dependent
            // enabled states could keep the values set by the branches above.
            chkBx_actionOnPreset_CheckedChanged(null, null);
            chkBx_Rate_CheckedChanged(null, null);
            // The X0 index is stored in selectedindexX1.
            selectedindexX1 = cmb_ConfigurationModeX0.SelectedIndex;

            if (IsFormOpen)
            {
                // The block-list validation for channel 0 runs only while the form is open and
                // IsHW_inrruptDefineForCH1 is false.
                if (!IsHW_inrruptDefineForCH1)
                {
                    HW_IntrptBlockList_Validation(0);
                }
            }
        }
        /// <summary>
        /// Sets the input labels from the X0 mode and the sub-mode index. Index 0 or -1 clears both
        /// labels in every mode branch.
        /// </summary>
        void cmbBx_Modes_SelectedIndexChanged(object sender, EventArgs e)
        {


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
                // In two-input mode, index 2 ("U/D Mode") labels X0 and X1 as separate up and down
                // pulse inputs. Index 1 ("U/D Dir Mode") labels X1 as the direction input.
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

                // All quadrature multipliers (indices 1 to 3) share the same A/B phase labels.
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
                // An unselected X0 mode leaves no input labels.
                lbl_ModeInput.Text = "";
                lbl_direction.Text = "";
            }
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;


        }
        /// <summary>
        /// Changing the edge only clears the configured flag; the value is read elsewhere.
        /// </summary>
        void cmbBx_EdgeSelectionX0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;
        }
        /// <summary>
        /// Shows the allowed range for the preset source and shows the constant preset field only
        /// for the second entry. The range hint depends on the item text, while the field's
        /// visibility depends on its position.
        /// </summary>
        void cmbBx_PresetValueX0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "D" and "MW" each have their own range caption; any other text, including the
            // unselected entry, leaves the caption blank.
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


            // Only index 1 shows NUD_KPresetValue; index 0, index 2 and higher, and -1 hide and
            // disable it.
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
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;

        }
        /// <summary>
        /// Index 1 selects an internal reset bit and index 2 a physical reset input, which must be
        /// free of interrupts and clashes. Any other index hides the reset labels.
        /// </summary>
        void cmbBx_ResetSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden on every call, so a revert to index 0 also hides the edge-select label that
            // index 2 shows.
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
                // Shown before the checks below, so it stays visible after an early return made
                // while the form is not open.
                lbl_HSC_Physical_ResetNew.Visible = true;

                // In two-input and quadrature modes X1 is already a counting input, so the
                // physical reset goes to X4. This path is blocked by any interrupt-channel entry
                // equal to 5.
                if ((cmb_ConfigurationModeX0.Text == "Single Phase Two Input") || (cmb_ConfigurationModeX0.Text == "Quadrature"))
                { 
                for (int All_HWIP = 0; All_HWIP < HW_IntrptBlockList.Count; All_HWIP++)
                    {
                        for (int Item_interrupt = 0; Item_interrupt < HW_IntrptChanelInfo.Count; Item_interrupt++)
                        {
                        ArrayList obj = new ArrayList();
                        obj = (ArrayList)HW_IntrptChanelInfo[Item_interrupt];
                    
                        for (int i = 0; i < obj.Count; i++)//Available items
                        {
                            byte value = Convert.ToByte(obj[i]);

                            if (value == 5)
                            {
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 5 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // The revert raises this handler again with index 0, which
                                    // hides the physical reset labels.
                                    cmbBx_ResetSel.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
                    lbl_HSC_Physical_Reset.Text = "HSC Physical Reset : X4";

                    // Any selected X4 mode with a confirmed configuration prompts a reset. "Yes"
                    // disables and clears the X4 tab; "No" keeps X4 and reverts the reset
                    // selection.
                    if (cmb_ConfigurationModeX4.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen)
                    {
                        try
                        {
                            DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);


                            if (dr == DialogResult.Yes)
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
                        catch (Exception Ex)
                        { }
                    }


                }
                else if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
                {
                    // In single-phase mode the physical reset goes to X1. This path is blocked by
                    // an interrupt entry equal to 2 or by a confirmed X1 configuration.
                    if ((cmb_ConfigurationModeX0.Text == "Single Phase Input"))
                    {

                        for (int All_HWIP = 0; All_HWIP < HW_IntrptBlockList.Count; All_HWIP++)
                        {
                            for (int Item_interrupt = 0; Item_interrupt < HW_IntrptChanelInfo.Count; Item_interrupt++)
                            {
                                 ArrayList obj = new ArrayList();
                                 obj = (ArrayList)HW_IntrptChanelInfo[Item_interrupt];
                  
                                    for (int i = 0; i < obj.Count; i++)//Available items
                                    {
                                        if (Convert.ToByte(obj[i]) == 2)
                                        {
                                            if (IsFormOpen)
                                            {
                                                MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                cmbBx_ResetSel.SelectedIndex = 0;
                                            }
                                            return;
                                        }
                                    }
                                
                            }
                        }

                    // Any selected X1 mode with a confirmed configuration triggers the prompt, not
                    // only "Single Phase Input".
                    if (cmb_ConfigurationModeX1.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase1 && IsFormOpen)
                        {
                            try
                            {
                                DialogResult dialogresult = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);

                                if (dialogresult == DialogResult.Yes)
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
                            catch (Exception Ex)
                            { }
                        }

                        // The X1 caption is set only after the interrupt and clash checks have
                        // passed.
                        lbl_HSC_Physical_Reset.Text = "HSC Physical Reset : X1";

                    }
                    
                }
                // This runs for every index-2 path that was not cut short. When X0 has no
                // recognised mode, the physical reset label is shown with whatever text it last
                // held.
                lbl_HSC_Physical_ResetNew.Text = "PhyResetEdgeSel : M00128";

                lbl_Mxxx.Visible = false;
                lbl_Mxxx.Enabled = false;
                lbl_HSC_Physical_Reset.Visible = true;
                lbl_HSC_Physical_Reset.Enabled = true;
            }
            else
            {
                // Any index other than 1 or 2, including -1, hides both reset labels and restores
                // the placeholder text.
                lbl_Mxxx.Visible = false;
                lbl_Mxxx.Enabled = false;
                lbl_Mxxx.Text = "Mxxxxx";
                lbl_HSC_Physical_Reset.Visible = false;

            }
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;
        }
        /// <summary>
        /// The rate span input and the rate and pulses-per-scan register captions are usable only
        /// while rate calculation is checked.
        /// </summary>
        void chkBx_Rate_CheckedChanged(object sender, EventArgs e)
        {

            if (chkBx_Rate.Checked)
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
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;
        }
        /// <summary>
        /// Toggles the preset and action controls, then always selects the force-output action.
        /// grpBx_executeLadder is disabled in both branches, because force output becomes the
        /// selected action.
        /// </summary>
        void chkBx_actionOnPreset_CheckedChanged(object sender, EventArgs e)
        {

            if (chkBx_actionOnPreset.Checked)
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
            // Setting Checked fires no event if the radio button is already checked, so both radio
            // handlers are called directly. In either branch they end with grpBx_forceOP_control
            // enabled and grpBx_executeLadder disabled.
            rdbtn_forceOpCH0.Checked = true;
            rdbtn_forceOpCH0_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH0_CheckedChanged(null, null);
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;

        }
        /// <summary>
        /// The two actions are mutually exclusive. Force output enables its own group and
        /// pre-selects rbtn_turnOn_preset, while execute-logic enables the ladder group. If neither
        /// is checked, the groups keep their state.
        /// </summary>
        void rdbtn_forceOpCH0_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH0.Checked)
            {

                grpBx_forceOP_control.Enabled = true;
                grpBx_executeLadder.Enabled = false;
                lbl_ForceControl0.Enabled = true;
                rbtn_turnOn_preset.Checked = true;

            }
            else if (rdbtn_ExecuteLogicCH0.Checked)
            {
                grpBx_forceOP_control.Enabled = false;
                grpBx_executeLadder.Enabled = true;
                lbl_ForceControl0.Enabled = false;
            }
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;

        }
        /// <summary>
        /// Same group switch as the force-output handler, but without touching lbl_ForceControl0 or
        /// the turn-on choice.
        /// </summary>
        void rdbtn_ExecuteLogicCH0_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH0.Checked)
            {

                grpBx_forceOP_control.Enabled = false;
                grpBx_executeLadder.Enabled = true;

            }
            else if (rdbtn_forceOpCH0.Checked)
            {
                grpBx_forceOP_control.Enabled = true;
                grpBx_executeLadder.Enabled = false;
            }
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                btnConfigFlag0 = false;
        }
        /// <summary>
        /// The tooltip is refreshed whenever the logic block changes.
        /// </summary>
        void cmb_ExecuteLogicBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();

        }

        void rbtn_HighFreqMode_CheckedChanged(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// For the X1 channel's input-control combo, index 2 shows the control-bit label and index
        /// 1 hides it. Any other index, including -1, is forced to 0, which raises the event again
        /// and lands in this same branch. Only btnConfigFlag1 is cleared here, not btnConfigFlag0.
        /// </summary>
        void cmbBx_HSInputControl1_SelectedIndexChanged(object sender, EventArgs e)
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
            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1)
                btnConfigFlag1 = false;
        }

    }
}
