/*
 * Checks the per-channel high-speed counter settings on this form and responds by showing error
 * dialogs, reverting radio buttons, and enabling or disabling channel tabs. The Configure button
 * handler first runs the completeness check for the selected tab. That check calls the matching
 * setValueValidationTab method, which reports through the shared string field temp, where "1"
 * means a required choice is missing. Only when every choice is made does the handler set the
 * confirm flags, copy them to IOWiz_HSCFLBase, and then run the tab's ValidationTab and
 * AddConfigureValueForTab steps in that order. Separate checks revert an unsupported
 * high-frequency mode and disable tabs whose channel appears in the hardware interrupt channel
 * lists.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : System.Windows.Forms.Form
    {
        #region code for handling Event
        #region Hardwareinterrupt logic called for high speed variant

        #region High frequency quadrature validation
        /// <summary>
        /// Reverts channel X4 or X6 from high to low frequency when that channel's configuration
        /// mode has SelectedIndex 3. This happens only for ProductID values outside 993 to 998, and
        /// only while IsFormOpen is true. Because the second test is an else-if, one call reverts
        /// at most one channel: if X4 matches, X6 is not looked at until a later call.
        /// </summary>
        void QuadratureHighFrevalidation()
        {
            // For the six listed product IDs the method does nothing, so both channels keep
            // whatever frequency mode the user picked.
            if (ProductID != 996 && ProductID != 995 && ProductID != 994 && ProductID != 993 && ProductID != 997 && ProductID != 998)
            {
                if (rbtn_HighFreqMode4.Checked == true && cmb_ConfigurationModeX4.SelectedIndex == 3 && IsFormOpen)
                {
                    MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Both buttons are set explicitly, so the channel ends with low frequency
                    // selected and high frequency cleared after the error is shown.
                    rbtn_HighFreqMode4.Checked = false;
                    rbtn_LowFreqMode4.Checked = true;
                }
                else if (rbtn_HighFreqMode6.Checked == true && cmb_ConfigurationModeX6.SelectedIndex == 3 && IsFormOpen)
                {
                    MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rbtn_HighFreqMode6.Checked = false;
                    rbtn_LowFreqMode6.Checked = true;
                }
            }
        }

        #endregion

        #region Logic for Hardware interrupt Validation
        /// <summary>
        /// Disables the channel tab given by the 0-based TabIndex when its 1-based channel number
        /// appears in any of the ArrayLists held in HW_IntrptChanelInfo, after telling the user
        /// why. Example: TabIndex 3 matches a stored channel 4, so tabpage_X3 is disabled. Nothing
        /// happens unless IsFormOpen is true and that tab is still enabled.
        /// </summary>
        private void HW_IntrptBlockList_Validation(int TabIndex)
        {
            // Every exception raised inside the loops is caught and discarded, so the method
            // returns quietly and any tabs it already disabled stay disabled.
            try
            {
                // The outer loop only counts entries of HW_IntrptBlockList and its index is not
                // used. The full channel scan therefore runs once per block entry, and an empty
                // block list skips the scan entirely. The Enabled guard in each case keeps the
                // message from repeating once the first pass has disabled the tab.
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    // extract channel info from each item and load it to a array list
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList HW_IntrptChanelFetchArray = new ArrayList();
                        // Each element of HW_IntrptChanelInfo must be an ArrayList; any other type
                        // throws InvalidCastException, which the catch swallows, ending the scan
                        // at that point.
                        HW_IntrptChanelFetchArray = (ArrayList)HW_IntrptChanelInfo[j];
                        byte Ch_No;
                        // extract channel no from each channel info array list and compare with currenlty selecetd
                        for (int k = 0; k < HW_IntrptChanelFetchArray.Count; k++)
                        {

                            // Convert.ToByte throws for values that are not numeric or lie outside
                            // 0 to 255, which also ends the scan through the catch.
                            Ch_No = Convert.ToByte(HW_IntrptChanelFetchArray[k]);
                            // if hardware interrupt already  defined for same channel tab,show error message
                            if (TabIndex == (int)Ch_No - 1)
                            {
                                // Only channel numbers 1 to 8 have a case; any other number that
                                // matches TabIndex changes nothing.
                                switch (Ch_No)
                                {
                                    case 1:
                                        if (IsFormOpen == true && tabpage_X0.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 1 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // Channel 1 alone also records
                                            // IsHW_inrruptDefineForCH1 and puts its configuration
                                            // mode back to index 0, the value the completeness
                                            // check treats as no mode chosen. The other channels
                                            // are only disabled.
                                            IsHW_inrruptDefineForCH1 = true;
                                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                                            tabpage_X0.Enabled = false;
                                        }
                                        break;
                                    case 2:
                                        if (IsFormOpen == true && tabPage_X1.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabPage_X1.Enabled = false;
                                        }

                                        break;
                                    case 3:
                                        if (IsFormOpen == true && tabpage_X2.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 3 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X2.Enabled = false;
                                        }
                                        break;
                                    case 4:
                                        if (IsFormOpen == true && tabpage_X3.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 4 is already configured as hardware interrupt, so this channel can not used for HSC .", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X3.Enabled = false;
                                        }

                                        break;
                                    case 5:
                                        if (IsFormOpen == true && tabpage_X4.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 5 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X4.Enabled = false;
                                        }
                                        break;
                                    case 6:
                                        if (IsFormOpen == true && tabpage_X5.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 6 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X5.Enabled = false;
                                        }

                                        break;
                                    case 7:
                                        if (IsFormOpen == true && tabpage_X6.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 7 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X6.Enabled = false;
                                        }
                                        break;
                                    case 8:
                                        if (IsFormOpen == true && tabpage_X7.Enabled == true)
                                        {
                                            MessageBox.Show("Channel 8 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X7.Enabled = false;
                                        }

                                        break;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception) { }

        }
        #endregion

        #region Button click and validation function normal channel
        /// <summary>
        /// The completeness check runs first. The confirm flags are set only when every
        /// parameter is chosen; otherwise the per-channel flag is cleared and its
        /// IOWiz_HSCFLBase copy keeps the value of the last confirm.
        /// </summary>
        private void btn_Configure_Click(object sender, System.EventArgs e)
        {
            // IsAnyValueRemaintoSet shows its own error dialog when a choice is missing, so the
            // user sees it before any flag is changed here.
            bool blAllValuesSet = IsAnyValueRemaintoSet() == false;
            if (blAllValuesSet)
            {
                // blConfirmFlag and DirtyFlag are only ever set true in this handler. An
                // incomplete tab does not clear them, so one earlier successful confirm on any
                // channel keeps them true.
                blConfirmFlag = true;
                DirtyFlag = true;
                IOWiz_HSCFLBase.ConfirmFlag = blConfirmFlag;
            }
            // Each case handles only the currently selected channel tab; an index outside 0 to 7
            // changes no per-channel flag.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    // The per-channel flag takes the check result whether it passed or failed, so
                    // a failed check clears a channel that was confirmed before.
                    btnConfigFlag0 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase0 = btnConfigFlag0;
                        // ValidationTab0 decides which neighbouring channel tabs stay usable, then
                        // AddConfigureValueForTab0 records the tab's values; both run only after a
                        // complete check.
                        ValidationTab0();
                        AddConfigureValueForTab0();

                    }
                    break;
                case 1:
                    btnConfigFlag1 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase1 = btnConfigFlag1;
                        // ValidationTab1 can set tab X0 back to enabled, even when the hardware
                        // interrupt check had disabled it earlier.
                        ValidationTab1();
                        AddConfigureValueForTab1();

                    }
                    break;
                case 2:
                    btnConfigFlag2 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase2 = btnConfigFlag2;
                        // ValidationTab2 does for tabs X3 and X6 what ValidationTab0 does for X1
                        // and X4.
                        ValidationTab2();
                        AddConfigureValueForTab2();

                    }
                    break;
                case 3:
                    btnConfigFlag3 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase3 = btnConfigFlag3;
                        // ValidationTab3 governs tab X2 in the same way that ValidationTab1
                        // governs X0.
                        ValidationTab3();
                        AddConfigureValueForTab3();

                    }
                    break;
                case 4:
                    btnConfigFlag4 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase4 = btnConfigFlag4;
                        // Channels 5 to 8 follow the same sequence, each with its own
                        // ValidationTab and AddConfigureValueForTab methods.
                        ValidationTab4();
                        AddConfigureValueForTab4();

                    }
                    break;
                case 5:
                    btnConfigFlag5 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase5 = btnConfigFlag5;
                        ValidationTab5();
                        AddConfigureValueForTab5();

                    }
                    break;
                case 6:
                    btnConfigFlag6 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase6 = btnConfigFlag6;
                        ValidationTab6();
                        AddConfigureValueForTab6();

                    }
                    break;
                case 7:
                    btnConfigFlag7 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase7 = btnConfigFlag7;
                        ValidationTab7();
                        AddConfigureValueForTab7();
                    }
                    break;
            }
        }

        /// <summary>
        /// To check whether any value is not selected for respective channel
        /// </summary>
        /// <returns>true if any value is not selected for respective channel</returns>
        bool IsAnyValueRemaintoSet()
        {
            // Each case fills temp through the tab's setValueValidationTab method and, when a
            // choice is missing, clears that channel's confirm flag here as well; the caller then
            // assigns the same flag again from the returned result.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    setValueValidationTab0();
                    if (temp == "1")
                        btnConfigFlag0 = false;
                    break;
                case 1:
                    setValueValidationTab1();
                    if (temp == "1")
                        btnConfigFlag1 = false;
                    break;
                case 2:
                    setValueValidationTab2();
                    if (temp == "1")
                        btnConfigFlag2 = false;
                    break;
                case 3:
                    setValueValidationTab3();
                    if (temp == "1")
                        btnConfigFlag3 = false;
                    break;
                case 4:
                    setValueValidationTab4();
                    if (temp == "1")
                        btnConfigFlag4 = false;
                    break;
                case 5:
                    setValueValidationTab5();
                    if (temp == "1")
                        btnConfigFlag5 = false;
                    break;
                case 6:
                    setValueValidationTab6();
                    if (temp == "1")
                        btnConfigFlag6 = false;
                    break;
                case 7:
                    setValueValidationTab7();
                    if (temp == "1")
                        btnConfigFlag7 = false;
                    break;
            }
            // The decision uses temp as left by the case above. If SelectedIndex is outside 0 to
            // 7, no check runs and temp keeps the value from the previous call.
            if (temp == "1")
            {
                MessageBox.Show("Please select all the parameters.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // True means incomplete, so callers negate it; btn_Configure_Click does this to
                // get blAllValuesSet.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Checks the controls of channel tab 0 in order and sets temp to "1" at the first required
        /// one still at SelectedIndex 0, which counts as no choice. temp stays "0" when everything
        /// required is chosen. The mode, input control and reset choices are always required. The
        /// remaining requirements depend on the mode text, the preset checkbox and the
        /// execute-logic radio button.
        /// </summary>
        void setValueValidationTab0()
        {
            // temp must be reset first because the checks below only ever set it to "1" and never
            // back.
            temp = "0";
            // When one of these first three is missing, the else-if chain skips the mode-specific
            // checks, but the preset and execute-logic checks below still run; they can only
            // confirm the "1".
            if (cmb_ConfigurationModeX0.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input")
            {
                // Single Phase Two Input needs both a mode and an edge selection, Quadrature needs
                // only a mode, and Single Phase Input needs an edge and a counting direction. Any
                // other mode text adds nothing. Example: Quadrature with cmbBx_Modes at index 2
                // passes this block even with the edge box at index 0.
                if (cmbBx_Modes.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX0.Text == "Quadrature")
            {
                if (cmbBx_Modes.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            // A preset value is required only while action on preset is checked.
            if (chkBx_actionOnPreset.Checked == true)
            {
                if (cmbBx_PresetValueX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
           
            if (rdbtn_ExecuteLogicCH0.Checked == true)
            {
                // An execute-logic block is demanded only when the list holds more than its first
                // entry; with a single entry, index 0 is accepted.
                if (cmb_ExecuteLogicBlock.Items.Count > 1 && cmb_ExecuteLogicBlock.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }
        /// <summary>
        /// Applies the same rules as setValueValidationTab0 to the controls of channel tab 1.
        /// </summary>
        void setValueValidationTab1()
        {
            temp = "0";
            if (cmb_ConfigurationModeX1.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl1.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel1.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX1.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX1.Text == "Quadrature")
            {
                if (cmbBx_Modes1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX1.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            if (chkBx_actionOnPreset1.Checked == true)
            {
                if (cmbBx_PresetValueX1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            
            if (rdbtn_ExecuteLogicCH1.Checked == true)
            {
                if (cmb_ExecuteLogicBlock1.Items.Count > 1 && cmb_ExecuteLogicBlock1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the same rules as setValueValidationTab0 to the controls of channel tab 2.
        /// </summary>
        void setValueValidationTab2()
        {
            temp = "0";
            if (cmb_ConfigurationModeX2.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl2.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel2.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX2.Text == "Quadrature")
            {
                if (cmbBx_Modes2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX2.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            if (chkBx_actionOnPreset2.Checked == true)
            {
                if (cmbBx_PresetValueX2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            
            if (rdbtn_ExecuteLogicCH2.Checked == true)
            {
                if (cmb_ExecuteLogicBlock2.Items.Count > 1 && cmb_ExecuteLogicBlock2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the same rules as setValueValidationTab0 to the controls of channel tab 3.
        /// </summary>
        void setValueValidationTab3()
        {
            temp = "0";
            if (cmb_ConfigurationModeX3.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl3.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel3.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX3.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX3.Text == "Quadrature")
            {
                if (cmbBx_Modes3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX3.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            if (chkBx_actionOnPreset3.Checked == true)
            {
                if (cmbBx_PresetValueX3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            
            if (rdbtn_ExecuteLogicCH3.Checked == true)
            {
                if (cmb_ExecuteLogicBlock3.Items.Count > 1 && cmb_ExecuteLogicBlock3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the same rules as setValueValidationTab0 to the controls of channel tab 4.
        /// </summary>
        void setValueValidationTab4()
        {
            temp = "0";
            if (cmb_ConfigurationModeX4.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl4.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel4.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX4.Text == "Quadrature")
            {
                if (cmbBx_Modes4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            if (chkBx_actionOnPreset4.Checked == true)
            {
                if (cmbBx_PresetValueX4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            
            if (rdbtn_ExecuteLogicCH4.Checked == true)
            {
                if (cmb_ExecuteLogicBlock4.Items.Count > 1 && cmb_ExecuteLogicBlock4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the same rules as setValueValidationTab0 to the controls of channel tab 5.
        /// </summary>
        void setValueValidationTab5()
        {
            temp = "0";
            if (cmb_ConfigurationModeX5.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl5.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel5.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX5.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX5.Text == "Quadrature")
            {
                if (cmbBx_Modes5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX5.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            if (chkBx_actionOnPreset5.Checked == true)
            {
                if (cmbBx_PresetValueX5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            
            if (rdbtn_ExecuteLogicCH5.Checked == true)
            {
                if (cmb_ExecuteLogicBlock5.Items.Count > 1 && cmb_ExecuteLogicBlock5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the same rules to channel tab 6, except for the extra enabled test on the
        /// execute-logic radio button below.
        /// </summary>
        void setValueValidationTab6()
        {
            temp = "0";
            if (cmb_ConfigurationModeX6.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl6.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel6.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX6.Text == "Quadrature")
            {
                if (cmbBx_Modes6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            if (chkBx_actionOnPreset6.Checked == true)
            {
                if (cmbBx_PresetValueX6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
           
            // The radio button must also be enabled, so a checked but disabled button imposes no
            // execute-logic requirement on this channel.
            if (rdbtn_ExecuteLogicCH6.Checked == true && rdbtn_ExecuteLogicCH6.Enabled == true)
            {
                if (cmb_ExecuteLogicBlock6.Items.Count > 1 && cmb_ExecuteLogicBlock6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the same rules to channel tab 7, with the same extra enabled test on its
        /// execute-logic radio button as tab 6.
        /// </summary>
        void setValueValidationTab7()
        {
            temp = "0";
            if (cmb_ConfigurationModeX7.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_HSInputControl7.SelectedIndex == 0)
                temp = "1";
            else if (cmbBx_ResetSel7.SelectedIndex == 0)
                temp = "1";
            else if (cmb_ConfigurationModeX7.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_EdgeSelectionX7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX7.Text == "Quadrature")
            {
                if (cmbBx_Modes7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            else if (cmb_ConfigurationModeX7.Text == "Single Phase Input")
            {
                if (cmbBx_EdgeSelectionX7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
                else if (cmbBx_CountingDirectionX7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            if (chkBx_actionOnPreset7.Checked == true)
            {
                if (cmbBx_PresetValueX7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
            
            if (rdbtn_ExecuteLogicCH7.Checked == true && rdbtn_ExecuteLogicCH7.Enabled == true)
            {
                if (cmb_ExecuteLogicBlock7.Items.Count > 1 && cmb_ExecuteLogicBlock7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                }
            }
        }
        #endregion

        #region Validation normal channel

        /// <summary>
        /// Decides whether the neighbouring tabs X1 and X4 stay usable, based on channel tab 0's
        /// reset selection and mode. With reset index 2, Single Phase Two Input or Quadrature
        /// disables both, Single Phase Input disables X1 only, and any other mode enables both. For
        /// other reset choices, the two-input modes disable X1 and every other case enables both,
        /// so X4 is disabled only under reset index 2. Example: reset index 1 with Quadrature gives
        /// X1 disabled and X4 enabled.
        /// </summary>
        void ValidationTab0()
        {
            if (cmbBx_ResetSel.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature")
                {
                    tabPage_X1.Enabled = false;
                    tabpage_X4.Enabled = false;
                }
                else if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
                {
                    tabpage_X4.Enabled = true;
                    tabPage_X1.Enabled = false;
                }
                else
                {
                    // Enabled is set true explicitly, so confirming again after a change of mode
                    // or reset re-enables tabs an earlier confirm had disabled, including tabs the
                    // hardware interrupt check turned off.
                    tabpage_X4.Enabled = true;
                    tabPage_X1.Enabled = true;
                }
            }
            else
            {
                if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input" || cmb_ConfigurationModeX0.Text == "Quadrature")
                {
                    tabPage_X1.Enabled = false;
                    tabpage_X4.Enabled = true;
                }
                else
                {
                    tabpage_X4.Enabled = true;
                    tabPage_X1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Only Single Phase Input with reset index 2 on channel tab 1 disables tab X0. Every other
        /// combination enables it, which also reverses an earlier disable of X0 by the hardware
        /// interrupt check.
        /// </summary>
        void ValidationTab1()
        {
            if (cmbBx_ResetSel1.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX1.Text == "Single Phase Input")
                    tabpage_X0.Enabled = false;
                else
                    tabpage_X0.Enabled = true;
            }
            else
                tabpage_X0.Enabled = true;
        }

        /// <summary>
        /// Mirrors ValidationTab0 for channel tab 2, acting on tabs X3 and X6. With reset index 2,
        /// a two-input mode disables both and Single Phase Input disables X3 only. Otherwise only a
        /// two-input mode disables X3, and X6 stays enabled.
        /// </summary>
        void ValidationTab2()
        {
            if (cmbBx_ResetSel2.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")
                {
                    tabpage_X3.Enabled = false;
                    tabpage_X6.Enabled = false;
                }
                else if (cmb_ConfigurationModeX2.Text == "Single Phase Input")
                {
                    tabpage_X6.Enabled = true;
                    tabpage_X3.Enabled = false;
                }
                else
                {
                    tabpage_X6.Enabled = true;
                    tabpage_X3.Enabled = true;
                }
            }
            else
            {
                if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")
                {
                    tabpage_X3.Enabled = false;
                    tabpage_X6.Enabled = true;
                }
                else
                {
                    tabpage_X3.Enabled = true;
                    tabpage_X6.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Mirrors ValidationTab1: channel tab 3 disables tab X2 only under reset index 2 with
        /// Single Phase Input, and enables it in every other case.
        /// </summary>
        void ValidationTab3()
        {
            if (cmbBx_ResetSel3.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX3.Text == "Single Phase Input")
                    tabpage_X2.Enabled = false;
                else
                    tabpage_X2.Enabled = true;
            }
            else
                tabpage_X2.Enabled = true;
        }
        #endregion
        #endregion
        #endregion
    }
}
