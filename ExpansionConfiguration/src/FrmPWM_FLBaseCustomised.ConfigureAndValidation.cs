/*
 * Keeps the four PWM tabs of this form (tab indexes 0 to 3, handled as Y0, Y2, Y4 and Y6) in step
 * with a set of stored fields and confirm flags for each tab. Confirm copies the current tab's
 * controls into its stored fields once every value is set, and reset clears that tab's confirm
 * flags. Switching tabs does one of three things: it zeroes an unconfirmed tab, refills the
 * controls of a tab confirmed only in the shared IOWiz_PWMFLBase flags, or leaves a tab confirmed
 * in this form as it is. Each tab has its own ValueSetForcmbIndex mode flags, derived from the
 * stored configuration mode rather than from the combo box. Reset reaches the zeroing path by
 * calling the tab handler directly, which works because the handler never reads its arguments.
 */
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmPWM_FLBaseCustomised  : Form    
    {
        //-----------------------EVENTS-----------------------------------//

        #region "Events"

        #region "TBC_PWM_SelectedIndexChanged -INdex Changed"
        private void TBC_PWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab takes one of three paths, chosen from two flags: this form's btnConfigFlag
            // and the matching shared ConfirmFlagPWMFLBase flag. With neither set, the tab is
            // zeroed. With only the shared one set, the tab is restored from the stored fields.
            // With this form's flag set, the controls are left untouched whatever the shared flag
            // says. Tab indexes other than 0 to 3 do nothing.
            if (this.TBC_PWM.SelectedIndex == 0)//For 0th TABYindex parameters
            {
                // Runs before either branch below, so the mode flags come from the mode stored
                // before this switch, not from anything this handler writes afterwards. For
                // example, a stored mode of 0 clears all six Y0 mode flags here even when the tab
                // is not confirmed.
                SetConfigurationModeIndexFlagY0();
                if (btnConfigFlagY0 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 != true)
                {
                    // Unconfirmed tab: the combo goes to its first item and every NumericUpDown
                    // goes to 0. NumericUpDown.Value throws ArgumentOutOfRangeException for a
                    // value outside the control's Minimum..Maximum, so each of these controls must
                    // allow 0.
                    this.cmb_ConfigurationModeY0.SelectedIndex = 0; this.NUD_FreqReg_PDIR_Y0.Value = 0; this.NUD_FreqReg_NormModeY0.Value = 0;
                    this.NUD_DutyCycleNormModeY0.Value = 0; this.NUD_Freq_CCW_Y0.Value = 0; this.NUD_MinFreq_FixPuls_Y0.Value = 0; this.NUD_MaxFreq_FixPuls_Y0.Value = 0;
                    this.NUD_AcclrnTime_FixPuls_Y0.Value = 0; this.NUD_DeAcclrnTime_FixPuls_Y0.Value = 0; this.NUD_TotalPulse_FixPuls_Y0.Value = 0; this.NUD_FreqReg_PDIR_RunTimeY0.Value = 0; this.NUD_FreqReg_NormModeRunTimeY0.Value = 0;
                    this.NUD_DutyCycleNormModeRunTimeY0.Value = 0; this.NUD_Freq_CCW_RunTimeY0.Value = 0;
                    // Writes the zeroed controls back into the stored fields. After this the Y0
                    // fields hold mode 0 and all values 0, and whatever was stored before is gone.
                    AddConfigureValueForTabY0();
                }
                else if (btnConfigFlagY0 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 == true)
                {
                    // Confirmed only in the shared flags: every control is refilled from the
                    // stored Y0 fields. The combo's SelectedIndex setter throws
                    // ArgumentOutOfRangeException unless the stored mode is -1 or a valid item
                    // index. Each NumericUpDown likewise throws if its stored value lies outside
                    // that control's range.
                    this.cmb_ConfigurationModeY0.SelectedIndex = iPWM_ConfigratnModeY0; this.NUD_FreqReg_PDIR_Y0.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY0);
                    this.NUD_FreqReg_NormModeY0.Value = Convert.ToInt32(i_NormMode_FreqY0);
                    // The ui_ fields are assigned straight to Value through the implicit
                    // uint-to-decimal conversion, while the i_ fields go through Convert.ToInt32
                    // first.
                    this.NUD_DutyCycleNormModeY0.Value = ui_NormMode_DutyCycleY0;
                    this.NUD_Freq_CCW_Y0.Value = Convert.ToInt32(i_CCW_FreqY0);
                    this.NUD_MinFreq_FixPuls_Y0.Value = Convert.ToInt32(i_FixPulse_minFreqY0);
                    this.NUD_MaxFreq_FixPuls_Y0.Value = Convert.ToInt32(i_FixPulse_maxFreqY0);
                    this.NUD_AcclrnTime_FixPuls_Y0.Value = ui_FixPulse_AccTimeY0;
                    this.NUD_DeAcclrnTime_FixPuls_Y0.Value = ui_FixPulse_DeAccTimeY0;
                    this.NUD_TotalPulse_FixPuls_Y0.Value = ui_FixPulse_TotalPulsY0;
                    this.NUD_FreqReg_PDIR_RunTimeY0.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY0);
                    this.NUD_FreqReg_NormModeRunTimeY0.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY0);
                    this.NUD_DutyCycleNormModeRunTimeY0.Value = ui_NormMode_DutyCycleRunTimeY0;
                    this.NUD_Freq_CCW_RunTimeY0.Value = Convert.ToInt32(i_CCW_FreqRunTimeY0);
                }

            }


            else if (this.TBC_PWM.SelectedIndex == 1)//For 1st index-Tab Y2 parameter
            {
                // Tab index 1 drives the Y2 controls and fields along the same three paths as Y0.
                // The mode flags again come from the Y2 mode stored before this handler runs.
                SetConfigurationModeIndexFlagY2();
                if (btnConfigFlagY2 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 != true)
                {
                    this.cmb_ConfigurationModeY2.SelectedIndex = 0; this.NUD_FreqReg_PDIR_Y2.Value = 0; this.NUD_FreqReg_NormModeY2.Value = 0;
                    this.NUD_DutyCycleNormModeY2.Value = 0; this.NUD_Freq_CCW_Y2.Value = 0; this.NUD_MinFreq_FixPuls_Y2.Value = 0; this.NUD_MaxFreq_FixPuls_Y2.Value = 0;
                    this.NUD_AcclrnTime_FixPuls_Y2.Value = 0; this.NUD_DeAcclrnTime_FixPuls_Y2.Value = 0; this.NUD_TotalPulse_FixPuls_Y2.Value = 0; this.NUD_FreqReg_PDIR_RunTimeY2.Value = 0; this.NUD_FreqReg_NormModeRunTimeY2.Value = 0;
                    this.NUD_DutyCycleNormModeRunTimeY2.Value = 0; this.NUD_Freq_CCW_RunTimeY2.Value = 0;
                    // Stores mode 0 and zero values as the Y2 fields.
                    AddConfigureValueForTabY2();

                }
                else if (btnConfigFlagY2 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 == true)
                {
                    // Refills the controls from the stored Y2 fields. The same range rules for the
                    // combo and NumericUpDown setters apply.
                    this.cmb_ConfigurationModeY2.SelectedIndex = iPWM_ConfigratnModeY2; this.NUD_FreqReg_PDIR_Y2.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY2);
                    this.NUD_FreqReg_NormModeY2.Value = Convert.ToInt32(i_NormMode_FreqY2);
                    this.NUD_DutyCycleNormModeY2.Value = ui_NormMode_DutyCycleY2;
                    this.NUD_Freq_CCW_Y2.Value = Convert.ToInt32(i_CCW_FreqY2);
                    this.NUD_MinFreq_FixPuls_Y2.Value = Convert.ToInt32(i_FixPulse_minFreqY2);
                    this.NUD_MaxFreq_FixPuls_Y2.Value = Convert.ToInt32(i_FixPulse_maxFreqY2);
                    this.NUD_AcclrnTime_FixPuls_Y2.Value = ui_FixPulse_AccTimeY2;
                    this.NUD_DeAcclrnTime_FixPuls_Y2.Value = ui_FixPulse_DeAccTimeY2;
                    this.NUD_TotalPulse_FixPuls_Y2.Value = ui_FixPulse_TotalPulsY2;
                    this.NUD_FreqReg_PDIR_RunTimeY2.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY2);
                    this.NUD_FreqReg_NormModeRunTimeY2.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY2);
                    this.NUD_DutyCycleNormModeRunTimeY2.Value = ui_NormMode_DutyCycleRunTimeY2;
                    this.NUD_Freq_CCW_RunTimeY2.Value = Convert.ToInt32(i_CCW_FreqRunTimeY2);

                }
            }






            else if (this.TBC_PWM.SelectedIndex == 2)//For 2nd TABY index parameters
            {
                // Tab index 2 maps to Y4, not Y2: index n always uses suffix Y(2n), so 0, 1, 2, 3
                // become Y0, Y2, Y4, Y6.
                SetConfigurationModeIndexFlagY4();

                if (btnConfigFlagY4 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 != true)
                {
                    this.cmb_ConfigurationModeY4.SelectedIndex = 0; this.NUD_FreqReg_PDIR_Y4.Value = 0; this.NUD_FreqReg_NormModeY4.Value = 0;
                    this.NUD_DutyCycleNormModeY4.Value = 0; this.NUD_Freq_CCW_Y4.Value = 0; this.NUD_MinFreq_FixPuls_Y4.Value = 0; this.NUD_MaxFreq_FixPuls_Y4.Value = 0;
                    this.NUD_AcclrnTime_FixPuls_Y4.Value = 0; this.NUD_DeAcclrnTime_FixPuls_Y4.Value = 0; this.NUD_TotalPulse_FixPuls_Y4.Value = 0; this.NUD_FreqReg_PDIR_RunTimeY4.Value = 0; this.NUD_FreqReg_NormModeRunTimeY4.Value = 0;
                    this.NUD_DutyCycleNormModeRunTimeY4.Value = 0; this.NUD_Freq_CCW_RunTimeY4.Value = 0;
                    // Stores mode 0 and zero values as the Y4 fields.
                    AddConfigureValueForTabY4();

                }
                else if (btnConfigFlagY4 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 == true)
                {
                    // Refills the controls from the stored Y4 fields, under the same range rules.
                    this.cmb_ConfigurationModeY4.SelectedIndex = iPWM_ConfigratnModeY4; this.NUD_FreqReg_PDIR_Y4.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY4);
                    this.NUD_FreqReg_NormModeY4.Value = Convert.ToInt32(i_NormMode_FreqY4);
                    this.NUD_DutyCycleNormModeY4.Value = ui_NormMode_DutyCycleY4;
                    this.NUD_Freq_CCW_Y4.Value = Convert.ToInt32(i_CCW_FreqY4);
                    this.NUD_MinFreq_FixPuls_Y4.Value = Convert.ToInt32(i_FixPulse_minFreqY4);
                    this.NUD_MaxFreq_FixPuls_Y4.Value = Convert.ToInt32(i_FixPulse_maxFreqY4);
                    this.NUD_AcclrnTime_FixPuls_Y4.Value = ui_FixPulse_AccTimeY4;
                    this.NUD_DeAcclrnTime_FixPuls_Y4.Value = ui_FixPulse_DeAccTimeY4;
                    this.NUD_TotalPulse_FixPuls_Y4.Value = ui_FixPulse_TotalPulsY4;
                    this.NUD_FreqReg_PDIR_RunTimeY4.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY4);
                    this.NUD_FreqReg_NormModeRunTimeY4.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY4);
                    this.NUD_DutyCycleNormModeRunTimeY4.Value = ui_NormMode_DutyCycleRunTimeY4;
                    this.NUD_Freq_CCW_RunTimeY4.Value = Convert.ToInt32(i_CCW_FreqRunTimeY4);
                }
            }



            else if (TBC_PWM.SelectedIndex == 3)//For 3rd TABY index parameters
            {
                // Tab index 3 maps to Y6, the last tab this handler knows.
                SetConfigurationModeIndexFlagY6();

                if (btnConfigFlagY6 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY6 != true)
                {
                    this.cmb_ConfigurationModeY6.SelectedIndex = 0; this.NUD_FreqReg_PDIR_Y6.Value = 0; this.NUD_FreqReg_NormModeY6.Value = 0;
                    this.NUD_DutyCycleNormModeY6.Value = 0; this.NUD_Freq_CCW_Y6.Value = 0; this.NUD_MinFreq_FixPuls_Y6.Value = 0; this.NUD_MaxFreq_FixPuls_Y6.Value = 0;
                    this.NUD_AcclrnTime_FixPuls_Y6.Value = 0; this.NUD_DeAcclrnTime_FixPuls_Y6.Value = 0; this.NUD_TotalPulse_FixPuls_Y6.Value = 0; this.NUD_FreqReg_PDIR_RunTimeY6.Value = 0; this.NUD_FreqReg_NormModeRunTimeY6.Value = 0;
                    this.NUD_DutyCycleNormModeRunTimeY6.Value = 0; this.NUD_Freq_CCW_RunTimeY6.Value = 0;
                    // Stores mode 0 and zero values as the Y6 fields.
                    AddConfigureValueForTabY6();
                }
                else if (btnConfigFlagY6 != true && IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY6 == true)
                {
                    // Refills the controls from the stored Y6 fields, under the same range rules.
                    this.cmb_ConfigurationModeY6.SelectedIndex = iPWM_ConfigratnModeY6; this.NUD_FreqReg_PDIR_Y6.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY6);
                    this.NUD_FreqReg_NormModeY6.Value = Convert.ToInt32(i_NormMode_FreqY6);
                    this.NUD_DutyCycleNormModeY6.Value = ui_NormMode_DutyCycleY6;
                    this.NUD_Freq_CCW_Y6.Value = Convert.ToInt32(i_CCW_FreqY6);
                    this.NUD_MinFreq_FixPuls_Y6.Value = Convert.ToInt32(i_FixPulse_minFreqY6);
                    this.NUD_MaxFreq_FixPuls_Y6.Value = Convert.ToInt32(i_FixPulse_maxFreqY6);
                    this.NUD_AcclrnTime_FixPuls_Y6.Value = ui_FixPulse_AccTimeY6;
                    this.NUD_DeAcclrnTime_FixPuls_Y6.Value = ui_FixPulse_DeAccTimeY6;
                    this.NUD_TotalPulse_FixPuls_Y6.Value = ui_FixPulse_TotalPulsY6;
                    this.NUD_FreqReg_PDIR_RunTimeY6.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY6);
                    this.NUD_FreqReg_NormModeRunTimeY6.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY6);
                    this.NUD_DutyCycleNormModeRunTimeY6.Value = ui_NormMode_DutyCycleRunTimeY6;
                    this.NUD_Freq_CCW_RunTimeY6.Value = Convert.ToInt32(i_CCW_FreqRunTimeY6);
                }
            }
        }
        #endregion

        #region "btn_Configure_Click-ButtonClick"
        /// <summary>
        /// Confirm runs the value check first. Only when it passes is the current tab marked
        /// confirmed both in this form and in the shared IOWiz_PWMFLBase flags, which is what
        /// makes the tab handler restore the stored values instead of zeroing them. When a value
        /// is unset, the flags keep what the last confirm or reset left.
        /// </summary>
        private void btn_Configure_Click(object sender, EventArgs e)
        {
            // IsAnyValueRemaintoSet is asked once, and its answer is reused for the general flags
            // and for the tab branch below, so both act on the same result.
            bool blAllValuesSet = !IsAnyValueRemaintoSet();
            // The general confirm flag is set for any tab whose check passes and is never cleared
            // in this file, not even by reset.
            if (blAllValuesSet)
            {
                blConfirmFlag = true;
                DirtyFlag = true;
                IOWiz_PWMFLBase.ConfirmFlag = blConfirmFlag;
            }
            // Only the tab selected when Confirm is pressed gets stored. The other tabs' stored
            // fields and flags are left as they are.
            switch (this.TBC_PWM.SelectedIndex)
            {
                case 0://For 0th TABY index parameters
                    {
                        // Values are stored and the confirm flags set only when every value is
                        // set. Otherwise the stored fields keep their previous contents.
                        if (blAllValuesSet)
                        {
                            // Both this form's flag and the shared flag for Y0 become true, so
                            // switching back to this tab takes the leave-as-is path instead of
                            // zeroing.
                            btnConfigFlagY0 = true;
                            IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 = btnConfigFlagY0;
                            AddConfigureValueForTabY0();
                            // Must follow AddConfigureValueForTabY0, because the mode flags are
                            // read from the stored mode. Example: stored mode is 2 and the combo
                            // now shows 4. In this order flag 4 is set; called first, it would set
                            // flag 2.
                            SetConfigurationModeIndexFlagY0();
                        }
                        break;
                    }
                case 1://For 1st TABY index parameters
                    {
                        if (blAllValuesSet)
                        {
                            btnConfigFlagY2 = true;
                            IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 = btnConfigFlagY2;
                            AddConfigureValueForTabY2();
                            // Same order as Y0: the values are stored first, then the Y2 mode
                            // flags are derived from them.
                            SetConfigurationModeIndexFlagY2();
                        }
                        break;
                    }
                case 2://For 2nd TABY index parameters
                    {
                        if (blAllValuesSet)
                        {
                            btnConfigFlagY4 = true;
                            IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 = btnConfigFlagY4;
                            AddConfigureValueForTabY4();
                            // Same order for Y4: store, then derive the mode flags.
                            SetConfigurationModeIndexFlagY4();
                        }
                        break;
                    }
                case 3://For 3rd TABY index parameters
                    {
                        if (blAllValuesSet)
                        {
                            btnConfigFlagY6 = true;
                            IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY6 = btnConfigFlagY6;
                            AddConfigureValueForTabY6();
                            // Same order for Y6: store, then derive the mode flags.
                            SetConfigurationModeIndexFlagY6();
                        }
                        break;
                    }
            }
        }
        #endregion

        #region "Validation"
        /// <summary>
        /// Recomputes the mode flags of the selected tab only, using the same index-to-Y mapping as
        /// the tab handler. A tab index other than 0 to 3 does nothing.
        /// </summary>
        private void Validation()
        {
            switch (this.TBC_PWM.SelectedIndex)
            {
                case 0:
                    {
                        SetConfigurationModeIndexFlagY0();
                        break;
                    }
                case 1:
                    {
                        SetConfigurationModeIndexFlagY2();
                        break;
                    }

                case 2:
                    {
                        SetConfigurationModeIndexFlagY4();
                        break;
                    }

                case 3:
                    {
                        SetConfigurationModeIndexFlagY6();

                        break;
                    }
            }
        }
        #endregion

        #region "SetConfigurationModeIndexFlagY0"
        /// <summary>
        /// Derives the six Y0 mode flags from the stored mode iPWM_ConfigratnModeY0, not from the
        /// combo. For modes 1 to 6, and only while the tab is confirmed in this form, it sets the
        /// matching flag and never clears the others. Flags therefore accumulate: confirming mode 2
        /// and later mode 5 leaves both flag 2 and flag 5 true. Any other mode, such as -1 from a
        /// combo with nothing selected, sets nothing.
        /// </summary>
        private void SetConfigurationModeIndexFlagY0()//For flags to set index values(flags for IDIR,NormalMode,CCWMode etc ..) TAB Y0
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
            // This check is separate from the chain above and ignores the confirm flag, so a
            // stored mode of 0 clears all six flags even on an unconfirmed tab.
            if (iPWM_ConfigratnModeY0 == 0)
            {
                ValueSetForcmbIndex1FlagY0 = false; ValueSetForcmbIndex2FlagY0 = false; 
                ValueSetForcmbIndex3FlagY0 = false; ValueSetForcmbIndex4FlagY0 = false;
                ValueSetForcmbIndex5FlagY0 = false; ValueSetForcmbIndex6FlagY0 = false;
            }

        }
        #endregion

        #region "SetConfigurationModeIndexFlagY2"
        /// <summary>
        /// Same rules as the Y0 version, applied to the Y2 mode and flags: a confirmed mode from 1
        /// to 6 sets one flag without clearing the rest, and mode 0 clears all six.
        /// </summary>
        private void SetConfigurationModeIndexFlagY2()//For flags to set index values(flags for IDIR,NormalMode,CCWMode etc ..) TAB Y2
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
            // Mode 0 clears the Y2 flags whether or not the tab is confirmed.
            if (iPWM_ConfigratnModeY2 == 0)
            {
                ValueSetForcmbIndex1FlagY2 = false; ValueSetForcmbIndex2FlagY2 = false; 
                ValueSetForcmbIndex3FlagY2 = false; ValueSetForcmbIndex4FlagY2 = false;
                ValueSetForcmbIndex5FlagY2 = false; ValueSetForcmbIndex6FlagY2 = false;
            }
        }
        #endregion

        #region "SetConfigurationModeIndexFlagY4"
        /// <summary>
        /// Same rules for Y4: a confirmed mode from 1 to 6 adds its flag, and mode 0 clears all
        /// six.
        /// </summary>
        private void SetConfigurationModeIndexFlagY4()//For flags to set index values(flags for IDIR,NormalMode,CCWMode etc ..) TAB Y4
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
            // Mode 0 clears the Y4 flags whether or not the tab is confirmed.
            if (iPWM_ConfigratnModeY4 == 0)
            {
                ValueSetForcmbIndex1FlagY4 = false; ValueSetForcmbIndex2FlagY4 = false; 
                ValueSetForcmbIndex3FlagY4 = false; ValueSetForcmbIndex4FlagY4 = false;
                ValueSetForcmbIndex5FlagY4 = false; ValueSetForcmbIndex6FlagY4 = false;
            }
        }
        #endregion

        #region "SetConfigurationModeIndexFlagY6"
        /// <summary>
        /// Same rules for Y6: a confirmed mode from 1 to 6 adds its flag, and mode 0 clears all
        /// six.
        /// </summary>
        private void SetConfigurationModeIndexFlagY6()//For flags to set index values(flags for IDIR,NormalMode,CCWMode etc ..) TAB Y6
        {
            if (iPWM_ConfigratnModeY6 == 1 && btnConfigFlagY6 == true)
                ValueSetForcmbIndex1FlagY6 = true;
            else if (iPWM_ConfigratnModeY6 == 2 && btnConfigFlagY6 == true)
                ValueSetForcmbIndex2FlagY6 = true;
            else if (iPWM_ConfigratnModeY6 == 3 && btnConfigFlagY6 == true)
                ValueSetForcmbIndex3FlagY6 = true;
            else if (iPWM_ConfigratnModeY6 == 4 && btnConfigFlagY6 == true)
                ValueSetForcmbIndex4FlagY6 = true;
            else if (iPWM_ConfigratnModeY6 == 5 && btnConfigFlagY6 == true)
                ValueSetForcmbIndex5FlagY6 = true;
            else if (iPWM_ConfigratnModeY6 == 6 && btnConfigFlagY6 == true)
                ValueSetForcmbIndex6FlagY6 = true;
            // Mode 0 clears the Y6 flags whether or not the tab is confirmed.
            if (iPWM_ConfigratnModeY6 == 0)
            {
                ValueSetForcmbIndex1FlagY6 = false; ValueSetForcmbIndex2FlagY6 = false; 
                ValueSetForcmbIndex3FlagY6 = false; ValueSetForcmbIndex4FlagY6 = false;
                ValueSetForcmbIndex5FlagY6 = false; ValueSetForcmbIndex6FlagY6 = false;
            }
        }
        #endregion


        #region "GetConfiguredValue-TABY0"
        /// <summary>
        /// Copies the Y0 controls into the stored Y0 fields. Confirm and the zeroing path of the
        /// tab handler both call it, and the restore path reads the same fields back.
        /// </summary>
        private void AddConfigureValueForTabY0()
        {
            // The combo index itself is stored as the mode, so it is -1 when nothing is selected.
            // The mode flags compare against these index numbers.
            iPWM_ConfigratnModeY0 = this.cmb_ConfigurationModeY0.SelectedIndex;
            // Convert.ToInt32 rounds a decimal half to even, so 12.5 is stored as 12 and 13.5 as
            // 14. A value beyond the Int32 range throws OverflowException.
            i_PDIR_NormPulse_FreqY0 = Convert.ToInt32(this.NUD_FreqReg_PDIR_Y0.Value);
            i_NormMode_FreqY0 = Convert.ToInt32(this.NUD_FreqReg_NormModeY0.Value);
            // Convert.ToUInt32 rounds the same way and throws OverflowException for a value that
            // rounds below 0, such as -1.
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
        #endregion

        #region "GetConfiguredValue-TABY2"
        /// <summary>
        /// Same copy for the Y2 controls and fields, with the same rounding and overflow rules.
        /// </summary>
        private void AddConfigureValueForTabY2()
        {
            // The stored Y2 mode is the combo index, and SetConfigurationModeIndexFlagY2 reads it
            // from here.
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
        #endregion

        #region "GetConfiguredValue-TABY4"
        /// <summary>
        /// Same copy for the Y4 controls and fields, with the same rounding and overflow rules.
        /// </summary>
        private void AddConfigureValueForTabY4()
        {
            // The stored Y4 mode is the combo index, and SetConfigurationModeIndexFlagY4 reads it
            // from here.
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
        #endregion

        #region "GetConfiguredValue-TABY6"
        /// <summary>
        /// Same copy for the Y6 controls and fields, with the same rounding and overflow rules.
        /// </summary>
        private void AddConfigureValueForTabY6()
        {
            // The stored Y6 mode is the combo index, and SetConfigurationModeIndexFlagY6 reads it
            // from here.
            iPWM_ConfigratnModeY6 = this.cmb_ConfigurationModeY6.SelectedIndex;
            i_PDIR_NormPulse_FreqY6 = Convert.ToInt32(this.NUD_FreqReg_PDIR_Y6.Value);
            i_NormMode_FreqY6 = Convert.ToInt32(this.NUD_FreqReg_NormModeY6.Value);
            ui_NormMode_DutyCycleY6 = Convert.ToUInt32(this.NUD_DutyCycleNormModeY6.Value);
            i_CCW_FreqY6 = Convert.ToInt32(this.NUD_Freq_CCW_Y6.Value);
            i_FixPulse_minFreqY6 = Convert.ToInt32(this.NUD_MinFreq_FixPuls_Y6.Value);
            i_FixPulse_maxFreqY6 = Convert.ToInt32(this.NUD_MaxFreq_FixPuls_Y6.Value);
            ui_FixPulse_AccTimeY6 = Convert.ToUInt32(this.NUD_AcclrnTime_FixPuls_Y6.Value);
            ui_FixPulse_DeAccTimeY6 = Convert.ToUInt32(this.NUD_DeAcclrnTime_FixPuls_Y6.Value);
            ui_FixPulse_TotalPulsY6 = Convert.ToUInt32(this.NUD_TotalPulse_FixPuls_Y6.Value);
            i_PDIR_NormPulse_FreqRunTimeY6 = Convert.ToInt32(this.NUD_FreqReg_PDIR_RunTimeY6.Value);
            i_NormMode_FreqRunTimeY6 = Convert.ToInt32(this.NUD_FreqReg_NormModeRunTimeY6.Value);
            ui_NormMode_DutyCycleRunTimeY6 = Convert.ToUInt32(this.NUD_DutyCycleNormModeRunTimeY6.Value);
            i_CCW_FreqRunTimeY6 = Convert.ToInt32(this.NUD_Freq_CCW_RunTimeY6.Value);
        }
        #endregion



        #region "btnReset-Reset"
        /// <summary>
        /// Reset affects only the selected tab. It marks the form dirty and clears that tab's
        /// confirm flag both in this form and in the shared flags. Clearing the stored fields is
        /// left to the tab handler.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            switch (this.TBC_PWM.SelectedIndex)
            {
                case 0://For 0th TABY index parameters
                    {
                        DirtyFlag = true;
                        btnConfigFlagY0 = false;
                        IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 = btnConfigFlagY0;
                        // Calls the tab handler directly with null sender and args, which it never
                        // reads. With both flags now false, the handler takes the zeroing path,
                        // clearing the controls and storing zeros. Before that, it recomputes the
                        // mode flags from the mode stored before reset. With the tab unconfirmed,
                        // a nonzero stored mode leaves those flags as they were.
                        TBC_PWM_SelectedIndexChanged(null, null);
                        break;
                    }
                case 1:
                    {
                        DirtyFlag = true;
                        btnConfigFlagY2 = false;
                        IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY2 = btnConfigFlagY2;
                        // Same reset for Y2: with both Y2 flags false, the handler zeroes and
                        // stores the Y2 tab.
                        TBC_PWM_SelectedIndexChanged(null, null);
                        break;
                    }
                case 2:
                    {
                        DirtyFlag = true;
                        btnConfigFlagY4 = false;
                        IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY4 = btnConfigFlagY4;
                        // Same reset for Y4: with both Y4 flags false, the handler zeroes and
                        // stores the Y4 tab.
                        TBC_PWM_SelectedIndexChanged(null, null);
                        break;
                    }
                case 3:
                    {
                        DirtyFlag = true;
                        btnConfigFlagY6 = false;
                        IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY6 = btnConfigFlagY6;
                        // Same reset for Y6: with both Y6 flags false, the handler zeroes and
                        // stores the Y6 tab.
                        TBC_PWM_SelectedIndexChanged(null, null);
                        break;
                    }
            }
        }

        #endregion

        #endregion

    }
}
