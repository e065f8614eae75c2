// Customised for PWM_FL Base
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmPWM_FLBaseCustomised : Form
    {
        /// <summary>
        /// Commits the form's edits and closes it. When the form is dirty, each output (Y0, Y2, Y4,
        /// Y6) has its configuration mode, set-time values and run-time values copied into the
        /// matching IOWiz_PWMFLBase members. Then the open flag is cleared and the form is closed.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Copying happens only when DirtyFlag is set. If it is clear, IOWiz_PWMFLBase keeps
            // its earlier values and whatever the form fields hold is not carried over.
            if (DirtyFlag)
            {
                IOWiz_PWMFLBase.ConfirmFlag = blConfirmFlag;
                IOWiz_PWMFLBase.btProdCode = (byte)ProductID;

                // Each output block follows the same fourteen-step pattern: mode, pulse-direction,
                // normal and CCW frequencies, duty cycle, fixed-pulse min/max frequency,
                // acceleration, deceleration and total pulses, then the run-time copies. A field
                // added to one block needs the same line in the other three.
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

                // Same pattern as Y0, for output Y2.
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

                // Same pattern as Y0, for output Y4.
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

                // Same pattern as Y0, for output Y6.
                IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY6 = (ushort)iPWM_ConfigratnModeY6;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY6 = i_PDIR_NormPulse_FreqY6;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY6 = i_NormMode_FreqY6;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY6 = ui_NormMode_DutyCycleY6;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY6 = i_CCW_FreqY6;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY6 = i_FixPulse_minFreqY6;
                IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY6 = i_FixPulse_maxFreqY6;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY6 = ui_FixPulse_AccTimeY6;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY6 = ui_FixPulse_DeAccTimeY6;
                IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY6 = ui_FixPulse_TotalPulsY6;
                IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY6 = i_PDIR_NormPulse_FreqRunTimeY6;
                IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY6 = i_NormMode_FreqRunTimeY6;
                IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY6 = ui_NormMode_DutyCycleRunTimeY6;
                IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY6 = i_CCW_FreqRunTimeY6;
            }

            // The flag is cleared before Close(), so code that runs during closing already sees
            // the form as not open.
            IsFormOpen = false;
            Close();
        }

        #region For Error Value in ConfigurationMode Combo Box - IsAnyValueRemaintoSet()

        /// <summary>
        /// Returns true and shows an error when the configuration-mode combo on the currently
        /// selected tab still has index 0 selected. For example, with tab index 2 selected,
        /// setValueValidationTabY4 runs, finds cmb_ConfigurationModeY4 at index 0, sets temp to
        /// "1", and the method shows the message and returns true. Only the selected tab is
        /// checked; the other three are not.
        /// </summary>
        private bool IsAnyValueRemaintoSet()
        {
            switch (TBC_PWM.SelectedIndex)
            {
                case 0:
                    setValueValidationTabY0();
                    break;
                case 1:
                    setValueValidationTabY2();
                    break;
                case 2:
                    setValueValidationTabY4();
                    break;
                case 3:
                    setValueValidationTabY6();
                    break;
                // For a tab index outside 0–3, no helper runs and temp is left unchanged. The
                // result then depends on whatever value the last helper call stored.
                default:
                    break;
            }
            // temp is the shared field through which the helpers pass their result to this method.
            // "1" means no mode was chosen.
            if (temp == "1")
            {
                MessageBox.Show("Please select the Configuration Mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// temp is reset to "0" first so that a "1" from an earlier check does not linger. Only
        /// index 0 counts as unset. An index of -1, meaning nothing is selected, leaves "0" and
        /// passes the check.
        /// </summary>
        private void setValueValidationTabY0()
        {
            temp = "0";
            if (cmb_ConfigurationModeY0.SelectedIndex == 0)
            {
                temp = "1";
            }
        }

        /// <summary>
        /// Same check as setValueValidationTabY0, applied to the Y2 combo.
        /// </summary>
        private void setValueValidationTabY2()
        {
            temp = "0";
            if (cmb_ConfigurationModeY2.SelectedIndex == 0)
            {
                temp = "1";
            }
        }

        /// <summary>
        /// Same check as setValueValidationTabY0, applied to the Y4 combo.
        /// </summary>
        private void setValueValidationTabY4()
        {
            temp = "0";
            if (cmb_ConfigurationModeY4.SelectedIndex == 0)
            {
                temp = "1";
            }
        }

        /// <summary>
        /// Same check as setValueValidationTabY0, applied to the Y6 combo.
        /// </summary>
        private void setValueValidationTabY6()
        {
            temp = "0";
            if (cmb_ConfigurationModeY6.SelectedIndex == 0)
            {
                temp = "1";
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, meaning a call
        /// from Dispose() rather than from the finalizer. Either way it then calls the base Form
        /// cleanup, which must always run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
