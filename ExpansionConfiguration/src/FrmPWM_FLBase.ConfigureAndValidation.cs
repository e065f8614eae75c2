/*
 * Manages a three-tab PWM settings dialog, one tab each for channels Y0, Y2 and Y4, keeping for
 * each channel a set of stored fields that sit between the on-screen controls and the matching
 * members of IOWiz_PWMFLBase. The tab handler, which Reset also calls directly, reloads the active
 * tab: with zeros when the channel is unconfirmed both here and in IOWiz_PWMFLBase, or from the
 * stored fields when only IOWiz_PWMFLBase marks it confirmed. Configure checks that a mode other
 * than index 0 is chosen, copies the controls into the stored fields, and raises the confirm flags
 * and the per-mode flags. Close writes every channel's stored fields to IOWiz_PWMFLBase, but only
 * when DirtyFlag is set. The string field temp carries the result of the per-tab check to
 * IsAnyValueRemaintoSet, so the check must run before temp is read.
 */
namespace ExpansionConfiguration
{
    using System;
    using System.Windows.Forms;

    public partial class FrmPWM_FLBase : Form
    {
        /// <summary>
        /// Refreshes only the tab now selected. It reads neither sender nor e, which is why
        /// btnReset_Click can call it with nulls. One of two branches runs, and both need the
        /// channel to be unconfirmed in this form. When btnConfigFlag for that tab is already true,
        /// neither runs and the controls keep whatever they show, even edits made after Configure.
        /// </summary>
        private void TBC_PWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TBC_PWM.SelectedIndex == 0)
            {
                // Runs before any reset below, so it acts on the mode stored earlier, not on the
                // zeros written next. With mode 0 already stored, it clears all six mode flags for
                // Y0.
                SetConfigurationModeIndexFlagY0();
                // Unconfirmed here and in IOWiz_PWMFLBase: every control goes to zero and the
                // combo goes to index 0, the entry that the Configure check rejects.
                if (btnConfigFlagY0 == false && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 == false)
                {
                    this.cmb_ConfigurationModeY0.SelectedIndex = 0;
                    this.NUD_FreqReg_PDIR_Y0.Value = 0;
                    this.NUD_FreqReg_NormModeY0.Value = 0;
                    this.NUD_DutyCycleNormModeY0.Value = 0;
                    this.NUD_Freq_CCW_Y0.Value = 0;
                    this.NUD_MinFreq_FixPuls_Y0.Value = 0;
                    this.NUD_MaxFreq_FixPuls_Y0.Value = 0;
                    this.NUD_AcclrnTime_FixPuls_Y0.Value = 0;
                    this.NUD_DeAcclrnTime_FixPuls_Y0.Value = 0;
                    this.NUD_TotalPulse_FixPuls_Y0.Value = 0;
                    this.NUD_FreqReg_PDIR_RunTimeY0.Value = 0;
                    this.NUD_FreqReg_NormModeRunTimeY0.Value = 0;
                    this.NUD_DutyCycleNormModeRunTimeY0.Value = 0;
                    this.NUD_Freq_CCW_RunTimeY0.Value = 0;
                    // Copies the zeros just shown into the stored Y0 fields, so a later Close with
                    // DirtyFlag set writes zeros and mode 0 for this channel. Example: after Reset
                    // on a channel stored with mode 3, the stored mode becomes 0.
                    AddConfigureValueForTabY0();
                }
                else if (btnConfigFlagY0 == false && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 == true)
                {
                    // Confirmed only in IOWiz_PWMFLBase: the controls are refilled from the stored
                    // fields. A NumericUpDown.Value setter throws ArgumentOutOfRangeException when
                    // the number lies outside that control's Minimum and Maximum. The combo setter
                    // throws the same exception when the mode is not a valid item index.
                    this.cmb_ConfigurationModeY0.SelectedIndex = iPWM_ConfigratnModeY0;
                    this.NUD_FreqReg_PDIR_Y0.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY0);
                    this.NUD_FreqReg_NormModeY0.Value = Convert.ToInt32(i_NormMode_FreqY0);
                    this.NUD_DutyCycleNormModeY0.Value = Convert.ToUInt32(ui_NormMode_DutyCycleY0);
                    this.NUD_Freq_CCW_Y0.Value = Convert.ToInt32(i_CCW_FreqY0);
                    this.NUD_MinFreq_FixPuls_Y0.Value = Convert.ToInt32(i_FixPulse_minFreqY0);
                    this.NUD_MaxFreq_FixPuls_Y0.Value = Convert.ToInt32(i_FixPulse_maxFreqY0);
                    this.NUD_AcclrnTime_FixPuls_Y0.Value = Convert.ToUInt32(ui_FixPulse_AccTimeY0);
                    this.NUD_DeAcclrnTime_FixPuls_Y0.Value = Convert.ToUInt32(ui_FixPulse_DeAccTimeY0);
                    this.NUD_TotalPulse_FixPuls_Y0.Value = Convert.ToUInt32(ui_FixPulse_TotalPulsY0);
                    this.NUD_FreqReg_PDIR_RunTimeY0.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY0);
                    this.NUD_FreqReg_NormModeRunTimeY0.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY0);
                    this.NUD_DutyCycleNormModeRunTimeY0.Value = Convert.ToUInt32(ui_NormMode_DutyCycleRunTimeY0);
                    this.NUD_Freq_CCW_RunTimeY0.Value = Convert.ToInt32(i_CCW_FreqRunTimeY0);
                }
            }
            else if (this.TBC_PWM.SelectedIndex == 1)
            {
                // Same steps as the Y0 branch, using the Y2 controls, fields and confirm flags.
                SetConfigurationModeIndexFlagY2();
                if (btnConfigFlagY2 == false && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 == false)
                {
                    this.cmb_ConfigurationModeY2.SelectedIndex = 0;
                    this.NUD_FreqReg_PDIR_Y2.Value = 0;
                    this.NUD_FreqReg_NormModeY2.Value = 0;
                    this.NUD_DutyCycleNormModeY2.Value = 0;
                    this.NUD_Freq_CCW_Y2.Value = 0;
                    this.NUD_MinFreq_FixPuls_Y2.Value = 0;
                    this.NUD_MaxFreq_FixPuls_Y2.Value = 0;
                    this.NUD_AcclrnTime_FixPuls_Y2.Value = 0;
                    this.NUD_DeAcclrnTime_FixPuls_Y2.Value = 0;
                    this.NUD_TotalPulse_FixPuls_Y2.Value = 0;
                    this.NUD_FreqReg_PDIR_RunTimeY2.Value = 0;
                    this.NUD_FreqReg_NormModeRunTimeY2.Value = 0;
                    this.NUD_DutyCycleNormModeRunTimeY2.Value = 0;
                    this.NUD_Freq_CCW_RunTimeY2.Value = 0;
                    AddConfigureValueForTabY2();
                }
                else if (btnConfigFlagY2 == false && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 == true)
                {
                    this.cmb_ConfigurationModeY2.SelectedIndex = iPWM_ConfigratnModeY2;
                    this.NUD_FreqReg_PDIR_Y2.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY2);
                    this.NUD_FreqReg_NormModeY2.Value = Convert.ToInt32(i_NormMode_FreqY2);
                    this.NUD_DutyCycleNormModeY2.Value = Convert.ToUInt32(ui_NormMode_DutyCycleY2);
                    this.NUD_Freq_CCW_Y2.Value = Convert.ToInt32(i_CCW_FreqY2);
                    this.NUD_MinFreq_FixPuls_Y2.Value = Convert.ToInt32(i_FixPulse_minFreqY2);
                    this.NUD_MaxFreq_FixPuls_Y2.Value = Convert.ToInt32(i_FixPulse_maxFreqY2);
                    this.NUD_AcclrnTime_FixPuls_Y2.Value = Convert.ToUInt32(ui_FixPulse_AccTimeY2);
                    this.NUD_DeAcclrnTime_FixPuls_Y2.Value = Convert.ToUInt32(ui_FixPulse_DeAccTimeY2);
                    this.NUD_TotalPulse_FixPuls_Y2.Value = Convert.ToUInt32(ui_FixPulse_TotalPulsY2);
                    this.NUD_FreqReg_PDIR_RunTimeY2.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY2);
                    this.NUD_FreqReg_NormModeRunTimeY2.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY2);
                    this.NUD_DutyCycleNormModeRunTimeY2.Value = Convert.ToUInt32(ui_NormMode_DutyCycleRunTimeY2);
                    this.NUD_Freq_CCW_RunTimeY2.Value = Convert.ToInt32(i_CCW_FreqRunTimeY2);
                }
            }
            else if (this.TBC_PWM.SelectedIndex == 2)
            {
                // Same steps as the Y0 branch, using the Y4 controls, fields and confirm flags.
                SetConfigurationModeIndexFlagY4();
                if (btnConfigFlagY4 == false && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 == false)
                {
                    this.cmb_ConfigurationModeY4.SelectedIndex = 0;
                    this.NUD_FreqReg_PDIR_Y4.Value = 0;
                    this.NUD_FreqReg_NormModeY4.Value = 0;
                    this.NUD_DutyCycleNormModeY4.Value = 0;
                    this.NUD_Freq_CCW_Y4.Value = 0;
                    this.NUD_MinFreq_FixPuls_Y4.Value = 0;
                    this.NUD_MaxFreq_FixPuls_Y4.Value = 0;
                    this.NUD_AcclrnTime_FixPuls_Y4.Value = 0;
                    this.NUD_DeAcclrnTime_FixPuls_Y4.Value = 0;
                    this.NUD_TotalPulse_FixPuls_Y4.Value = 0;
                    this.NUD_FreqReg_PDIR_RunTimeY4.Value = 0;
                    this.NUD_FreqReg_NormModeRunTimeY4.Value = 0;
                    this.NUD_DutyCycleNormModeRunTimeY4.Value = 0;
                    this.NUD_Freq_CCW_RunTimeY4.Value = 0;
                    AddConfigureValueForTabY4();
                }
                else if (btnConfigFlagY4 == false && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 == true)
                {
                    this.cmb_ConfigurationModeY4.SelectedIndex = iPWM_ConfigratnModeY4;
                    this.NUD_FreqReg_PDIR_Y4.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY4);
                    this.NUD_FreqReg_NormModeY4.Value = Convert.ToInt32(i_NormMode_FreqY4);
                    this.NUD_DutyCycleNormModeY4.Value = Convert.ToUInt32(ui_NormMode_DutyCycleY4);
                    this.NUD_Freq_CCW_Y4.Value = Convert.ToInt32(i_CCW_FreqY4);
                    this.NUD_MinFreq_FixPuls_Y4.Value = Convert.ToInt32(i_FixPulse_minFreqY4);
                    this.NUD_MaxFreq_FixPuls_Y4.Value = Convert.ToInt32(i_FixPulse_maxFreqY4);
                    this.NUD_AcclrnTime_FixPuls_Y4.Value = Convert.ToUInt32(ui_FixPulse_AccTimeY4);
                    this.NUD_DeAcclrnTime_FixPuls_Y4.Value = Convert.ToUInt32(ui_FixPulse_DeAccTimeY4);
                    this.NUD_TotalPulse_FixPuls_Y4.Value = Convert.ToUInt32(ui_FixPulse_TotalPulsY4);
                    this.NUD_FreqReg_PDIR_RunTimeY4.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY4);
                    this.NUD_FreqReg_NormModeRunTimeY4.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY4);
                    this.NUD_DutyCycleNormModeRunTimeY4.Value = Convert.ToUInt32(ui_NormMode_DutyCycleRunTimeY4);
                    this.NUD_Freq_CCW_RunTimeY4.Value = Convert.ToInt32(i_CCW_FreqRunTimeY4);
                }
            }
        } // End TBC_PWM_SelectedIndexChanged
        /// <summary>
        /// Confirms the active tab's channel. The value check runs first, and these flags are set
        /// only when it passes, so a channel without a chosen mode neither counts as confirmed
        /// nor makes the dialog count as changed.
        /// </summary>
        private void btn_Configure_Click(object sender, EventArgs e)
        {
            // Copies values only when a mode other than index 0 is picked. Otherwise a message is
            // shown and the stored fields and flags keep their earlier contents.
            bool blAllValuesSet = IsAnyValueRemaintoSet() == false;
            if (blAllValuesSet)
            {
                // Dialog-wide flags. blConfirmFlag is pushed to IOWiz_PWMFLBase here and again on
                // Close, and DirtyFlag is what lets Close write all three channels.
                blConfirmFlag = true;
                DirtyFlag = true;
                // Pushed at once, so IOWiz_PWMFLBase sees the confirmation before the dialog
                // closes.
                IOWiz_PWMFLBase.ConfirmFlag = blConfirmFlag;
            }
            
            // Start with the active tab.
            switch (TBC_PWM.SelectedIndex)
            {
                // Order matters in each case. btnConfigFlag is raised and the controls are copied
                // before the flag method runs, so the flag for the newly chosen mode is set.
                // Example: picking mode 4 on Y0 and pressing Configure stores 4, then sets
                // ValueSetForcmbIndex4FlagY0. Calling the flag method first would mark the mode
                // stored earlier instead.
                case 0: // Tab-Y0
                    if (blAllValuesSet)
                    {
                        btnConfigFlagY0 = true;
                        IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 = btnConfigFlagY0;
                        // Stores the controls as the confirmed values. The same call in the tab
                        // handler stores zeros instead.
                        AddConfigureValueForTabY0();
                        SetConfigurationModeIndexFlagY0();
                    }
                    break;
                case 1: // Tab-Y2
                    if (blAllValuesSet)
                    {
                        btnConfigFlagY2 = true;
                        IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 = btnConfigFlagY2;
                        AddConfigureValueForTabY2();
                        SetConfigurationModeIndexFlagY2();
                    }
                    break;
                case 2: // Tab-Y4
                    if (blAllValuesSet)
                    {
                        btnConfigFlagY4 = true;
                        IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 = btnConfigFlagY4;
                        AddConfigureValueForTabY4();
                        SetConfigurationModeIndexFlagY4();
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Re-derives the mode flags for the active tab only, without copying any control values. A
        /// tab index outside 0 to 2 does nothing.
        /// </summary>
        private void Validation()
        {
            switch (TBC_PWM.SelectedIndex)
            {
                case 0: // Tab-Y0
                    SetConfigurationModeIndexFlagY0();
                    break;
                case 1: // Tab-Y2
                    SetConfigurationModeIndexFlagY2();
                    break;
                case 2: // Tab-Y4
                    SetConfigurationModeIndexFlagY4();
                    break;
           }
        } // End Validation

        /// <summary>
        /// Marks which modes have been confirmed on Y0, going by the stored mode rather than the
        /// combo. A nonzero mode sets only its own flag and clears none, so flags build up:
        /// confirming mode 2 and later mode 5 leaves both the index-2 and index-5 flags true.
        /// Nothing changes while the channel is unconfirmed, or for a mode outside 0 to 6 such as
        /// -1.
        /// </summary>
        private void SetConfigurationModeIndexFlagY0()
        {
            if (iPWM_ConfigratnModeY0 == 1 && btnConfigFlagY0 == true)
                ValueSetForcmbIndex1FlagY0 = true;
            else if (iPWM_ConfigratnModeY0 == 2 && btnConfigFlagY0 == true)
                ValueSetForcmbIndex2FlagY0 = true;
            else if (iPWM_ConfigratnModeY0 == 3 && btnConfigFlagY0 == true)
                ValueSetForcmbIndex3FlagY0 = true;
            else if (iPWM_ConfigratnModeY0 == 4 && btnConfigFlagY0 == true)
                ValueSetForcmbIndex4FlagY0 = true;
            else if (iPWM_ConfigratnModeY0 == 5 && btnConfigFlagY0 == true)
                ValueSetForcmbIndex5FlagY0 = true;
            else if (iPWM_ConfigratnModeY0 == 6 && btnConfigFlagY0 == true)
                ValueSetForcmbIndex6FlagY0 = true;

            // Stored mode 0 clears all six flags whether or not the channel is confirmed. Once the
            // tab handler has stored 0, the next call drops every earlier mark.
            if (iPWM_ConfigratnModeY0 == 0)
            {
                ValueSetForcmbIndex1FlagY0 = false;
                ValueSetForcmbIndex2FlagY0 = false;
                ValueSetForcmbIndex3FlagY0 = false;
                ValueSetForcmbIndex4FlagY0 = false;
                ValueSetForcmbIndex5FlagY0 = false;
                ValueSetForcmbIndex6FlagY0 = false;
            }
        }
        /// <summary>
        /// Same rule as the Y0 version, applied to the Y2 stored mode and flags.
        /// </summary>
        private void SetConfigurationModeIndexFlagY2()
        {
            if (iPWM_ConfigratnModeY2 == 1 && btnConfigFlagY2 == true)
                ValueSetForcmbIndex1FlagY2 = true;
            else if (iPWM_ConfigratnModeY2 == 2 && btnConfigFlagY2 == true)
                ValueSetForcmbIndex2FlagY2 = true;
            else if (iPWM_ConfigratnModeY2 == 3 && btnConfigFlagY2 == true)
                ValueSetForcmbIndex3FlagY2 = true;
            else if (iPWM_ConfigratnModeY2 == 4 && btnConfigFlagY2 == true)
                ValueSetForcmbIndex4FlagY2 = true;
            else if (iPWM_ConfigratnModeY2 == 5 && btnConfigFlagY2 == true)
                ValueSetForcmbIndex5FlagY2 = true;
            else if (iPWM_ConfigratnModeY2 == 6 && btnConfigFlagY2 == true)
                ValueSetForcmbIndex6FlagY2 = true;

            if (iPWM_ConfigratnModeY2 == 0)
            {
                ValueSetForcmbIndex1FlagY2 = false;
                ValueSetForcmbIndex2FlagY2 = false;
                ValueSetForcmbIndex3FlagY2 = false;
                ValueSetForcmbIndex4FlagY2 = false;
                ValueSetForcmbIndex5FlagY2 = false;
                ValueSetForcmbIndex6FlagY2 = false;
            }
        }
        /// <summary>
        /// Same rule as the Y0 version, applied to the Y4 stored mode and flags.
        /// </summary>
        private void SetConfigurationModeIndexFlagY4()
        {
            if (iPWM_ConfigratnModeY4 == 1 && btnConfigFlagY4 == true)
                ValueSetForcmbIndex1FlagY4 = true;
            else if (iPWM_ConfigratnModeY4 == 2 && btnConfigFlagY4 == true)
                ValueSetForcmbIndex2FlagY4 = true;
            else if (iPWM_ConfigratnModeY4 == 3 && btnConfigFlagY4 == true)
                ValueSetForcmbIndex3FlagY4 = true;
            else if (iPWM_ConfigratnModeY4 == 4 && btnConfigFlagY4 == true)
                ValueSetForcmbIndex4FlagY4 = true;
            else if (iPWM_ConfigratnModeY4 == 5 && btnConfigFlagY4 == true)
                ValueSetForcmbIndex5FlagY4 = true;
            else if (iPWM_ConfigratnModeY4 == 6 && btnConfigFlagY4 == true)
                ValueSetForcmbIndex6FlagY4 = true;
       
            if (iPWM_ConfigratnModeY4 == 0)
            {
                ValueSetForcmbIndex1FlagY4 = false;
                ValueSetForcmbIndex2FlagY4 = false;
                ValueSetForcmbIndex3FlagY4 = false;
                ValueSetForcmbIndex4FlagY4 = false;
                ValueSetForcmbIndex5FlagY4 = false;
                ValueSetForcmbIndex6FlagY4 = false;
            }
        }
        
        /// <summary>
        /// Copies every Y0 control into its stored field. In this file, this is the only path by
        /// which control edits reach the stored fields that Close hands to IOWiz_PWMFLBase.
        /// Convert.ToInt32 and Convert.ToUInt32 round a fractional decimal to the nearest integer,
        /// with ties to even, so 2.5 becomes 2 and 3.5 becomes 4. They throw OverflowException when
        /// the value does not fit, which for the unsigned fields means any negative number.
        /// </summary>
        private void AddConfigureValueForTabY0()
        {
            // SelectedIndex is -1 when the combo has no selection, and that value is stored as it
            // is.
            iPWM_ConfigratnModeY0 = this.cmb_ConfigurationModeY0.SelectedIndex;
            i_PDIR_NormPulse_FreqY0 = Convert.ToInt32(this.NUD_FreqReg_PDIR_Y0.Value);
            i_NormMode_FreqY0 = Convert.ToInt32(this.NUD_FreqReg_NormModeY0.Value);
            ui_NormMode_DutyCycleY0 = Convert.ToUInt32(this.NUD_DutyCycleNormModeY0.Value);
            i_CCW_FreqY0 = Convert.ToInt32(this.NUD_Freq_CCW_Y0.Value);
            i_FixPulse_minFreqY0 = Convert.ToInt32(this.NUD_MinFreq_FixPuls_Y0.Value);
            i_FixPulse_maxFreqY0 = Convert.ToInt32(this.NUD_MaxFreq_FixPuls_Y0.Value);
            ui_FixPulse_AccTimeY0 = Convert.ToUInt32(this.NUD_AcclrnTime_FixPuls_Y0.Value);
            ui_FixPulse_DeAccTimeY0 = Convert.ToUInt32(this.NUD_DeAcclrnTime_FixPuls_Y0.Value);
            ui_FixPulse_TotalPulsY0 = Convert.ToUInt32(this.NUD_TotalPulse_FixPuls_Y0.Value);
            i_PDIR_NormPulse_FreqRunTimeY0 = Convert.ToInt32(this.NUD_FreqReg_PDIR_RunTimeY0.Value);
            i_NormMode_FreqRunTimeY0 = Convert.ToInt32(this.NUD_FreqReg_NormModeRunTimeY0.Value);
            ui_NormMode_DutyCycleRunTimeY0 = Convert.ToUInt32(this.NUD_DutyCycleNormModeRunTimeY0.Value);
            i_CCW_FreqRunTimeY0 = Convert.ToInt32(this.NUD_Freq_CCW_RunTimeY0.Value);
        }
        /// <summary>
        /// Same copy as the Y0 version, for the Y2 controls and fields.
        /// </summary>
        private void AddConfigureValueForTabY2()
        {
            iPWM_ConfigratnModeY2 = this.cmb_ConfigurationModeY2.SelectedIndex;
            i_PDIR_NormPulse_FreqY2 = Convert.ToInt32(this.NUD_FreqReg_PDIR_Y2.Value);
            i_NormMode_FreqY2 = Convert.ToInt32(this.NUD_FreqReg_NormModeY2.Value);
            ui_NormMode_DutyCycleY2 = Convert.ToUInt32(this.NUD_DutyCycleNormModeY2.Value);
            i_CCW_FreqY2 = Convert.ToInt32(this.NUD_Freq_CCW_Y2.Value);
            i_FixPulse_minFreqY2 = Convert.ToInt32(this.NUD_MinFreq_FixPuls_Y2.Value);
            i_FixPulse_maxFreqY2 = Convert.ToInt32(this.NUD_MaxFreq_FixPuls_Y2.Value);
            ui_FixPulse_AccTimeY2 = Convert.ToUInt32(this.NUD_AcclrnTime_FixPuls_Y2.Value);
            ui_FixPulse_DeAccTimeY2 = Convert.ToUInt32(this.NUD_DeAcclrnTime_FixPuls_Y2.Value);
            ui_FixPulse_TotalPulsY2 = Convert.ToUInt32(this.NUD_TotalPulse_FixPuls_Y2.Value);
            i_PDIR_NormPulse_FreqRunTimeY2 = Convert.ToInt32(this.NUD_FreqReg_PDIR_RunTimeY2.Value);
            i_NormMode_FreqRunTimeY2 = Convert.ToInt32(this.NUD_FreqReg_NormModeRunTimeY2.Value);
            ui_NormMode_DutyCycleRunTimeY2 = Convert.ToUInt32(this.NUD_DutyCycleNormModeRunTimeY2.Value);
            i_CCW_FreqRunTimeY2 = Convert.ToInt32(this.NUD_Freq_CCW_RunTimeY2.Value);
        }
        /// <summary>
        /// Same copy as the Y0 version, for the Y4 controls and fields.
        /// </summary>
        private void AddConfigureValueForTabY4()
        {
            iPWM_ConfigratnModeY4 = this.cmb_ConfigurationModeY4.SelectedIndex;
            i_PDIR_NormPulse_FreqY4 = Convert.ToInt32(this.NUD_FreqReg_PDIR_Y4.Value);
            i_NormMode_FreqY4 = Convert.ToInt32(this.NUD_FreqReg_NormModeY4.Value);
            ui_NormMode_DutyCycleY4 = Convert.ToUInt32(this.NUD_DutyCycleNormModeY4.Value);
            i_CCW_FreqY4 = Convert.ToInt32(this.NUD_Freq_CCW_Y4.Value);
            i_FixPulse_minFreqY4 = Convert.ToInt32(this.NUD_MinFreq_FixPuls_Y4.Value);
            i_FixPulse_maxFreqY4 = Convert.ToInt32(this.NUD_MaxFreq_FixPuls_Y4.Value);
            ui_FixPulse_AccTimeY4 = Convert.ToUInt32(this.NUD_AcclrnTime_FixPuls_Y4.Value);
            ui_FixPulse_DeAccTimeY4 = Convert.ToUInt32(this.NUD_DeAcclrnTime_FixPuls_Y4.Value);
            ui_FixPulse_TotalPulsY4 = Convert.ToUInt32(this.NUD_TotalPulse_FixPuls_Y4.Value);
            i_PDIR_NormPulse_FreqRunTimeY4 = Convert.ToInt32(this.NUD_FreqReg_PDIR_RunTimeY4.Value);
            i_NormMode_FreqRunTimeY4 = Convert.ToInt32(this.NUD_FreqReg_NormModeRunTimeY4.Value);
            ui_NormMode_DutyCycleRunTimeY4 = Convert.ToUInt32(this.NUD_DutyCycleNormModeRunTimeY4.Value);
            i_CCW_FreqRunTimeY4 = Convert.ToInt32(this.NUD_Freq_CCW_RunTimeY4.Value);
        }
        /// <summary>
        /// Clears confirmation for the active tab, here and in IOWiz_PWMFLBase, then reruns the tab
        /// handler, which now takes its zeroing branch because both flags are false. Example:
        /// resetting Y2 sets both Y2 confirm flags false and zeroes the Y2 controls and stored
        /// fields. DirtyFlag then makes the next Close write those zeros. The other tabs and
        /// blConfirmFlag are left as they were.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            switch (TBC_PWM.SelectedIndex)
            {
                case 0: // Tab-Y0
                    DirtyFlag = true;
                    btnConfigFlagY0 = false;
                    IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 = btnConfigFlagY0;
                    // TBC_PWM.SelectedIndex is still the tab being reset, so the handler refreshes
                    // that same tab.
                    TBC_PWM_SelectedIndexChanged(null, null);
                    break;
                case 1: // Tab-Y2
                    DirtyFlag = true;
                    btnConfigFlagY2 = false;
                    IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 = btnConfigFlagY2;
                    TBC_PWM_SelectedIndexChanged(null, null);
                    break;
                case 2: // Tab-Y4
                    DirtyFlag = true;
                    btnConfigFlagY4 = false;
                    IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 = btnConfigFlagY4;
                    TBC_PWM_SelectedIndexChanged(null, null);
                    break;
            }
        }
        /// <summary>
        /// Without DirtyFlag, nothing is written back and the form just closes. With it, the stored
        /// fields of all three channels are written, not only those of changed tabs. The controls
        /// are not read, so an edit not followed by Configure is not passed on.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            if (DirtyFlag == true)
            {
                // Written again here. Configure has already pushed it whenever a check passed.
                IOWiz_PWMFLBase.ConfirmFlag = blConfirmFlag;
                IOWiz_PWMFLBase.btProdCode = (byte)ProductID;
                // In C#'s default unchecked context this cast narrows without a check. A stored
                // mode of -1 from an empty combo would arrive as 65535.
                IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY0 = (ushort)iPWM_ConfigratnModeY0;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY0 = i_PDIR_NormPulse_FreqY0;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY0 = i_NormMode_FreqY0;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY0 = ui_NormMode_DutyCycleY0;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY0 = i_CCW_FreqY0;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY0 = i_FixPulse_minFreqY0;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY0 = i_FixPulse_maxFreqY0;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY0 = ui_FixPulse_AccTimeY0;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY0 = ui_FixPulse_DeAccTimeY0;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY0 = ui_FixPulse_TotalPulsY0;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY0 = i_PDIR_NormPulse_FreqRunTimeY0;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY0 = i_NormMode_FreqRunTimeY0;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY0 = ui_NormMode_DutyCycleRunTimeY0;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY0 = i_CCW_FreqRunTimeY0;
                // For-Y2
                IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY2 = (ushort)iPWM_ConfigratnModeY2;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY2 = i_PDIR_NormPulse_FreqY2;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY2 = i_NormMode_FreqY2;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY2 = ui_NormMode_DutyCycleY2;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY2 = i_CCW_FreqY2;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY2 = i_FixPulse_minFreqY2;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY2 = i_FixPulse_maxFreqY2;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY2 = ui_FixPulse_AccTimeY2;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY2 = ui_FixPulse_DeAccTimeY2;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY2 = ui_FixPulse_TotalPulsY2;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY2 = i_PDIR_NormPulse_FreqRunTimeY2;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY2 = i_NormMode_FreqRunTimeY2;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY2 = ui_NormMode_DutyCycleRunTimeY2;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY2 = i_CCW_FreqRunTimeY2;
                // For-Y4
                IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY4 = (ushort)iPWM_ConfigratnModeY4;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY4 = i_PDIR_NormPulse_FreqY4;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY4 = i_NormMode_FreqY4;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY4 = ui_NormMode_DutyCycleY4;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY4 = i_CCW_FreqY4;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY4 = i_FixPulse_minFreqY4;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY4 = i_FixPulse_maxFreqY4;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY4 = ui_FixPulse_AccTimeY4;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY4 = ui_FixPulse_DeAccTimeY4;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY4 = ui_FixPulse_TotalPulsY4;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY4 = i_PDIR_NormPulse_FreqRunTimeY4;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY4 = i_NormMode_FreqRunTimeY4;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY4 = ui_NormMode_DutyCycleRunTimeY4;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY4 = i_CCW_FreqRunTimeY4;
            }
            // Cleared whether or not anything was written, before Close starts closing the form.
            IsFormOpen = false;
            this.Close();
        }
        /// <summary>
        /// Returns true, after showing an error box, when the active tab's combo is at index 0. The
        /// per-tab method reports through the shared field temp, so it must run before temp is
        /// read. With a tab index outside 0 to 2, no check runs and temp keeps the result of the
        /// last check.
        /// </summary>
        private bool IsAnyValueRemaintoSet()
        {
            switch (TBC_PWM.SelectedIndex)
            {
                case 0: // Tab_Y0
                    setValueValidationTabY0();
                    break;
                case 1: // Tab-Y2
                    setValueValidationTabY2();
                    break;
                case 2: // Tab-Y4
                    setValueValidationTabY4();
                    break;
            }
            if (temp == "1")
            {
                // The message box is modal, so the result reaches btn_Configure_Click only after
                // the user dismisses the box.
                MessageBox.Show("Please select the Configuration Mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Sets temp to "0" first, so a "1" left by an earlier failed check does not carry into
        /// this one. Only index 0 fails; an empty selection, index -1, passes.
        /// </summary>
        private void setValueValidationTabY0()
        {
            temp = "0";
            if (this.cmb_ConfigurationModeY0.SelectedIndex == 0)
            {
                temp = "1";
            }
        }
        /// <summary>
        /// Same check as the Y0 version, against the Y2 combo.
        /// </summary>
        private void setValueValidationTabY2()
        {
            temp = "0";
            if (this.cmb_ConfigurationModeY2.SelectedIndex == 0)
            {
                temp = "1";
            }
        }
        /// <summary>
        /// Same check as the Y0 version, against the Y4 combo.
        /// </summary>
        private void setValueValidationTabY4()
        {
            temp = "0";
            if (this.cmb_ConfigurationModeY4.SelectedIndex == 0)
            {
                temp = "1";
            }
        }
        /// <summary>
        /// Standard Windows Forms disposal. The designer's components container is released only on
        /// an explicit Dispose, not from a finalizer, and the base Form cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
