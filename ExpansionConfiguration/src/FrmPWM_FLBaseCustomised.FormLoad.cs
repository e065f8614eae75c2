/*
 * Opens the PWM settings form for outputs Y0, Y2, Y4 and Y6. On load it sizes the window to the
 * screen DPI and copies the stored settings from IOWiz_PWMFLBase into form fields. It then fills
 * the four configuration-mode combo boxes from the ConfigurationMode table and pushes the field
 * values into the controls. The order matters: fields are copied and combos filled before
 * SetValues assigns each SelectedIndex and NumericUpDown value. ProductID, which GetProductID
 * sets, is read by LoadStructuredItems and FillData, so it needs its value before the form loads.
 * The Y0 mode handler shows one settings group for the chosen mode index and picks the fixed or
 * runtime inputs inside it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace ExpansionConfiguration
{
    public partial class FrmPWM_FLBaseCustomised : Form
    {
        private void FrmPWM_FLBaseCustomised_Load(object sender, EventArgs e)
        {
            // The flag is raised at the start of loading, before any control is filled.
            IsFormOpen = true;
            // The Graphics object is used only to read the screen DPI, which picks between the two
            // fixed window sizes.
            Graphics graphics = this.CreateGraphics();
            //Check to set Dynamic size of the form in different resolution.
            if (graphics.DpiX >= 120 && graphics.DpiY >= 120)
            { //High resolution
                // Both axes must reach 120 DPI (125% scaling against the 96 DPI default) to use
                // this branch. A 96 x 96 screen, or one that is 120 on only one axis, gets the
                // smaller size. AutoScroll lets controls that fall outside the larger window still
                // be reached.
                Size = new Size(630, 530);
                this.AutoScroll = true;
            }
            else
            { //Low resolution
                this.AutoScroll = false;
                Size = new System.Drawing.Size(475, 437); 
            }
            // Stored values must be copied and the combo items added before SetValues runs.
            // Assigning a SelectedIndex larger than the item count throws
            // ArgumentOutOfRangeException.
            LoadStructuredItems();
            FillData();
            // Moving from -1 to 0 runs the Y0 mode handler, and its fallback branch hides
            // grpbx_EmptyY0 too. The next line shows it again. This matters when the stored mode
            // is 0: SetValues then sets the same index, no change event fires, and the empty group
            // stays visible.
            cmb_ConfigurationModeY0.SelectedIndex = 0;
            grpbx_EmptyY0.Visible = true;
            SetValues();
            // Tooltips are set last, after the mode handler may already have set the combo's own
            // tooltip.
            SetToolTip();            
        }

        /// <summary>
        /// Attaches range hints to every numeric input of the four outputs, one block of thirteen
        /// per output. Frequencies show the int range without int.MinValue, total pulses the uint
        /// range, acceleration times the ushort range, and duty cycle 0 to 100. The text is a hint
        /// only; this method sets no Minimum or Maximum on the controls.
        /// </summary>
        private void SetToolTip()
        {
            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_Y0, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MinFreq_FixPuls_Y0, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MaxFreq_FixPuls_Y0, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_TotalPulse_FixPuls_Y0, "0 to 4294967295");
            toolTip_PwmFLBase.SetToolTip(NUD_AcclrnTime_FixPuls_Y0, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_DeAcclrnTime_FixPuls_Y0, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeY0, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeY0, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_Y0, "-2147483647 to 2147483647");            
            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_RunTimeY0, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeRunTimeY0, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeRunTimeY0, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_RunTimeY0, "-2147483647 to 2147483647");

            // Same thirteen controls and ranges as the Y0 block. A new input added for one output
            // needs a line in each block.
            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_Y2, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MinFreq_FixPuls_Y2, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MaxFreq_FixPuls_Y2, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_TotalPulse_FixPuls_Y2, "0 to 4294967295");
            toolTip_PwmFLBase.SetToolTip(NUD_AcclrnTime_FixPuls_Y2, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_DeAcclrnTime_FixPuls_Y2, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeY2, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeY2, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_Y2, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_RunTimeY2, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeRunTimeY2, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeRunTimeY2, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_RunTimeY2, "-2147483647 to 2147483647");

            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_Y4, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MinFreq_FixPuls_Y4, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MaxFreq_FixPuls_Y4, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_TotalPulse_FixPuls_Y4, "0 to 4294967295");
            toolTip_PwmFLBase.SetToolTip(NUD_AcclrnTime_FixPuls_Y4, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_DeAcclrnTime_FixPuls_Y4, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeY4, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeY4, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_Y4, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_RunTimeY4, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeRunTimeY4, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeRunTimeY4, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_RunTimeY4, "-2147483647 to 2147483647");

            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_Y6, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MinFreq_FixPuls_Y6, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_MaxFreq_FixPuls_Y6, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_TotalPulse_FixPuls_Y6, "0 to 4294967295");
            toolTip_PwmFLBase.SetToolTip(NUD_AcclrnTime_FixPuls_Y6, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_DeAcclrnTime_FixPuls_Y6, "0 to 65535");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeY6, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeY6, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_Y6, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_Freq_CCW_RunTimeY6, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_NormModeRunTimeY6, "-2147483647 to 2147483647");
            toolTip_PwmFLBase.SetToolTip(NUD_DutyCycleNormModeRunTimeY6, "0 to 100");
            toolTip_PwmFLBase.SetToolTip(NUD_FreqReg_PDIR_RunTimeY6, "-2147483647 to 2147483647");
        }

        /// <summary>
        /// Copies every stored setting of the four outputs from IOWiz_PWMFLBase into the form's own
        /// fields. These copies are the only source SetValues reads, so this must run first.
        /// </summary>
        private void LoadStructuredItems()
        {
            // The confirm flag is copied into blConfirmFlag along with the settings.
            blConfirmFlag = IOWiz_PWMFLBase.ConfirmFlag;
            // Writes in the other direction, giving IOWiz_PWMFLBase the product code. The byte
            // cast keeps only the low 8 bits in the default unchecked context, so a ProductID of
            // 300 is stored as 44.
            IOWiz_PWMFLBase.btProdCode = (byte)ProductID;
            //Y0 structure items
            iPWM_ConfigratnModeY0 = IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY0;
            // Each output has two sets of frequency and duty values: the plain ones and the
            // RunTime ones. The mode handler decides which set's controls are shown.
            i_PDIR_NormPulse_FreqY0 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY0;
            i_NormMode_FreqY0 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY0;
            ui_NormMode_DutyCycleY0 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY0;
            i_CCW_FreqY0 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY0;
            i_FixPulse_minFreqY0 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY0;
            i_FixPulse_maxFreqY0 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY0;
            ui_FixPulse_AccTimeY0 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY0;
            ui_FixPulse_DeAccTimeY0 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY0;
            ui_FixPulse_TotalPulsY0 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY0;
            i_PDIR_NormPulse_FreqRunTimeY0 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY0;
            i_NormMode_FreqRunTimeY0 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY0;
            ui_NormMode_DutyCycleRunTimeY0 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY0;
            i_CCW_FreqRunTimeY0 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY0;

            //Y2 structure items
            iPWM_ConfigratnModeY2 = IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY2;
            // Same fields as for Y0, taken from the Y2 members of the structure.
            i_PDIR_NormPulse_FreqY2 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY2;
            i_NormMode_FreqY2 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY2;
            ui_NormMode_DutyCycleY2 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY2;
            i_CCW_FreqY2 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY2;
            i_FixPulse_minFreqY2 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY2;
            i_FixPulse_maxFreqY2 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY2;
            ui_FixPulse_AccTimeY2 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY2;
            ui_FixPulse_DeAccTimeY2 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY2;
            ui_FixPulse_TotalPulsY2 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY2;
            i_PDIR_NormPulse_FreqRunTimeY2 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY2;
            i_NormMode_FreqRunTimeY2 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY2;
            ui_NormMode_DutyCycleRunTimeY2 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY2;
            i_CCW_FreqRunTimeY2 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY2;

            //Y4 structure items
            iPWM_ConfigratnModeY4 = IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY4;
            // Same fields as for Y0, taken from the Y4 members of the structure.
            i_PDIR_NormPulse_FreqY4 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY4;
            i_NormMode_FreqY4 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY4;
            ui_NormMode_DutyCycleY4 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY4;
            i_CCW_FreqY4 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY4;
            i_FixPulse_minFreqY4 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY4;
            i_FixPulse_maxFreqY4 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY4;
            ui_FixPulse_AccTimeY4 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY4;
            ui_FixPulse_DeAccTimeY4 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY4;
            ui_FixPulse_TotalPulsY4 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY4;
            i_PDIR_NormPulse_FreqRunTimeY4 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY4;
            i_NormMode_FreqRunTimeY4 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY4;
            ui_NormMode_DutyCycleRunTimeY4 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY4;
            i_CCW_FreqRunTimeY4 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY4;

            //Y6 structure items
            iPWM_ConfigratnModeY6 = IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY6;
            // Same fields as for Y0, taken from the Y6 members of the structure.
            i_PDIR_NormPulse_FreqY6 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY6;
            i_NormMode_FreqY6 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY6;
            ui_NormMode_DutyCycleY6 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY6;
            i_CCW_FreqY6 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY6;
            i_FixPulse_minFreqY6 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY6;
            i_FixPulse_maxFreqY6 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY6;
            ui_FixPulse_AccTimeY6 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY6;
            ui_FixPulse_DeAccTimeY6 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY6;
            ui_FixPulse_TotalPulsY6 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY6;
            i_PDIR_NormPulse_FreqRunTimeY6 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY6;
            i_NormMode_FreqRunTimeY6 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY6;
            ui_NormMode_DutyCycleRunTimeY6 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY6;
            i_CCW_FreqRunTimeY6 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY6;
        }

        /// <summary>
        /// Builds the mode list for all four combos from the Y0 rows only, so every output offers
        /// the same modes at the same indexes. The mode handler relies on those index positions.
        /// Items are appended without clearing, so a second call would duplicate the list.
        /// </summary>
        private void FillData()
        {
            //Load Configuration Mode for Y0.
            DataTable dtConfigurationMode = dsDigitalOutputBaseInfo.Tables["ConfigurationMode"];
            // DataTable.Select takes a filter string. ProductID is quoted into it, so the column
            // is compared as text.
            DataRow[] drConfigurationMode = dtConfigurationMode.Select("ProductID ='" + ProductID.ToString() + "'");
            foreach (DataRow dr in drConfigurationMode)
            {
                // Only rows with IOType "2" and ChanelNo "Y0" are used, added in the order Select
                // returns them. If none match, the combos stay empty and setting SelectedIndex to
                // 0 during load throws ArgumentOutOfRangeException.
                if (dr["IOType"].ToString() == "2" && dr["ChanelNo"].ToString() == "Y0")
                {
                    cmb_ConfigurationModeY0.Items.Add(dr["Type"].ToString());
                    cmb_ConfigurationModeY2.Items.Add(dr["Type"].ToString());
                    cmb_ConfigurationModeY4.Items.Add(dr["Type"].ToString());
                    cmb_ConfigurationModeY6.Items.Add(dr["Type"].ToString());
                }
            }
        }

        /// <summary>
        /// Pushes the copied field values into the controls, one block per output. The
        /// SelectedIndex assignment runs the mode handler for that combo, which shows the group for
        /// the stored mode. Each stored mode must lie between -1 and the item count minus one.
        /// </summary>
        private void SetValues()
        {
            //Y0
            cmb_ConfigurationModeY0.SelectedIndex = iPWM_ConfigratnModeY0;
            // Convert.ToInt32 throws OverflowException for a value outside the int range. The
            // resulting NumericUpDown.Value throws ArgumentOutOfRangeException if it falls outside
            // that control's Minimum and Maximum.
            NUD_FreqReg_PDIR_Y0.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqY0);
            NUD_FreqReg_NormModeY0.Value = System.Convert.ToInt32(i_NormMode_FreqY0);
            // Unsigned values convert implicitly to decimal with no Convert call. They are still
            // checked against the control's range on assignment.
            NUD_DutyCycleNormModeY0.Value = ui_NormMode_DutyCycleY0;
            NUD_Freq_CCW_Y0.Value = System.Convert.ToInt32(i_CCW_FreqY0);
            NUD_MinFreq_FixPuls_Y0.Value = System.Convert.ToInt32(i_FixPulse_minFreqY0);
            NUD_MaxFreq_FixPuls_Y0.Value = System.Convert.ToInt32(i_FixPulse_maxFreqY0);
            NUD_AcclrnTime_FixPuls_Y0.Value = ui_FixPulse_AccTimeY0;
            NUD_DeAcclrnTime_FixPuls_Y0.Value = ui_FixPulse_DeAccTimeY0;
            NUD_TotalPulse_FixPuls_Y0.Value = ui_FixPulse_TotalPulsY0;
            NUD_FreqReg_PDIR_RunTimeY0.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY0);
            NUD_FreqReg_NormModeRunTimeY0.Value = System.Convert.ToInt32(i_NormMode_FreqRunTimeY0);
            NUD_DutyCycleNormModeRunTimeY0.Value = ui_NormMode_DutyCycleRunTimeY0;
            NUD_Freq_CCW_RunTimeY0.Value = System.Convert.ToInt32(i_CCW_FreqRunTimeY0);

            //Y2
            cmb_ConfigurationModeY2.SelectedIndex = iPWM_ConfigratnModeY2;
            // Y2 follows the same order as Y0: mode first, then the plain values, then the RunTime
            // values.
            NUD_FreqReg_PDIR_Y2.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqY2);
            NUD_FreqReg_NormModeY2.Value = System.Convert.ToInt32(i_NormMode_FreqY2);
            NUD_DutyCycleNormModeY2.Value = ui_NormMode_DutyCycleY2;
            NUD_Freq_CCW_Y2.Value = System.Convert.ToInt32(i_CCW_FreqY2);
            NUD_MinFreq_FixPuls_Y2.Value = System.Convert.ToInt32(i_FixPulse_minFreqY2);
            NUD_MaxFreq_FixPuls_Y2.Value = System.Convert.ToInt32(i_FixPulse_maxFreqY2);
            NUD_AcclrnTime_FixPuls_Y2.Value = ui_FixPulse_AccTimeY2;
            NUD_DeAcclrnTime_FixPuls_Y2.Value = ui_FixPulse_DeAccTimeY2;
            NUD_TotalPulse_FixPuls_Y2.Value = ui_FixPulse_TotalPulsY2;
            NUD_FreqReg_PDIR_RunTimeY2.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY2);
            NUD_FreqReg_NormModeRunTimeY2.Value = System.Convert.ToInt32(i_NormMode_FreqRunTimeY2);
            NUD_DutyCycleNormModeRunTimeY2.Value = ui_NormMode_DutyCycleRunTimeY2;
            NUD_Freq_CCW_RunTimeY2.Value = System.Convert.ToInt32(i_CCW_FreqRunTimeY2);

            //Y4
            cmb_ConfigurationModeY4.SelectedIndex = iPWM_ConfigratnModeY4;
            // Y4 follows the same order as Y0.
            NUD_FreqReg_PDIR_Y4.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqY4);
            NUD_FreqReg_NormModeY4.Value = System.Convert.ToInt32(i_NormMode_FreqY4);
            NUD_DutyCycleNormModeY4.Value = ui_NormMode_DutyCycleY4;
            NUD_Freq_CCW_Y4.Value = System.Convert.ToInt32(i_CCW_FreqY4);
            NUD_MinFreq_FixPuls_Y4.Value = System.Convert.ToInt32(i_FixPulse_minFreqY4);
            NUD_MaxFreq_FixPuls_Y4.Value = System.Convert.ToInt32(i_FixPulse_maxFreqY4);
            NUD_AcclrnTime_FixPuls_Y4.Value = ui_FixPulse_AccTimeY4;
            NUD_DeAcclrnTime_FixPuls_Y4.Value = ui_FixPulse_DeAccTimeY4;
            NUD_TotalPulse_FixPuls_Y4.Value = ui_FixPulse_TotalPulsY4;
            NUD_FreqReg_PDIR_RunTimeY4.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY4);
            NUD_FreqReg_NormModeRunTimeY4.Value = System.Convert.ToInt32(i_NormMode_FreqRunTimeY4);
            NUD_DutyCycleNormModeRunTimeY4.Value = ui_NormMode_DutyCycleRunTimeY4;
            NUD_Freq_CCW_RunTimeY4.Value = System.Convert.ToInt32(i_CCW_FreqRunTimeY4);

            //Y6
            cmb_ConfigurationModeY6.SelectedIndex = iPWM_ConfigratnModeY6;
            // Y6 follows the same order as Y0.
            NUD_FreqReg_PDIR_Y6.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqY6);
            NUD_FreqReg_NormModeY6.Value = System.Convert.ToInt32(i_NormMode_FreqY6);
            NUD_DutyCycleNormModeY6.Value = ui_NormMode_DutyCycleY6;
            NUD_Freq_CCW_Y6.Value = System.Convert.ToInt32(i_CCW_FreqY6);
            NUD_MinFreq_FixPuls_Y6.Value = System.Convert.ToInt32(i_FixPulse_minFreqY6);
            NUD_MaxFreq_FixPuls_Y6.Value = System.Convert.ToInt32(i_FixPulse_maxFreqY6);
            NUD_AcclrnTime_FixPuls_Y6.Value = ui_FixPulse_AccTimeY6;
            NUD_DeAcclrnTime_FixPuls_Y6.Value = ui_FixPulse_DeAccTimeY6;
            NUD_TotalPulse_FixPuls_Y6.Value = ui_FixPulse_TotalPulsY6;
            NUD_FreqReg_PDIR_RunTimeY6.Value = System.Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY6);
            NUD_FreqReg_NormModeRunTimeY6.Value = System.Convert.ToInt32(i_NormMode_FreqRunTimeY6);
            NUD_DutyCycleNormModeRunTimeY6.Value = ui_NormMode_DutyCycleRunTimeY6;
            NUD_Freq_CCW_RunTimeY6.Value = System.Convert.ToInt32(i_CCW_FreqRunTimeY6);
        }

        /// <summary>
        /// Despite the name, this sets ProductID and then returns the value just stored.
        /// </summary>
        public int GetProductID(int pProductID)
        {
            ProductID = pProductID;
            return ProductID;
        }

        /// <summary>
        /// Maps the Y0 mode index to one visible settings group: 1–2 normal, 3–4 pulse/direction,
        /// 5–6 CW/CCW, 7 fixed pulse. Any other index, including 0 and -1, hides every group, the
        /// empty one included.
        /// </summary>
        private void cmb_ConfigurationModeY0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmb_ConfigurationModeY0.SelectedIndex == 1) || (cmb_ConfigurationModeY0.SelectedIndex == 2))
            {
                grpbx_EmptyY0.Visible = false; 
                grpBx_NormalModeY0.Visible = true;
                grpbx_FixpulsemodeY0.Visible = false;
                grpBx_CCW_Y0.Visible = false;
                grpBx_PulseDIR_Y0.Visible = false;
                // The groups appear to share one spot on the form, so BringToFront puts the shown
                // group on top in z-order.
                grpBx_NormalModeY0.BringToFront();
            }
            else if ((cmb_ConfigurationModeY0.SelectedIndex == 3) || (cmb_ConfigurationModeY0.SelectedIndex == 4))
            {
                grpbx_EmptyY0.Visible = false; 
                grpBx_NormalModeY0.Visible = false;
                grpbx_FixpulsemodeY0.Visible = false;
                grpBx_CCW_Y0.Visible = false;
                grpBx_PulseDIR_Y0.Visible = true;
                grpBx_PulseDIR_Y0.BringToFront();
            }
            else if ((cmb_ConfigurationModeY0.SelectedIndex == 5) || (cmb_ConfigurationModeY0.SelectedIndex == 6))
            {
                grpbx_EmptyY0.Visible = false; 
                grpBx_NormalModeY0.Visible = false;
                grpbx_FixpulsemodeY0.Visible = false;
                grpBx_CCW_Y0.Visible = true;
                grpBx_PulseDIR_Y0.Visible = false;               
                grpBx_CCW_Y0.BringToFront();
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 7)
            {
                grpbx_EmptyY0.Visible = false; 
                grpBx_NormalModeY0.Visible = false;
                grpbx_FixpulsemodeY0.Visible = true;
                grpBx_CCW_Y0.Visible = false;
                grpBx_PulseDIR_Y0.Visible = false;
                grpbx_FixpulsemodeY0.BringToFront();
            }
            else
            {
                // The fallback branch also hides grpbx_EmptyY0 and then only brings it to the
                // front. The load handler relies on this when it shows that group again after
                // setting index 0.
                grpbx_EmptyY0.Visible = false; 
                grpBx_NormalModeY0.Visible = false;
                grpbx_FixpulsemodeY0.Visible = false;
                grpBx_CCW_Y0.Visible = false;
                grpBx_PulseDIR_Y0.Visible = false;
                grpbx_EmptyY0.BringToFront();
            }

            // This check reads the item text, not the index, so it depends on the Type strings in
            // the ConfigurationMode table. For example, index 4's text must contain one of these
            // phrases for lbl_DirOpY1 to appear.
            if (cmb_ConfigurationModeY0.Text.Contains("Pulse-Dir Mode") || cmb_ConfigurationModeY0.Text.Contains("Pulse-Dir Runtime Freq Mode"))
                lbl_DirOpY1.Visible=true;
            else
                lbl_DirOpY1.Visible = false;

            // Inside the chosen group, odd indexes 1, 3 and 5 show the plain input and even
            // indexes 2, 4 and 6 show the RunTime input. For example, index 4 shows
            // NUD_FreqReg_PDIR_RunTimeY0 and hides NUD_FreqReg_PDIR_Y0. Each branch also sets the
            // combo's tooltip to name the mode.
            if (cmb_ConfigurationModeY0.SelectedIndex == 1)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Normal Mode");
                NUD_FreqReg_NormModeRunTimeY0.Visible = false;
                NUD_DutyCycleNormModeRunTimeY0.Visible = false;
                NUD_FreqReg_NormModeY0.Visible = true;
                NUD_DutyCycleNormModeY0.Visible = true;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex==2)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Normal Runtime Frequency Mode");
                NUD_FreqReg_NormModeY0.Visible = false;
                NUD_DutyCycleNormModeY0.Visible = false;
                NUD_FreqReg_NormModeRunTimeY0.Visible = true;
                NUD_DutyCycleNormModeRunTimeY0.Visible = true;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 3)
            {
                // Only the frequency input switches here. The pulse/direction group has no
                // duty-cycle control in this code.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Pulse DIR Mode");
                NUD_FreqReg_PDIR_RunTimeY0.Visible = false;
                NUD_FreqReg_PDIR_Y0.Visible = true;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 4)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Pulse DIR Runtime Frequency Mode");
                NUD_FreqReg_PDIR_RunTimeY0.Visible = true;
                NUD_FreqReg_PDIR_Y0.Visible = false;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 5)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "CW/CCW Mode");
                NUD_Freq_CCW_Y0.Visible = true;
                NUD_Freq_CCW_RunTimeY0.Visible = false;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 6)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "CW/CCW Runtime Frequency Mode");
                NUD_Freq_CCW_RunTimeY0.Visible = true;
                NUD_Freq_CCW_Y0.Visible = false;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 7)
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Fixed Pulse Mode");
            else
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Select");
        }
    }
}
