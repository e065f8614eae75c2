/*
 * Checks the per-channel settings of a form with eight channel tabs (X0 to X7) and enables or
 * disables tabs to match. A Configure click validates only the selected tab. IsAnyValueRemaintoSet
 * runs that tab's setValueValidationTabN, which writes its verdict into the shared field temp ("1"
 * means a required choice is still at index 0). Only when every choice is made are the confirm
 * flags raised, ValidationTabN run and AddConfigureValueForTabN called. ValidationTab0 to
 * ValidationTab3 turn partner tabs on or off from the reset selection and the configuration mode.
 * Two further checks, for high-frequency mode and for channels already used as hardware
 * interrupts, act only while IsFormOpen is true; they show an error and then undo the choice or
 * disable the tab.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        //High Frequency quadrature mode validation 
        private void QuadratureHighFrevalidation()
        {
            // The check is skipped for ProductID 993 through 998 and applies to every other
            // product.
            if (ProductID != 996 && ProductID != 995 && ProductID != 994 && ProductID != 993 && ProductID != 997 && ProductID != 998)
            {
                // Tab X4 is tested first. Because of the else-if, when both X4 and X6 break the
                // rule, only X4 is corrected in this call and X6 is corrected on a later call.
                // Nothing happens while IsFormOpen is false.
                if ((rbtn_HighFreqMode4.Checked) && (cmb_ConfigurationModeX4.SelectedIndex == 3) && (IsFormOpen))
                {
                    MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The channel is put back to low-frequency mode by setting both radio buttons
                    // explicitly. The mode combo stays at index 3, so the same rule would trigger
                    // again if high frequency is chosen once more.
                    rbtn_HighFreqMode4.Checked = false;
                    rbtn_LowFreqMode4.Checked = true;
                }
                else if ((rbtn_HighFreqMode6.Checked) && (cmb_ConfigurationModeX6.SelectedIndex == 3) && (IsFormOpen))
                {
                    MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rbtn_HighFreqMode6.Checked = false;
                    rbtn_LowFreqMode6.Checked = true;
                }
            }
        }

        //Configuration validation of HW Interrupt
        private void HW_IntrptBlockList_Validation(int TabIndex)
        {
            // TabIndex is the zero-based index of the tab being checked, while HW_IntrptChanelInfo
            // holds one-based channel numbers, so TabIndex 2 matches channel 3 and tabpage_X2. Any
            // exception raised during the scan is caught and ignored. The method then returns
            // quietly, and any tabs already disabled stay disabled.
            try
            {
                // The block index is never read in the body, so the whole channel scan runs once
                // per entry of HW_IntrptBlockList. If that list is empty, nothing is checked.
                // Repeated passes are harmless because each case acts only while its tab is still
                // enabled.
                for (int HW_IntrptBlockLoop = 0; HW_IntrptBlockLoop < HW_IntrptBlockList.Count; HW_IntrptBlockLoop++)
                {
                    for (int HW_IntrptChanelInfoListLoop = 0; HW_IntrptChanelInfoListLoop < HW_IntrptChanelInfo.Count; HW_IntrptChanelInfoListLoop++)
                    {
                        ArrayList ChanelList = new ArrayList();
                        // Each entry of HW_IntrptChanelInfo must be an ArrayList. Any other
                        // element type throws InvalidCastException, which the empty catch absorbs,
                        // ending the scan at that point.
                        ChanelList = (ArrayList)HW_IntrptChanelInfo[HW_IntrptChanelInfoListLoop];
                        for (int ChanelNoLoop = 0; ChanelNoLoop < ChanelList.Count; ChanelNoLoop++)
                        {
                            // Convert.ToByte throws for entries that are not numeric or do not fit
                            // in 0 to 255, and that exception also ends the scan through the
                            // catch.
                            Byte ChNo = Convert.ToByte(ChanelList[ChanelNoLoop]);
                            // Only channel numbers belonging to the tab under check reach the
                            // switch; numbers for other tabs are passed over.
                            if (TabIndex == (ChNo - 1))
                            {
                                // Channel numbers 1 to 8 map to tabs X0 to X7. Any other number
                                // has no case, so nothing changes.
                                switch (ChNo)
                                {
                                    case 1:
                                        // The Enabled test limits this block to one run per tab.
                                        // Once the tab is disabled, matches found by the repeated
                                        // passes skip both the message and the changes.
                                        if ((IsFormOpen) && (tabpage_X0.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 1 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            // Only channel 1 also records the interrupt in
                                            // IsHW_inrruptDefineForCH1 and puts its mode combo
                                            // back to index 0 before disabling the tab. Index 0 is
                                            // what setValueValidationTab0 treats as no mode
                                            // chosen.
                                            IsHW_inrruptDefineForCH1 = true;
                                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                                            tabpage_X0.Enabled = false;
                                        }
                                        break;
                                    case 2:
                                        if ((IsFormOpen) && (tabPage_X1.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            // For channels 2 to 8 the tab is only disabled, and
                                            // its current selections are kept as they are.
                                            tabPage_X1.Enabled = false;
                                        }
                                        break;
                                    case 3:
                                        if ((IsFormOpen) && (tabpage_X2.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 3 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            tabpage_X2.Enabled = false;
                                        }
                                        break;
                                    case 4:
                                        if ((IsFormOpen) && (tabpage_X3.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 4 is already configured as hardware interrupt, so this channel can not used for HSC .", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            tabpage_X3.Enabled = false;
                                        }
                                        break;
                                    case 5:
                                        if ((IsFormOpen) && (tabpage_X4.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 5 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            tabpage_X4.Enabled = false;
                                        }
                                        break;
                                    case 6:
                                        if ((IsFormOpen) && (tabpage_X5.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 6 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            tabpage_X5.Enabled = false;
                                        }
                                        break;
                                    case 7:
                                        if ((IsFormOpen) && (tabpage_X6.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 7 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            tabpage_X6.Enabled = false;
                                        }
                                        break;
                                    case 8:
                                        if ((IsFormOpen) && (tabpage_X7.Enabled == true))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Channel 8 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            tabpage_X7.Enabled = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #region :Configure Button Code

        /// <summary>
        /// Handles a Configure click for the tab currently selected in TBC_ChannelNo.
        /// IsAnyValueRemaintoSet must run first because it fills temp, updates the tab's
        /// btnConfigFlagN and shows the error message itself. Its result is negated, so
        /// blAllValuesSet is true only when every required choice on that tab is made. A failed
        /// check touches only the selected tab's own flag.
        /// </summary>
        private void btn_Configure_Click(object sender, EventArgs e)
        {
            // The shared confirm and dirty flags are raised only when every parameter is set.
            bool blAllValuesSet = !IsAnyValueRemaintoSet();
            if (blAllValuesSet)
            {
                blConfirmFlag = true;
                DirtyFlag = true;
                // Nothing here sets blConfirmFlag, DirtyFlag or IOWiz_HSCFLBase.ConfirmFlag to
                // false. After an earlier success, a failed Configure leaves all three true.
                IOWiz_HSCFLBase.ConfirmFlag = blConfirmFlag;
            }

            // Cases 0 to 7 match tabs X0 to X7. Any other SelectedIndex skips everything below, so
            // only the shared flags above can change.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    {
                        // The per-tab flag follows the check. It is copied to IOWiz_HSCFLBase
                        // only when the check passes, so a failed Configure leaves the copy as
                        // the last confirm set it.
                        btnConfigFlag0 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            IOWiz_HSCFLBase.ConfirmFlagFLBase0 = btnConfigFlag0;
                            // ValidationTab0 runs before AddConfigureValueForTab0. This way tabs
                            // X1 and X4 are switched on or off from the X0 settings that were just
                            // accepted, before those values are passed on.
                            ValidationTab0();
                            AddConfigureValueForTab0();
                        }
                    }
                    break;

                case 1:
                    {
                        btnConfigFlag1 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            IOWiz_HSCFLBase.ConfirmFlagFLBase1 = btnConfigFlag1;
                            // ValidationTab1 changes only tabpage_X0, turning it off for reset
                            // index 2 with Single Phase Input on X1.
                            ValidationTab1();
                            AddConfigureValueForTab1();
                        }
                    }
                    break;

                case 2:
                    {
                        btnConfigFlag2 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            IOWiz_HSCFLBase.ConfirmFlagFLBase2 = btnConfigFlag2;
                            // ValidationTab2 turns tabs X3 and X6 on or off from the X2 settings,
                            // in the same pattern ValidationTab0 uses for X1 and X4.
                            ValidationTab2();
                            AddConfigureValueForTab2();
                        }
                    }
                    break;

                case 3:
                    {
                        btnConfigFlag3 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            IOWiz_HSCFLBase.ConfirmFlagFLBase3 = btnConfigFlag3;
                            // ValidationTab3 changes only tabpage_X2, mirroring what
                            // ValidationTab1 does for tabpage_X0.
                            ValidationTab3();
                            AddConfigureValueForTab3();
                        }
                    }
                    break;

                case 4:
                    {
                        btnConfigFlag4 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            IOWiz_HSCFLBase.ConfirmFlagFLBase4 = btnConfigFlag4;
                            // Tabs X4 to X7 follow the same order: per-tab flag, copy to
                            // IOWiz_HSCFLBase, tab validation, then storing the values.
                            ValidationTab4();
                            AddConfigureValueForTab4();
                        }
                    }
                    break;

                case 5:
                    {
                        btnConfigFlag5 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            IOWiz_HSCFLBase.ConfirmFlagFLBase5 = btnConfigFlag5;
                            ValidationTab5();
                            AddConfigureValueForTab5();

                        }
                    }
                    break;

                case 6:
                    {
                        btnConfigFlag6 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            IOWiz_HSCFLBase.ConfirmFlagFLBase6 = btnConfigFlag6;
                            ValidationTab6();
                            AddConfigureValueForTab6();
                        }
                    }
                    break;

                case 7:
                    {
                        btnConfigFlag7 = blAllValuesSet;
                        if (blAllValuesSet)
                        {
                            // As in every case, AddConfigureValueForTab7 is not called when the
                            // check failed.
                            IOWiz_HSCFLBase.ConfirmFlagFLBase7 = btnConfigFlag7;
                            ValidationTab7();
                            AddConfigureValueForTab7();
                        }
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Returns true, after showing an error, when the selected tab still has a required choice
        /// at index 0, and returns false when all are set. The verdict travels through the shared
        /// field temp. Each setValueValidationTabN first resets temp to "0" and sets it to "1" on
        /// the first missing choice, so temp must be read only after that call.
        /// </summary>
        private bool IsAnyValueRemaintoSet()
        {
            // If SelectedIndex is -1 or above 7, no case runs and temp keeps the value left by the
            // last validation. The result then repeats that earlier verdict.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    setValueValidationTab0();
                    // Clearing btnConfigFlag0 marks tab X0 as not confirmed. btn_Configure_Click
                    // later assigns the same false value again from its own result.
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
            // temp is read once after the switch, so the error message appears at most once per
            // call, whichever tab failed.
            if (temp == "1")
            {
                MessageBox.Show("Please select all the parameters.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;// some Parameter have non Value
             }
          return false; // All Parameter have Some Value.
            
        }
     #region :SetValueValidation

        /// <summary>
        /// Checks tab X0 in a fixed order and stops at the first combo still at index 0, which
        /// counts as no selection. Configuration mode, input control and reset selection are always
        /// required. The extra required combos depend on the exact text of the mode. Example: with
        /// mode "Quadrature" and cmbBx_Modes at index 2, the mode checks pass without looking at
        /// edge selection or counting direction.
        /// </summary>
        private void setValueValidationTab0()
        {
            // temp is a shared field, so it is reset before any check. Otherwise a "1" left by an
            // earlier failed call would make this tab fail even when every choice is made.
            temp = "0";
            if (cmb_ConfigurationModeX0.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_HSInputControl.SelectedIndex == 0)
            {
                temp = "1";
                return;
               
            }
            if (cmbBx_ResetSel.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            // The modes are compared by their displayed text, so these checks depend on the exact
            // item strings. A mode whose text matches none of the three skips every mode-specific
            // check.
            if (cmb_ConfigurationModeX0.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                // Single Phase Two Input needs both a counting mode and an edge selection, but no
                // counting direction.
                if (cmbBx_EdgeSelectionX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                
            }
            else if (cmb_ConfigurationModeX0.Text == "Quadrature")
            {
                // Quadrature needs only the counting mode.
                if (cmbBx_Modes.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
            }
            else if (cmb_ConfigurationModeX0.Text == "Single Phase Input")
            {
                // Single Phase Input needs an edge selection and a counting direction, but no
                // counting mode.
                if (cmbBx_EdgeSelectionX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_CountingDirectionX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                   
                }
               
            }//  check COmpare Action on Preset 
            // A preset value is required only while action on preset is checked; otherwise
            // cmbBx_PresetValueX0 may stay at index 0.
            if (chkBx_actionOnPreset.Checked)
            {
                if (cmbBx_PresetValueX0.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                   
                }
            }
            //Execute Logic ActionOnPreset
            if (rdbtn_ExecuteLogicCH0.Checked)
            {
                // A logic block is required only when the list has more than one item. With one
                // item, or none, index 0 or no selection is accepted. This is the last check, so
                // temp is set without an early return.
                if (cmb_ExecuteLogicBlock.Items.Count > 1 && cmb_ExecuteLogicBlock.SelectedIndex == 0)
                {
                    temp = "1";
                   
                }
            }
               
            }

        /// <summary>
        /// Applies the tab X0 rules to the X1 controls in the same order, with the same
        /// first-failure exit through temp.
        /// </summary>
        private void setValueValidationTab1()
        {
            temp = "0";
            if (cmb_ConfigurationModeX1.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_HSInputControl1.SelectedIndex == 0)
            {

                temp = "1";
                return;
               
            }
            if (cmbBx_ResetSel1.SelectedIndex == 0)
            {
                temp = "1";
                return;
               
            }
            // Both Single Phase Two Input and Quadrature read cmbBx_Modes1; only the two-input
            // mode also requires cmbBx_EdgeSelectionX1.
            if (cmb_ConfigurationModeX1.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_EdgeSelectionX1.SelectedIndex == 0)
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
                if (cmbBx_CountingDirectionX1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }

            }
            //check Compare Action on Preset
            if (chkBx_actionOnPreset1.Checked)
            {
                if (cmbBx_PresetValueX1.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
            }
            if (rdbtn_ExecuteLogicCH1.Checked)
            {
                // The logic block list must hold more than one item before index 0 counts as unset
                // on tab X1.
                if (cmb_ExecuteLogicBlock1.Items.Count > 1 && cmb_ExecuteLogicBlock1.SelectedIndex == 0)
                {
                    temp = "1";
                   
                }
            }

        }
        /// <summary>
        /// Applies the tab X0 rules to the X2 controls. The first combo found at index 0 sets temp
        /// to "1" and ends the check.
        /// </summary>
        private void setValueValidationTab2()
        {
            temp = "0";
            if (cmb_ConfigurationModeX2.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_HSInputControl2.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_ResetSel2.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_EdgeSelectionX2.SelectedIndex == 0)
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
                // Single Phase Input on X2 requires an edge selection and a counting direction,
                // checked in that order.
                if (cmbBx_EdgeSelectionX2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_CountingDirectionX2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }

            }
            //check compare Action on preset.
            if (chkBx_actionOnPreset2.Checked)
            {
                if (cmbBx_PresetValueX2.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                   
                }
            }
            //validation for executeLogic action
            if (rdbtn_ExecuteLogicCH2.Checked)
            {
                // On tab X2, an execute-logic list with one item or none never fails this check.
                if (cmb_ExecuteLogicBlock2.Items.Count > 1 && cmb_ExecuteLogicBlock2.SelectedIndex == 0)
                {
                    temp = "1";
                   
                }
            }



        }
        /// <summary>
        /// Applies the tab X0 rules to the X3 controls, from the mode combo down to the
        /// execute-logic block.
        /// </summary>
        private void setValueValidationTab3()
        {
            temp = "0";
            if (cmb_ConfigurationModeX3.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_HSInputControl3.SelectedIndex == 0)
            {

                temp = "1";
                return;
               
            }
            if (cmbBx_ResetSel3.SelectedIndex == 0)
            {
                temp = "1";
                return;
               
            }
            // The mode text decides which of cmbBx_Modes3, cmbBx_EdgeSelectionX3 and
            // cmbBx_CountingDirectionX3 must be set.
            if (cmb_ConfigurationModeX3.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                   
                }
                if (cmbBx_EdgeSelectionX3.SelectedIndex == 0)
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
                if (cmbBx_CountingDirectionX3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }

            }

            //Compare check action on Preset
            if (chkBx_actionOnPreset3.Checked)
            {
                if (cmbBx_PresetValueX3.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
            }
            //Execute Logic Validation 
            if (rdbtn_ExecuteLogicCH3.Checked)
            {
                // Tab X3 requires a logic block only when rdbtn_ExecuteLogicCH3 is checked and the
                // list has more than one item.
                if (cmb_ExecuteLogicBlock3.Items.Count > 1 && cmb_ExecuteLogicBlock3.SelectedIndex == 0)
                {
                    temp = "1";
                    
                }
            }


        }
        /// <summary>
        /// Applies the tab X0 rules to the X4 controls. cmb_ConfigurationModeX4 is also the combo
        /// whose index 3 QuadratureHighFrevalidation watches.
        /// </summary>
        private  void setValueValidationTab4()
        {
            temp = "0";
            if (cmb_ConfigurationModeX4.SelectedIndex == 0)
            {
                temp = "1";
                return;
               
            }
            if (cmbBx_HSInputControl4.SelectedIndex == 0)
            {
                
               temp = "1";
               return;
               
            }
            if (cmbBx_ResetSel4.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            // Example: mode "Single Phase Two Input" with cmbBx_Modes4 at index 1 and
            // cmbBx_EdgeSelectionX4 at index 0 fails here, before the preset and logic checks run.
            if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_EdgeSelectionX4.SelectedIndex == 0)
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
                if (cmbBx_CountingDirectionX4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                   
                }

            }


            //Compare check action on Preset
            if (chkBx_actionOnPreset4.Checked)
            {
                if (cmbBx_PresetValueX4.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                   
                }
            }

            //Exceute Logic Validation
            if (rdbtn_ExecuteLogicCH4.Checked)
            {
                // Same execute-logic rule as the earlier tabs, applied to cmb_ExecuteLogicBlock4.
                if (cmb_ExecuteLogicBlock4.Items.Count > 1 && cmb_ExecuteLogicBlock4.SelectedIndex== 0)
                {
                    temp = "1";
                    
                }
            }

        }
        /// <summary>
        /// Applies the tab X0 rules to the X5 controls, with the same order and the same early
        /// return on the first unset combo.
        /// </summary>
        private void setValueValidationTab5()
        {
                temp = "0";
                if (cmb_ConfigurationModeX5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_HSInputControl5.SelectedIndex == 0)
                {

                    temp = "1";
                    return;
                    
                }
                if (cmbBx_ResetSel5.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmb_ConfigurationModeX5.Text == "Single Phase Two Input")
                {
                    if (cmbBx_Modes5.SelectedIndex == 0)
                    {
                       temp = "1";
                        return;
                       
                    }
                    if (cmbBx_EdgeSelectionX5.SelectedIndex == 0)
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
                    if (cmbBx_CountingDirectionX5.SelectedIndex == 0)
                    {
                        temp = "1";
                        return;
                        
                    }

                }

              
               //Compare check action on Preset
                if (chkBx_actionOnPreset5.Checked)
                {
                    // With action on preset checked, index 0 of cmbBx_PresetValueX5 fails the tab.
                    if(cmbBx_PresetValueX5.SelectedIndex == 0)
                    {
                        temp = "1";
                        return;
                       
                   }
                }

                //Check Execute Logic Validation
                if (rdbtn_ExecuteLogicCH5.Checked)
               {
                   // The logic block on X5 is required only when there is more than one item to
                   // choose from.
                   if (cmb_ExecuteLogicBlock5.Items.Count > 1 && cmb_ExecuteLogicBlock5.SelectedIndex == 0)
                   {
                       temp = "1";
                      
                   }
               }

            }
        /// <summary>
        /// Uses the same checks as the other tabs for X6. The execute-logic rule also requires
        /// rdbtn_ExecuteLogicCH6 to be enabled, so a checked but disabled radio button skips the
        /// block check.
        /// </summary>
        private void setValueValidationTab6()
        {
            temp = "0";
            if (cmb_ConfigurationModeX6.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_HSInputControl6.SelectedIndex == 0)
            {

                temp = "1";
                return;
                
            }
            if (cmbBx_ResetSel6.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            // cmb_ConfigurationModeX6 is also the combo QuadratureHighFrevalidation watches for
            // index 3 on tab X6.
            if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_EdgeSelectionX6.SelectedIndex == 0)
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
                if (cmbBx_CountingDirectionX6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }

            }
            //check compare Action on Preset
            if (chkBx_actionOnPreset6.Checked)
            {
                if (cmbBx_PresetValueX6.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                   
                }
            }
            //Execute Logic Validation 
            if (rdbtn_ExecuteLogicCH6.Checked && rdbtn_ExecuteLogicCH6.Enabled)
            {
                if (cmb_ExecuteLogicBlock6.Items.Count > 1 && cmb_ExecuteLogicBlock6.SelectedIndex == 0)
                {
                    temp = "1";
                   
                }
            }
        }
        /// <summary>
        /// Uses the same checks as tab X6 for the X7 controls, including the rule that
        /// rdbtn_ExecuteLogicCH7 must be enabled before the logic block is required.
        /// </summary>
        private void setValueValidationTab7()
        {
            temp = "0";
            if (cmb_ConfigurationModeX7.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_HSInputControl7.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmbBx_ResetSel7.SelectedIndex == 0)
            {
                temp = "1";
                return;
                
            }
            if (cmb_ConfigurationModeX7.Text == "Single Phase Two Input")
            {
                if (cmbBx_Modes7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
                if (cmbBx_EdgeSelectionX7.SelectedIndex == 0)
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
                if (cmbBx_CountingDirectionX7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }

            }
            // check compare action on preset.
            if (chkBx_actionOnPreset7.Checked)
            {
                // An unset preset value fails tab X7 only while chkBx_actionOnPreset7 is checked.
                if (cmbBx_PresetValueX7.SelectedIndex == 0)
                {
                    temp = "1";
                    return;
                    
                }
            }
            //  execute logic action
            if (rdbtn_ExecuteLogicCH7.Checked && rdbtn_ExecuteLogicCH7.Enabled)
            {
                if (cmb_ExecuteLogicBlock7.Items.Count > 1 && cmb_ExecuteLogicBlock7.SelectedIndex == 0)
                {
                    temp = "1";
                   
                }
            }
        }

        #endregion

        #region :Tab Validation

        /// <summary>
        /// Turns partner tabs X1 and X4 on or off from the reset selection and mode of X0. With
        /// reset index 2, Single Phase Two Input or Quadrature disables both, Single Phase Input
        /// disables only X1, and any other mode enables both. With any other reset index, X4 is
        /// always enabled and X1 is disabled only for the two-input and quadrature modes. Example:
        /// reset index 2 with Single Phase Input leaves X1 off and X4 on.
        /// </summary>
        private void ValidationTab0()
        {
            // Every branch sets both tabs explicitly. A partner tab disabled by an earlier
            // Configure on X0 is therefore enabled again once the new settings no longer call for
            // it.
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
        /// Only tabpage_X0 changes. It is disabled when X1 has reset index 2 with mode Single Phase
        /// Input, and enabled in every other case.
        /// </summary>
        private void ValidationTab1()
        {
            if (cmbBx_ResetSel1.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX1.Text == "Single Phase Input")
                {
                    tabpage_X0.Enabled = false;
                }
                else
                {
                    tabpage_X0.Enabled = true;
                }
            }
            else
            {
                tabpage_X0.Enabled = true;
            }
        }
        /// <summary>
        /// Mirrors ValidationTab0 for channel X2, with X3 in the place of X1 and X6 in the place of
        /// X4. Example: reset index 1 with Quadrature disables X3 and enables X6, while reset index
        /// 2 with Quadrature disables both.
        /// </summary>
        private void ValidationTab2()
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
            else if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")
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
        /// <summary>
        /// Mirrors ValidationTab1 for the X2/X3 pair. tabpage_X2 is disabled only for reset index 2
        /// with Single Phase Input on X3, and enabled otherwise.
        /// </summary>
        private void ValidationTab3()
        {
            if (cmbBx_ResetSel3.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX3.Text == "Single Phase Input")
                {
                    tabpage_X2.Enabled = false;
                }
                else
                {
                    tabpage_X2.Enabled = true;
                }
            }
            else
            {
                tabpage_X2.Enabled = true;
            }
        }

        #endregion
    }
}
