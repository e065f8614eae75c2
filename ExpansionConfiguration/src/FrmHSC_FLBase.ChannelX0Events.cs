/*
 * Event handlers for the channel X0 tab of the HSC FL Base form keep the counter controls'
 * enabled, visible and caption states in step with the chosen configuration mode and options. The
 * configuration-mode handler is the hub. It scans the hardware-interrupt channel list and asks
 * whether conflicting channel 2 or channel 5 setups should be cleared. It then rebuilds the Modes
 * list and calls the preset and rate handlers directly so their dependent controls follow. Several
 * handlers assign SelectedIndex or Checked on their own or other channels' controls, which raises
 * those controls' events again when the value changes, so the order of these assignments matters.
 * Dialogs appear only while IsFormOpen is true, and most handlers end by clearing btnConfigFlag0
 * (or btnConfigFlag1) when it or the matching IOWiz_HSCFLBase confirm flag is set.
 */
#region using 

using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
#endregion

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
        {
            ///<summary>
            ///December 26 2014
            ///Works on HSC FL Base 
            ///Event when Configuration Mode combo box value is selected.
            ///<summary>
            void ConfigurationModeX0_SelectedIndexChanged(object sender, EventArgs e)
            {

                // Register and bit captions are written with fixed text before any check runs, so
                // they are refreshed even when the new selection is rejected further down.
                lbl_HS_CounterReg.Text = "High Speed Counter Register : MW0011";
                lbl_HS_IP_control.Text = "HSC Enable Bit : M00240";      
                lbl_rateReg.Text = "Rate Reg : MW1734";

                lbl_pulsesPerScanReg.Text = "Pulses Per Scan Reg : MW1738 ";
                lbl_CountingDir.Text = "Direction Control Bit : M00096";


                lbl_HS_IP_control.Text = "HSC Enable Bit : M00240";
                

                // Modes 2 and 3 are refused while channel 2 appears in the hardware-interrupt
                // table.
                if (cmb_ConfigurationModeX0.SelectedIndex == 2 || cmb_ConfigurationModeX0.SelectedIndex == 3)
                {

                    // The scan runs once per entry in HW_IntrptBlockList, so with an empty block
                    // list no channel is checked at all; each entry of HW_IntrptChanelInfo is cast
                    // to an ArrayList of channel numbers.
                    for (int j = 0; j < HW_IntrptBlockList.Count; j++)
                    {
                        for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                        {
                            ArrayList localArry = new ArrayList();
                            localArry = (ArrayList)HW_IntrptChanelInfo[i];

                            for (int k = 0; k < localArry.Count; k++)
                            {
                                // Convert.ToByte throws OverflowException for a value above 255 or
                                // below 0, and nothing here catches it; the first entry equal to 2
                                // ends the scan.
                                if (Convert.ToByte(localArry[k]) == 2)
                                {
                                    // With the form not open the rejection is silent: no message
                                    // is shown, the selection is left at 2 or 3, and the rest of
                                    // the handler (captions, Modes list, flags) is skipped.
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        // Going back to 0 raises SelectedIndexChanged again, so
                                        // the mode-0 branch below disables the counter controls
                                        // before this outer call returns.
                                        cmb_ConfigurationModeX0.SelectedIndex = 0;
                                    }
                                    return;
                                }

                            }

                        }
                    }
                }


                if (cmb_ConfigurationModeX0.SelectedIndex == 2)
                {
                    // ComboBoxIndexXo equal to 1 together with ConfirmFlagFLBase1 marks channel 2
                    // as already set up; the user chooses between clearing it and backing out of
                    // this change.
                    if (ComboBoxIndexXo == 1 && IOWiz_HSCFLBase.ConfirmFlagFLBase1 && IsFormOpen)
                    {
                        try
                        { 
                            DialogResult dr = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                            if (dr == DialogResult.Yes)
                            {
                                // Yes: channel 2's input control and configuration mode go back to
                                // 0, its tab is disabled only when btnConfigFlag0 is set, and
                                // AddConfigureValueForTab1 runs after those values are reset.
                                ComboBoxIndexXo = 0;
                                cmbBx_HSInputControl1.SelectedIndex = 0;
                                cmb_ConfigurationModeX1.SelectedIndex = 0;
                                if (btnConfigFlag0) tabPage_X1.Enabled = false;
                                AddConfigureValueForTab1();
                            }
                            else
                            {
                                // No: Secondform is set before X0 is restored, since the restore
                                // re-enters this handler. Example: an iHSC_ConfigratnMode of 1
                                // restores mode 1, while a stored 2 or 3 restores 0, so a
                                // conflicting mode is not selected again.
                                tabPage_X1.Enabled = true;
                                Secondform = true;
                                if (iHSC_ConfigratnMode > 1) cmb_ConfigurationModeX0.SelectedIndex = 0;
                                else cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
                                return;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }

                    // A selectedindexX5 of 2 or 3, cmbBx_ResetSel4 at index 2 and
                    // ConfirmFlagFLBase4 together mark channel 5 as in use.
                    if ((selectedindexX5 == 2 || selectedindexX5 == 3) && cmbBx_ResetSel4.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen)
                    {
                        try
                        {
                            DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                            if (dr == DialogResult.Yes)
                            {
                                // Yes clears the channel 4 tab's input control and mode, then
                                // AddConfigureValueForTab4 runs on the cleared values.
                                cmbBx_HSInputControl4.SelectedIndex = 0;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                AddConfigureValueForTab4();
                            }
                            else
                            {
                                // No keeps channel 4: X0 falls back to mode 0 with its tab
                                // disabled, and cmb_ConfigurationModeX4 is put back to
                                // iHSC_ConfigratnMode4.
                                Secondform = true;
                                cmb_ConfigurationModeX0.SelectedIndex = 0;
                                tabpage_X0.Enabled = false;
                                cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                                return;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }


                    // In mode 2 the Modes list and edge selection are available, while counting
                    // direction is held at index 0 and disabled.
                    lbl_Mode.Enabled = true;
                    lbl_countingDirection.Enabled = false;
                    cmbBx_Modes.Enabled = true;
                    // Rebuilding the list drops the earlier Modes choice; selecting index 1 raises
                    // cmbBx_Modes_SelectedIndexChanged, which fills the input captions for mode 2.
                    cmbBx_Modes.Items.Clear();
                    cmbBx_Modes.Items.Add("- - Select - -");
                    cmbBx_Modes.Items.Add("U/D Dir Mode");
                    cmbBx_Modes.Items.Add("U/D Mode");
                    cmbBx_Modes.SelectedIndex = 1;
                    // The captions are cleared and then set again below from the new Modes index,
                    // so they match the list just built.
                    lbl_ModeInput.Text = "";
                    lbl_edgeSelection.Enabled = true;
                    lbl_direction.Text = "";

                    lbl_ModeInput.Enabled = true;
                    lbl_direction.Enabled = true;

                    // Index 1 was selected just above, so the first branch is the one taken: X0 as
                    // pulse input and X1 as direction input.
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
                    // Counting direction is forced to index 0 and locked; edge selection, rate,
                    // preset action and reset selection stay available.
                    cmbBx_CountingDirectionX0.SelectedIndex = 0;
                    cmbBx_CountingDirectionX0.Enabled = false;
                    cmbBx_EdgeSelectionX0.Enabled = true;
                    chkBx_Rate.Enabled = true;
                    chkBx_actionOnPreset.Enabled = true;
                    cmbBx_ResetSel.Enabled = true;

                    lbl_CountingDir.Enabled = false;

                }
                else if (cmb_ConfigurationModeX0.SelectedIndex == 3)
                {
                    // Mode 3 repeats the channel 2 and channel 5 prompts of mode 2 with the same
                    // Yes and No outcomes.
                    if (ComboBoxIndexXo == 1 && IOWiz_HSCFLBase.ConfirmFlagFLBase1 && IsFormOpen)
                    {
                        DialogResult dr = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                        if (dr == DialogResult.Yes)
                        {
                            ComboBoxIndexXo = 0;
                            cmbBx_HSInputControl1.SelectedIndex = 0;
                            cmb_ConfigurationModeX1.SelectedIndex = 0;
                            if (btnConfigFlag0) tabPage_X1.Enabled = false;
                            AddConfigureValueForTab1();
                        }
                        else
                        {
                            tabPage_X1.Enabled = true;
                            Secondform = true;
                            if (iHSC_ConfigratnMode > 1) cmb_ConfigurationModeX0.SelectedIndex = 0; else cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
                            return;
                        }
                    }
                    if ((selectedindexX5 == 2 || selectedindexX5 == 3) && cmbBx_ResetSel4.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen)
                    {
                        try
                        {
                            DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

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
                                cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                                return;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }

                    lbl_Mode.Enabled = true;
                    lbl_edgeSelection.Enabled = false;
                    lbl_countingDirection.Enabled = false;
                    cmbBx_Modes.Enabled = true;
                    // Mode 3 lists the 1, 2 and 4 time frequency modes, and each choice names X0
                    // as A phase and X1 as B phase input.
                    cmbBx_Modes.Items.Clear();
                    cmbBx_Modes.Items.Add("- - Select - -");
                    cmbBx_Modes.Items.Add("1 Time Frequency Mode");
                    cmbBx_Modes.Items.Add("2 Time Frequency Mode");
                    cmbBx_Modes.Items.Add("4 Time Frequency Mode");
                    cmbBx_Modes.SelectedIndex = 1;
                    lbl_ModeInput.Text = "";
                    lbl_direction.Text = "";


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
                    // Unlike mode 2, edge selection is also reset to index 0 and disabled here.
                    cmbBx_EdgeSelectionX0.SelectedIndex = 0;
                    cmbBx_EdgeSelectionX0.Enabled = false;
                    chkBx_Rate.Enabled = true;
                    chkBx_actionOnPreset.Enabled = true;
                    cmbBx_ResetSel.Enabled = true;

                    lbl_CountingDir.Enabled = false;
                }
                else if (cmb_ConfigurationModeX0.SelectedIndex == 1)
                {
                // Mode 1 asks about channel 5 under the same condition as modes 2 and 3. Its
                // channel 2 prompt depends on cmbBx_ResetSel1 being at index 2 rather than on
                // ComboBoxIndexXo.
                if ((selectedindexX5 == 2 || selectedindexX5 == 3) && cmbBx_ResetSel4.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen)
                    {
                        try
                        { 
                            DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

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
                                cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
                                return;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }

                    if (cmbBx_ResetSel1.SelectedIndex == 2 && IOWiz_HSCFLBase.ConfirmFlagFLBase1 && IsFormOpen)
                    {
                        try
                        { 
                            DialogResult dr = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);

                            if (dr == DialogResult.Yes)
                            {
                                // Yes clears channel 2's input control and mode without changing
                                // any tab state, then runs AddConfigureValueForTab1.
                                cmbBx_HSInputControl1.SelectedIndex = 0;
                                cmb_ConfigurationModeX1.SelectedIndex = 0;
                                AddConfigureValueForTab1();
                            }
                            else
                            {
                                // No restores cmb_ConfigurationModeX1 to iHSC_ConfigratnMode1 and
                                // drops X0 to mode 0 with its tab disabled.
                                Secondform = true;
                                cmb_ConfigurationModeX0.SelectedIndex = 0;
                                tabpage_X0.Enabled = false;
                                cmb_ConfigurationModeX1.SelectedIndex = iHSC_ConfigratnMode1;
                                return;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                    // Mode 1 takes no Modes choice: the list is set to index 0 and disabled.
                    // Counting direction, edge selection and preset source are enabled, and the
                    // edge, preset and reset selections are put back to 0.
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
                    cmbBx_PresetValueX0.SelectedIndex = 0;
                    cmbBx_PresetValueX0.Enabled = true;
                    cmbBx_ResetSel.SelectedIndex = 0;
                }
                else
                {
                    // Any other index (0, or -1 with nothing selected) turns the counter off. The
                    // mode, direction, edge, rate, preset-action and reset controls are disabled,
                    // both checkboxes are unchecked, and each dependent combo box goes back to
                    // index 0.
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
                // When the tab was configured or confirmed, both checkboxes are unchecked so the
                // new mode starts without rate or preset action, and btnConfigFlag0 is cleared.
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
                {
                    chkBx_Rate.Checked = false;
                    chkBx_actionOnPreset.Checked = false;
                    btnConfigFlag0 = false;
                }
                // Reset selection returns to index 0 after every accepted mode change. When the
                // index actually changes, this hides the reset captions through
                // cmbBx_ResetSel_SelectedIndexChanged.
                cmbBx_ResetSel.SelectedIndex = 0;
                // CheckedChanged fires only when Checked changes, so both handlers are called
                // directly to bring the preset and rate controls in line with the current check
                // states. They do not use their sender or event arguments.
                chkBx_actionOnPreset_CheckedChanged(null, null);
                chkBx_Rate_CheckedChanged(null, null);

                // selectedindexX1 keeps the X0 mode just applied; it is written only after every
                // rejection and No path above has returned.
                selectedindexX1 = cmb_ConfigurationModeX0.SelectedIndex;
                // Block-level hardware-interrupt validation for index 0 runs only with the form
                // open and IsHW_inrruptDefineForCH1 false.
                if (IsFormOpen && !IsHW_inrruptDefineForCH1)
                {

                    {
                        HW_IntrptBlockList_Validation(0);
                    }
                }
            }
            ///<summary>
            ///December 26 2014
            ///Works for settings for High Speed Counter settings
            ///This is to show the options from the combo box selection
            ///on Mode box for the High Speed Counter settings.
            ///<summary>
        void cmbBx_Modes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captions follow both the configuration mode and the Modes index. Modes index 1 or 2
            // gives the same inputs in modes 1 and 2, and any unhandled Modes index clears both
            // captions. With no configuration mode selected, no branch matches and the captions
            // keep their text.
            if (cmb_ConfigurationModeX0.SelectedIndex == 1)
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
            else if (cmb_ConfigurationModeX0.SelectedIndex == 2)
            {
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
            else if (cmb_ConfigurationModeX0.SelectedIndex == 3)
            {
                // All three frequency modes use the same A and B phase inputs, so only Modes index
                // 0 or -1 gives a different result: empty captions.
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
            if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;
        }

            ///<summary>
            ///December 26 2014
            ///Works for settings for High Speed Counter settings
            ///This is to show the options on Edge Selection box for
            ///the High Speed Counter settings.
            ///<summary>
            void cmbBx_EdgeSelectionX0_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Edge selection has no dependent controls; its only effect is clearing
                // btnConfigFlag0, as most X0 option handlers do.
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;
            }

            ///<summary>
            ///December 26 2014
            ///Works on settings on chkBx_actionOnPreset
            ///This is to disable the all options when preset action is checked/unchecked
            ///when the preset action is unchecked all all the options within the group box
            ///is disabled.
            ///<summary>
            void chkBx_actionOnPreset_CheckedChanged(object sender, EventArgs e)
            {
                // Checking preset action opens the preset source and the force-output or
                // execute-logic choice. The execute-ladder group is disabled in both branches and
                // is enabled only through the execute-logic radio handler.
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
                // Force output is checked as the default on every toggle. Both radio handlers are
                // then called directly because assigning Checked raises CheckedChanged only when
                // the value changes.
                rdbtn_forceOpCH0.Checked = true;
                rdbtn_forceOpCH0_CheckedChanged(null, null);
                rdbtn_ExecuteLogicCH0_CheckedChanged(null, null);
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;
            }


            /// <summary>
            /// Force output enables its own group, disables the execute-ladder group and selects
            /// rbtn_turnOn_preset as the default action; with neither radio checked, the group
            /// states are left as they are.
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
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;
            }

            /// <summary>
            /// Works like the force-output handler but does not touch lbl_ForceControl0 or the
            /// default action. The preset-action handler calls the two back to back, so the last
            /// one to run sets the final group states.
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
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;
            }

            ///<summary>
            ///December 26 2014
            ///Works for settings for High Speed Counter settings
            ///This is to show the options Preset Value combo box selection
            ///from the options
            ///<summary>
            void cmbBx_PresetValueX0_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The range hint is chosen by item text, while the numeric box is shown by
                // position. For example, the item whose text is "MW" shows ( 0 to 3100 ). Only
                // index 1 shows and enables NUD_KPresetValue; index 0, -1 and any higher index
                // hide it.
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
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;
            }

            ///<summary>
            ///December 26 2014
            ///Works  on HSC PC mode and HSC FL-Base
            ///This is again to check validation wether the channel is already defined
            /// by the previous processes used by the other process. Wether we have used
            /// chanel 2 in FL Base, we cant use the channel 2 in High Speed counter,
            /// This procedure is doing job about this. This method also the event handling
            /// for reset combo selection
            ///<summary>
            void cmbBx_ResetSel_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The edge-select caption is hidden first and turned back on only in the
                // physical-reset branch, so any other choice removes it.
                lbl_HSC_Physical_ResetNew.Visible = false;
                if (cmbBx_ResetSel.SelectedIndex == 1)
                {
                    // Index 1 selects the internal reset bit, and the caption text is the same for
                    // every configuration mode.
                    lbl_Mxxx.Visible = true;
                    lbl_Mxxx.Enabled = true;
                    if (cmb_ConfigurationModeX0.SelectedIndex == 1 || cmb_ConfigurationModeX0.SelectedIndex == 2 || cmb_ConfigurationModeX0.SelectedIndex == 3)
                        lbl_Mxxx.Text = "Internal Reset Bit: M00241";
                    else
                        lbl_Mxxx.Text = "Internal Reset Bit: M00241";
                    lbl_HSC_Physical_Reset.Visible = false;
                }
                else if (cmbBx_ResetSel.SelectedIndex == 2)
                {
                    // In modes 2 and 3 the physical reset caption names X4, so channel 5 must be
                    // free of hardware interrupts and of its own HSC setup.
                    if (cmb_ConfigurationModeX0.SelectedIndex == 2 || cmb_ConfigurationModeX0.SelectedIndex == 3)
                    {

                        for (int j = 0; j < HW_IntrptBlockList.Count; j++)
                        {
                            for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                            {
                                ArrayList localArry = new ArrayList();
                                localArry = (ArrayList)HW_IntrptChanelInfo[i];

                                for (int k = 0; k < localArry.Count; k++)
                                {
                                    byte val = Convert.ToByte(localArry[k]);

                                    // A channel 5 entry rejects the choice. With the form open,
                                    // the selection goes back to 0, which re-enters this handler
                                    // and hides the reset captions. With the form closed, the
                                    // selection stays at 2 and no captions are updated.
                                    if (val == 5)
                                    {
                                        if (IsFormOpen)
                                        {
                                            MessageBox.Show("Channel 5 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                            cmbBx_ResetSel.SelectedIndex = 0;
                                        }
                                        return;
                                    }

                                }

                            }
                        }

                        lbl_HSC_Physical_Reset.Text = "HSC Physical Reset : X4";
                        // Channel X4 in any mode above 0 with ConfirmFlagFLBase4 set triggers the
                        // prompt. Yes disables and clears that tab, runs AddConfigureValueForTab4,
                        // and then falls through to show the X4 reset captions.
                        if (cmb_ConfigurationModeX4.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen)
                        {
                            try
                            {
                                DialogResult dr = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    tabpage_X4.Enabled = false;
                                    cmbBx_HSInputControl4.SelectedIndex = 0;
                                    cmb_ConfigurationModeX4.SelectedIndex = 0;
                                    AddConfigureValueForTab4();
                                }
                                else
                                {
                                    // No keeps channel 4 and restores the earlier reset choice: an
                                    // iResetSelection of 0 or 1 is reselected, and anything above
                                    // 1 becomes 0, so the physical reset is not selected again
                                    // from here.
                                    tabpage_X4.Enabled = true;
                                    if (iResetSelection > 1) cmbBx_ResetSel.SelectedIndex = 0;
                                    else cmbBx_ResetSel.SelectedIndex = iResetSelection;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            { }
                        }

                    }
                    else
                    {
                        // Mode 1 names X1 as the physical reset, so it checks channel 2 in the
                        // interrupt table and channel X1's setup, with the same prompt outcomes as
                        // the X4 case. In mode 0 neither check runs, and the physical-reset
                        // caption is shown with whatever text it already had.
                        if (cmb_ConfigurationModeX0.SelectedIndex == 1)
                        {
                            for (int j = 0; j < HW_IntrptBlockList.Count; j++)
                            {
                                for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                                {
                                    ArrayList localArry = new ArrayList();
                                    localArry = (ArrayList)HW_IntrptChanelInfo[i];

                                    for (int k = 0; k < localArry.Count; k++)
                                    {
                                        if (Convert.ToByte(localArry[k]) == 2)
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

                            if (cmb_ConfigurationModeX1.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase1 && IsFormOpen)
                            {
                                try
                                {
                                    DialogResult dr = MessageBox.Show("Channel 2 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                                    if (dr == DialogResult.Yes)
                                    {
                                        tabPage_X1.Enabled = false;
                                        cmbBx_HSInputControl1.SelectedIndex = 0;
                                        cmb_ConfigurationModeX1.SelectedIndex = 0;
                                        AddConfigureValueForTab1();
                                    }
                                    else
                                    {
                                        tabPage_X1.Enabled = true;
                                        if (iResetSelection > 1) cmbBx_ResetSel.SelectedIndex = 0;
                                        else cmbBx_ResetSel.SelectedIndex = iResetSelection;
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                { }
                            }
                            lbl_HSC_Physical_Reset.Text = "HSC Physical Reset : X1";
                        }
                    }
                    // The physical-reset input caption and the PhyResetEdgeSel caption become
                    // visible, and the internal-reset caption is hidden, so only one reset source
                    // is shown.
                    lbl_HSC_Physical_ResetNew.Text = "PhyResetEdgeSel : M00128";
                    lbl_Mxxx.Visible = false;
                    lbl_Mxxx.Enabled = false;
                    lbl_HSC_Physical_Reset.Visible = true;
                    lbl_HSC_Physical_Reset.Enabled = true;
                    lbl_HSC_Physical_ResetNew.Visible = true;
                    lbl_HSC_Physical_ResetNew.Enabled = true;
                }
                else
                {
                    // Index 0 or no selection hides both reset captions and puts the placeholder
                    // text back on lbl_Mxxx.
                    lbl_Mxxx.Visible = false;
                    lbl_Mxxx.Enabled = false;
                    lbl_Mxxx.Text = "Mxxxxx";
                    lbl_HSC_Physical_Reset.Visible = false;
 
                }
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;
            }

            ///<summary>
            ///December 26 2014
            ///Works on settings the checkbox actions
            ///here rate check box is select group boxes
            ///about the rate is enabled 
            ///<summary>
            void chkBx_Rate_CheckedChanged(object sender, EventArgs e)
            {
                // The rate span entry and the rate and pulses-per-scan register captions are
                // enabled only while rate is checked; their values are left untouched either way.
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
                if (btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0) btnConfigFlag0 = false;

            }

            ///<summary>
            ///December 26 2014
            ///Works for settings for Executing Logic Block combo option
            ///This calls the method SetToolTip to show the tooltip message to user
            ///by selecting the combo box option.
            ///<summary>
            void cmb_ExecuteLogicBlock_SelectedIndexChanged(object sender, EventArgs e)
            {
                // This handler clears no flag; the tooltip text is left to SetToolTip.
                SetToolTip();
            }

        void cmbBx_HSInputControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler serves the channel 2 input control: index 2 shows its caption, index 1
            // hides it, and any other value, including -1, is forced to 0. Moving from -1 to 0
            // raises this event once more, which lands in the same branch with nothing left to
            // change.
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

            if (btnConfigFlag1 || IOWiz_HSCFLBase.ConfirmFlagFLBase1) btnConfigFlag1 = false;
        }
    }
}
