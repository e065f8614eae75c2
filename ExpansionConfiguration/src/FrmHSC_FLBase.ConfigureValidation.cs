/*
 * Checks the settings on the high-speed counter channel tabs of the form and turns tabs on or off
 * when channels conflict. The Configure handler first runs the completeness check for the selected
 * tab. That check calls the tab's setValueValidationTab method, which leaves "1" or "0" in the
 * shared temp field; a "1" shows an error and blocks the confirm. Only when nothing is missing are
 * the confirm flags raised and the tab's ValidationTab and AddConfigureValue methods run, in that
 * order. ValidationTab0 switches tabs 1 and 4 and then calls EnableDisableTabAsPID to disable
 * again any tab that ProductID excludes. HW_IntrptBlockList_Validation disables a tab whose
 * channel is listed as a hardware interrupt, and its channel-1 flag keeps tab 0 disabled through
 * ValidationTab1.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : System.Windows.Forms.Form
    {   
        /// <summary>
        /// Disables the tab with index pTabindex when ProductID is one of eleven listed IDs. Cases
        /// 1 and 3 through 7 test the same eleven IDs in different orders. Indexes 0 and 2, and any
        /// index outside 0 to 7, change nothing. The method never enables a tab, so callers that
        /// enable tabs must run it afterwards to disable again the ones the product does not have.
        /// </summary>
        private void EnableDisableTabAsPID(int pTabindex)
        {
            // Cleared first so that blUnUsedTab is true only when this call disabled the tab. For
            // example, ProductID 1751 with index 4 leaves it true, while the same product with
            // index 2 leaves it false.
            blUnUsedTab = false;
            switch (pTabindex)
            {
                // Tabs 0 and 2 have no product test, so this method never disables them.
                case 0:
                    break;
                case 1:
                    // The switch index matches the digit in the tab field's name: index 1 goes to
                    // tabPage_X1, index 3 to tabpage_X3, and so on up to 7.
                    if (ProductID == 1757 || ProductID == 1751 || ProductID == 1758 || ProductID == 1759 || ProductID == 1760 ||
                        ProductID == 1768 || ProductID == 1769 || ProductID == 1753 || ProductID == 1762 || ProductID == 1763 ||
                        ProductID == 1761)
                    {
                        tabPage_X1.Enabled = false;
                        blUnUsedTab = true;
                    }
                    break;
                case 2:
                    break;
                case 3:
                    if (ProductID == 1757 || ProductID == 1751 || ProductID == 1758 || ProductID == 1759 || ProductID == 1760 ||
                        ProductID == 1768 || ProductID == 1769 || ProductID == 1753 || ProductID == 1762 || ProductID == 1763 ||
                        ProductID == 1761)
                    {
                        tabpage_X3.Enabled = false;
                        blUnUsedTab = true;
                    }
                    break;
                // ValidationTab0 may have just enabled tabpage_X4, and it calls this case
                // afterwards, so the product test has the last word on tab 4.
                case 4:
                    if (ProductID == 1757 || ProductID == 1758 || ProductID == 1760 || ProductID == 1751 || ProductID == 1753 ||
                        ProductID == 1762 || ProductID == 1763 || ProductID == 1761 || ProductID == 1759 || ProductID == 1768 ||
                        ProductID == 1769)
                    {
                        tabpage_X4.Enabled = false;
                        blUnUsedTab = true;
                    }
                    break;
                case 5:
                    if (ProductID == 1757 || ProductID == 1758 || ProductID == 1760 || ProductID == 1759 || ProductID == 1751 ||
                        ProductID == 1768 || ProductID == 1769 || ProductID == 1753 || ProductID == 1762 || ProductID == 1763 ||
                        ProductID == 1761)
                    {
                        tabpage_X5.Enabled = false;
                        blUnUsedTab = true;
                    }
                    break;
                case 6:
                    if (ProductID == 1757 || ProductID == 1758 || ProductID == 1760 || ProductID == 1759 || ProductID == 1751 ||
                        ProductID == 1768 || ProductID == 1769 || ProductID == 1753 || ProductID == 1762 || ProductID == 1763 ||
                        ProductID == 1761)
                    {
                        tabpage_X6.Enabled = false;
                        blUnUsedTab = true;
                    }
                    break;
                case 7:
                    if (ProductID == 1757 || ProductID == 1758 || ProductID == 1760 || ProductID == 1759 || ProductID == 1751 ||
                        ProductID == 1768 || ProductID == 1769 || ProductID == 1753 || ProductID == 1762 || ProductID == 1763 ||
                        ProductID == 1761)
                    {
                        tabpage_X7.Enabled = false;
                        blUnUsedTab = true;
                    }
                    break;

            }
        }

        /// <summary>
        /// Looks for the channel of tab TabIndex in the hardware-interrupt channel lists. If it is
        /// found while IsFormOpen is true and the tab is still enabled, the method shows an error
        /// and disables that tab. Tab index k corresponds to channel k + 1, so TabIndex 2 matches
        /// channel number 3 and disables tabpage_X2. Because only the channel equal to TabIndex + 1
        /// passes the test, at most one case of the switch can act in a call.
        /// </summary>
        private void HW_IntrptBlockList_Validation(int TabIndex)
        {
            try
            {
                // The channel scan below runs once for each entry of HW_IntrptBlockList, so an
                // empty list skips every check. After the first match disables the tab, the
                // Enabled test in each case keeps later passes from showing the message again.
                for (int HWL = 0; HWL < HW_IntrptBlockList.Count; HWL++ )
                {
                    // Each entry of HW_IntrptChanelInfo is cast to an ArrayList of channel
                    // numbers. An entry of another type makes the cast throw, and the catch below
                    // then ends the whole scan.
                    for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                    {
                        ArrayList HWIntrptChannelInfo = new ArrayList();
                        HWIntrptChannelInfo = (ArrayList)HW_IntrptChanelInfo[i];
                        byte channelno;
                        for (int j = 0; j < HWIntrptChannelInfo.Count; j++)
                        {
                            // Convert.ToByte accepts numbers and numeric strings from 0 to 255. A
                            // value outside that range, or one that is not numeric, throws, and
                            // the remaining entries are left unchecked.
                            channelno = System.Convert.ToByte(HWIntrptChannelInfo[j]);
                            // Channels are numbered from 1 while tab indexes start at 0, hence the
                            // + 1.
                            if ((TabIndex + 1) == channelno)
                            {
                                switch (channelno)
                                {
                                    case 1:
                                        // Nothing happens unless IsFormOpen is true. The Enabled
                                        // test stops a tab that is already disabled from being
                                        // reported twice.
                                        if (IsFormOpen && (tabpage_X0.Enabled == true))
                                        {
                                            MessageBox.Show("Channel 1 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // Only channel 1 records its conflict in a field; no
                                            // other case sets a flag. ValidationTab1 reads
                                            // IsHW_inrruptDefineForCH1 and keeps tabpage_X0
                                            // disabled while it is true.
                                            IsHW_inrruptDefineForCH1 = true;
                                            // setValueValidationTab0 treats mode index 0 as not
                                            // chosen, so after this reset, Configure on tab 0
                                            // reports missing parameters until a mode is picked
                                            // again.
                                            cmb_ConfigurationModeX0.SelectedIndex = 0;
                                            tabpage_X0.Enabled = false;
                                        }
                                        break;
                                    case 2:
                                        if (IsFormOpen && (tabPage_X1.Enabled == true))
                                        {
                                            MessageBox.Show("Channel 2 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabPage_X1.Enabled = false;
                                        }
                                        break;
                                    case 3:
                                        if (IsFormOpen && (tabpage_X2.Enabled == true))
                                        {
                                            MessageBox.Show("Channel 3 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X2.Enabled = false;
                                        }
                                        break;
                                    case 4:
                                        if (IsFormOpen && (tabpage_X3.Enabled == true))
                                        {
                                            MessageBox.Show("Channel 4 is already configured as hardware interrupt, so this channel can not used for HSC .", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X3.Enabled = false;
                                        }
                                        break;
                                    case 5:
                                        if (IsFormOpen && (tabpage_X4.Enabled == true))
                                        {
                                            MessageBox.Show("Channel 5 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X4.Enabled = false;
                                        }
                                        break;
                                    case 6:
                                        if (IsFormOpen && (tabpage_X5.Enabled == true))
                                        {
                                            MessageBox.Show("Channel 6 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X5.Enabled = false;
                                        }
                                        break;
                                    case 7:
                                        if (IsFormOpen && (tabpage_X6.Enabled == true))
                                        {
                                            MessageBox.Show("Channel 7 is already configured as hardware interrupt, so this channel can not used for HSC.", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tabpage_X6.Enabled = false;
                                        }
                                        break;
                                    case 8:
                                        if (IsFormOpen && (tabpage_X7.Enabled == true))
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
            catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// Handles the Configure button for the tab currently selected. The completeness check
        /// runs first, and the confirm flags are raised only when it passes. When fields are
        /// missing, the per-tab flag is cleared and the shared IOWiz_HSCFLBase flag keeps the
        /// value of the last confirm.
        /// </summary>
        private void btn_Configure_Click(object sender, EventArgs e)
        {
            // IsAnyValueRemaintoSet must run first, because it fills the shared temp field and
            // shows the error message itself. The result here only decides which flags are raised.
            // Example: on tab 3 with mode 1 and no counting direction chosen, it returns true,
            // blAllValuesSet is false, and btnConfigFlag3 ends false.
            bool blAllValuesSet = !IsAnyValueRemaintoSet();
            if (blAllValuesSet)
            {
                // These shared flags are set before the switch, so they are raised even when
                // SelectedIndex matches none of the cases below.
                blConfirmFlag = true;
                DirtyFlag = true;
                IOWiz_HSCFLBase.ConfirmFlag = blConfirmFlag;
            }
            // Every case follows the same pattern for the selected tab N: store the check result
            // in btnConfigFlagN, and only on success copy it to IOWiz_HSCFLBase.ConfirmFlagFLBaseN
            // and run ValidationTabN before AddConfigureValueForTabN. A SelectedIndex outside 0 to
            // 7 runs none of them.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    // Assigned in both outcomes. On failure IsAnyValueRemaintoSet has already
                    // cleared this flag, so the value is the same either way.
                    btnConfigFlag0 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase0 = btnConfigFlag0;
                        // The order is fixed: validation adjusts the enabled tabs first, and the
                        // values are added afterwards.
                        ValidationTab0();
                        AddConfigureValueForTab0();
                    }
                    break;
                case 1:
                    btnConfigFlag1 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase1 = btnConfigFlag1;
                        // ValidationTab1 can re-enable tab 0, but not while channel 1 is a hardware
                        // interrupt.
                        ValidationTab1();
                        AddConfigureValueForTab1();
                    }
                    break;
                case 2:
                    btnConfigFlag2 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase2 = btnConfigFlag2;
                        ValidationTab2();
                        AddConfigureValueForTab2();
                    }
                    break;
                case 3:
                    btnConfigFlag3 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase3 = btnConfigFlag3;
                        ValidationTab3();
                        AddConfigureValueForTab3();
                    }
                    break;
                case 4:
                    btnConfigFlag4 = blAllValuesSet;
                    if (blAllValuesSet)
                    {
                        IOWiz_HSCFLBase.ConfirmFlagFLBase4 = btnConfigFlag4;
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
        /// Returns true and shows one error when the selected tab still has a required choice at
        /// index 0, and false otherwise. It relies on the selected tab's setValueValidationTab
        /// method to leave "1" or "0" in temp, and reads temp both inside each case and after the
        /// switch. When SelectedIndex is outside 0 to 7, no method runs and the result comes from
        /// whatever temp held after the previous check.
        /// </summary>
        private bool IsAnyValueRemaintoSet()
        {
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    setValueValidationTab0();
                    // Clears the tab's configure flag at once; the caller then assigns it again
                    // from the return value.
                    if (temp == "1") btnConfigFlag0 = false;
                    break;
                case 1:
                    setValueValidationTab1();
                    if (temp == "1") btnConfigFlag1 = false;
                    break;
                case 2:
                    setValueValidationTab2();
                    if (temp == "1") btnConfigFlag2 = false;
                    break;
                case 3:
                    setValueValidationTab3();
                    if (temp == "1") btnConfigFlag3 = false;
                    break;
                case 4:
                    setValueValidationTab4();
                    if (temp == "1") btnConfigFlag4 = false;
                    break;
                case 5:
                    setValueValidationTab5();
                    if (temp == "1") btnConfigFlag5 = false;
                    break;
                case 6:
                    setValueValidationTab6();
                    if (temp == "1") btnConfigFlag6 = false;
                    break;
                case 7:
                    setValueValidationTab7();
                    if (temp == "1") btnConfigFlag7 = false;
                    break;
            }
            // temp is a string field shared with the setValueValidationTab methods, and only the
            // exact value "1" means something is missing.
            if (temp == "1")
            {
                System.Windows.Forms.MessageBox.Show("Please select all the parameters.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Writes "1" to temp when a required choice for channel 0 is still at index 0, which this
        /// check treats as not chosen, and "0" when every required choice is set. Mode, high-speed
        /// input control and reset selection are tested first, in that order, and the first gap
        /// stops the check. Then mode 2 needs cmbBx_Modes and an edge, mode 3 needs cmbBx_Modes
        /// only, and mode 1 needs an edge and a counting direction; any other mode adds no mode
        /// test. The preset and execute-logic choices are tested last.
        /// </summary>
        private void setValueValidationTab0()
        {
            // Reset at the start so that a gap found by an earlier call cannot make this check
            // fail.
            temp = "0";
            if (cmb_ConfigurationModeX0.SelectedIndex == 0)
            {
                // The first three tests need no return, because the else chain skips every later
                // test once one of them fails.
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        // Trace: mode 2 with cmbBx_Modes at 1 and cmbBx_EdgeSelectionX0 at 0
                        // returns with "1". With the edge at 2, the check falls through to the
                        // preset and execute-logic tests.
                        if ((cmb_ConfigurationModeX0.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX0.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX0.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX0.SelectedIndex == 1))
                                {
                                    if ((cmbBx_EdgeSelectionX0.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX0.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        // A preset value is required only while the preset action is checked. When
                        // it is unchecked, cmbBx_PresetValueX0 is ignored whatever it shows.
                        if ((chkBx_actionOnPreset.Checked == true))
                        {
                            if ((cmbBx_PresetValueX0.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        if ((rdbtn_ExecuteLogicCH0.Checked == true))
                        {
                            // An empty block list lets the execute-logic option pass, since there
                            // is no block to pick. With items present, index 0 fails and index 1
                            // or above passes.
                            if (((cmb_ExecuteLogicBlock.Items.Count > 0)) & ((cmb_ExecuteLogicBlock.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Applies the same rules as setValueValidationTab0 to the second tab's controls, whose
        /// names end in 1 or X1. Example: mode 3 with cmbBx_Modes1 at 2, preset unchecked, and
        /// execute logic checked with an empty cmb_ExecuteLogicBlock1 leaves temp at "0", so
        /// Configure goes ahead.
        /// </summary>
        private void setValueValidationTab1()
        {
            temp = "0";
            if (cmb_ConfigurationModeX1.SelectedIndex == 0)
            {
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl1.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel1.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        // Mode 3 needs no edge choice, so cmbBx_EdgeSelectionX1 at 0 passes when
                        // the mode is 3 but fails when it is 2 or 1.
                        if ((cmb_ConfigurationModeX1.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes1.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX1.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX1.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes1.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX1.SelectedIndex == 1))
                                {
                                    if ((cmbBx_EdgeSelectionX1.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX1.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        if ((chkBx_actionOnPreset1.Checked == true))
                        {
                            if ((cmbBx_PresetValueX1.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        if ((rdbtn_ExecuteLogicCH1.Checked == true))
                        {
                            if (((cmb_ExecuteLogicBlock1.Items.Count > 0)) & ((cmb_ExecuteLogicBlock1.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Applies the same checks to the third tab's controls, numbered 2. Example: mode 1 with
        /// cmbBx_EdgeSelectionX2 at 1 and cmbBx_CountingDirectionX2 at 0 stops at the direction
        /// test with temp "1"; in mode 2 the direction would not be read at all.
        /// </summary>
        private void setValueValidationTab2()
        {
            temp = "0";
            if (cmb_ConfigurationModeX2.SelectedIndex == 0)
            {
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl2.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel2.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        if ((cmb_ConfigurationModeX2.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes2.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX2.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX2.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes2.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX2.SelectedIndex == 1))
                                {
                                    // In mode 1, both the edge and the counting direction are
                                    // needed, and cmbBx_Modes2 is not read.
                                    if ((cmbBx_EdgeSelectionX2.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX2.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        if ((chkBx_actionOnPreset2.Checked == true))
                        {
                            if ((cmbBx_PresetValueX2.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        if ((rdbtn_ExecuteLogicCH2.Checked == true))
                        {
                            if (((cmb_ExecuteLogicBlock2.Items.Count > 0)) & ((cmb_ExecuteLogicBlock2.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Applies the same checks to the fourth tab's controls, numbered 3. A mode index of 4 or
        /// higher, if the list has one, gets no mode-specific test and goes straight to the preset
        /// and execute-logic tests.
        /// </summary>
        private void setValueValidationTab3()
        {
            temp = "0";
            if (cmb_ConfigurationModeX3.SelectedIndex == 0)
            {
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl3.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel3.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        if ((cmb_ConfigurationModeX3.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes3.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX3.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX3.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes3.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX3.SelectedIndex == 1))
                                {
                                    if ((cmbBx_EdgeSelectionX3.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX3.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        // Example: preset checked with cmbBx_PresetValueX3 at 0 fails even when
                        // every mode field is set.
                        if ((chkBx_actionOnPreset3.Checked == true))
                        {
                            if ((cmbBx_PresetValueX3.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        if ((rdbtn_ExecuteLogicCH3.Checked == true))
                        {
                            if (((cmb_ExecuteLogicBlock3.Items.Count > 0)) & ((cmb_ExecuteLogicBlock3.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Applies the same checks to the fifth tab's controls, numbered 4. ValidationTab0 and
        /// EnableDisableTabAsPID can disable tabpage_X4, but this check does not look at whether
        /// the tab is enabled.
        /// </summary>
        private void setValueValidationTab4()
        {
            temp = "0";
            if (cmb_ConfigurationModeX4.SelectedIndex == 0)
            {
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl4.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel4.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        if ((cmb_ConfigurationModeX4.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes4.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX4.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX4.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes4.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX4.SelectedIndex == 1))
                                {
                                    if ((cmbBx_EdgeSelectionX4.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX4.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        if ((chkBx_actionOnPreset4.Checked == true))
                        {
                            if ((cmbBx_PresetValueX4.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        // The radio button's Enabled state is not tested here, unlike in the
                        // checks for tabs 6 and 7, so a checked but disabled option still requires
                        // a block.
                        if ((rdbtn_ExecuteLogicCH4.Checked == true))
                        {
                            if (((cmb_ExecuteLogicBlock4.Items.Count > 0)) & ((cmb_ExecuteLogicBlock4.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Applies the same checks to the sixth tab's controls, numbered 5. Example:
        /// cmb_ConfigurationModeX5 at 2, cmbBx_HSInputControl5 at 1 and cmbBx_ResetSel5 at 0 stops
        /// at the reset test with temp "1", before any mode field is read.
        /// </summary>
        private void setValueValidationTab5()
        {
            temp = "0";
            if (cmb_ConfigurationModeX5.SelectedIndex == 0)
            {
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl5.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel5.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        if ((cmb_ConfigurationModeX5.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes5.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX5.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX5.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes5.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX5.SelectedIndex == 1))
                                {
                                    if ((cmbBx_EdgeSelectionX5.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX5.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        if ((chkBx_actionOnPreset5.Checked == true))
                        {
                            if ((cmbBx_PresetValueX5.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        // With a non-empty cmb_ExecuteLogicBlock5, index 0 fails and any higher
                        // index passes.
                        if ((rdbtn_ExecuteLogicCH5.Checked == true))
                        {
                            if (((cmb_ExecuteLogicBlock5.Items.Count > 0)) & ((cmb_ExecuteLogicBlock5.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Applies the same checks to the seventh tab's controls, numbered 6. The difference is
        /// that the execute-logic block is required only when its radio button is both checked and
        /// enabled.
        /// </summary>
        private void setValueValidationTab6()
        {
            temp = "0";
            if (cmb_ConfigurationModeX6.SelectedIndex == 0)
            {
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl6.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel6.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        if ((cmb_ConfigurationModeX6.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes6.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX6.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX6.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes6.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX6.SelectedIndex == 1))
                                {
                                    if ((cmbBx_EdgeSelectionX6.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX6.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        if ((chkBx_actionOnPreset6.Checked == true))
                        {
                            if ((cmbBx_PresetValueX6.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        // Example: rdbtn_ExecuteLogicCH6 checked but disabled, with items in
                        // cmb_ExecuteLogicBlock6 and index 0 selected, leaves temp at "0".
                        if ((rdbtn_ExecuteLogicCH6.Checked == true & rdbtn_ExecuteLogicCH6.Enabled == true))
                        {
                            if (((cmb_ExecuteLogicBlock6.Items.Count > 0)) & ((cmb_ExecuteLogicBlock6.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Applies the same checks to the eighth tab's controls, numbered 7, including the extra
        /// Enabled test on the execute-logic radio button also used for tab 6.
        /// </summary>
        private void setValueValidationTab7()
        {
            temp = "0";
            if (cmb_ConfigurationModeX7.SelectedIndex == 0)
            {
                temp = "1";
            }
            else
                if (cmbBx_HSInputControl7.SelectedIndex == 0)
                {
                    temp = "1";
                }
                else
                    if (cmbBx_ResetSel7.SelectedIndex == 0)
                    {
                        temp = "1";
                    }
                    else
                    {
                        // Mode 2 needs both cmbBx_Modes7 and an edge. Because of the else-if, the
                        // edge is read only once a mode list entry is chosen.
                        if ((cmb_ConfigurationModeX7.SelectedIndex == 2))
                        {
                            if ((cmbBx_Modes7.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                            else
                                if ((cmbBx_EdgeSelectionX7.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                        }
                        else
                            if ((cmb_ConfigurationModeX7.SelectedIndex == 3))
                            {
                                if ((cmbBx_Modes7.SelectedIndex == 0))
                                {
                                    temp = "1";
                                    return;
                                }
                            }
                            else
                                if ((cmb_ConfigurationModeX7.SelectedIndex == 1))
                                {
                                    if ((cmbBx_EdgeSelectionX7.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                    if ((cmbBx_CountingDirectionX7.SelectedIndex == 0))
                                    {
                                        temp = "1";
                                        return;
                                    }
                                }
                        if ((chkBx_actionOnPreset7.Checked == true))
                        {
                            if ((cmbBx_PresetValueX7.SelectedIndex == 0))
                            {
                                temp = "1";
                                return;
                            }
                        }
                        // Both operands of & are evaluated, but the outcome matches &&: the block
                        // is required only when the option is checked and enabled.
                        if ((rdbtn_ExecuteLogicCH7.Checked == true & rdbtn_ExecuteLogicCH7.Enabled == true))
                        {
                            if (((cmb_ExecuteLogicBlock7.Items.Count > 0)) & ((cmb_ExecuteLogicBlock7.SelectedIndex == 0)))
                            {
                                temp = "1";
                                return;
                            }
                        }
                    }
        }

        /// <summary>
        /// Disables or re-enables tabs 1 and 4 depending on channel 0's reset selection and mode.
        /// With reset on 2 and mode 2 or 3, both tabs are disabled. With reset on 2 and mode 1,
        /// only tab 1 is disabled. With any other reset, modes 2 and 3 disable tab 1 alone. In
        /// every other case both tabs are re-enabled. Tabs the product lacks stay disabled.
        /// </summary>
        private void ValidationTab0()
        {
            // Worked case: reset 2 with mode 3 disables tabPage_X1 and tabpage_X4. Switching the
            // reset to 1 with the same mode enables tabpage_X4 again while tabPage_X1 stays off.
            if ((cmbBx_ResetSel.SelectedIndex == 2))
            {
                if ((cmb_ConfigurationModeX0.SelectedIndex == 2 || cmb_ConfigurationModeX0.SelectedIndex == 3))
                {
                    tabPage_X1.Enabled = false;
                    tabpage_X4.Enabled = false;
                }
                else
                    if ((cmb_ConfigurationModeX0.SelectedIndex == 1))
                    {
                        // Enabling here can undo a disable made by HW_IntrptBlockList_Validation
                        // on the same tab, because that cause is not checked.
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
                if ((cmb_ConfigurationModeX0.SelectedIndex == 2 || cmb_ConfigurationModeX0.SelectedIndex == 3))
                {
                    tabPage_X1.Enabled = false;
                    tabpage_X4.Enabled = true;
                }
                else
                {
                    tabpage_X4.Enabled = true;
                    tabPage_X1.Enabled = true;
                }
            // Runs after the enables above so that a product without tab 1 or 4 has it disabled
            // again. For ProductID 1760, both tabs end disabled whatever branch was taken.
            // Afterwards blUnUsedTab reflects only the tab 4 call.
            EnableDisableTabAsPID(1);
            EnableDisableTabAsPID(4);
        }

        /// <summary>
        /// Disables tab 0 only when channel 1 has reset selection 2 together with mode 1. Any other
        /// combination re-enables tab 0, unless it was disabled earlier for a hardware interrupt on
        /// channel 1.
        /// </summary>
        private void ValidationTab1()
        {
            // Example: reset 2 with mode 2, or reset 1 with mode 1, enables tabpage_X0 when
            // IsHW_inrruptDefineForCH1 is false. That flag is set by HW_IntrptBlockList_Validation
            // and never cleared in these methods, so once set it holds the tab disabled here.
            if ((cmbBx_ResetSel1.SelectedIndex == 2))
            {
                if ((cmb_ConfigurationModeX1.SelectedIndex == 1))
                    tabpage_X0.Enabled = false;
                else
                    tabpage_X0.Enabled = !IsHW_inrruptDefineForCH1;
            }
            else
                tabpage_X0.Enabled = !IsHW_inrruptDefineForCH1;
        }
    }
}
