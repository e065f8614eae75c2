/*
 * Loads the saved settings of three PWM output channels, Y0, Y2 and Y4, from the shared
 * IOWiz_PWMFLBase object into form fields. It fills each channel's mode combo box from the
 * "ConfigurationMode" table and pushes the field values into the combo boxes and NumericUpDown
 * controls. When a channel's mode selection changes, its handler shows one settings group box,
 * swaps between the fixed-frequency and runtime-frequency inputs, and sets the tooltip. Setting a
 * combo's SelectedIndex only works once FillData has added items, so SetValues depends on FillData
 * having run first.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ExpansionConfiguration
{
    /// <summary>
    /// This form is used to configure PWM base.
    /// </summary>
    public partial class FrmPWM_FLBase : Form
    {
        /// <summary>
        /// This method is used to load structured items.
        /// </summary>
        private void LoadStructuredItems()
        {
            // Copies the confirm flag and every per-channel value out of IOWiz_PWMFLBase into the
            // form's own fields, which SetValues later reads, so this must run before SetValues
            // for the controls to show the stored configuration.
            blConfirmFlag = IOWiz_PWMFLBase.ConfirmFlag;
            // Writes the form's ProductID back into the shared object as a byte; in an unchecked
            // context the cast keeps only the low eight bits, so a ProductID of 300 would be
            // stored as 44 (300 − 256).
            IOWiz_PWMFLBase.btProdCode = (byte)ProductID;
           	// The stored mode value is later used directly as the Y0 combo's SelectedIndex, so it
           	// must stay within the range of items FillData adds, or be -1 for no selection.
           	iPWM_ConfigratnModeY0 = IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY0;
            // Each channel has a fixed-frequency value and a separate "RunTime" counterpart for
            // normal, pulse-direction and CW/CCW modes; both sets are loaded here so either can be
            // shown when the user switches between a mode and its runtime variant.
            i_PDIR_NormPulse_FreqY0 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqY0;
            i_NormMode_FreqY0 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqY0;
            ui_NormMode_DutyCycleY0 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleY0;
            i_CCW_FreqY0 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqY0;
            // Fixed-pulse settings (min/max frequency, acceleration, deceleration, total pulses)
            // have no runtime variant, so only one copy of each is loaded.
            i_FixPulse_minFreqY0 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_minFreqY0;
            i_FixPulse_maxFreqY0 = IOWiz_PWMFLBase.iFLBasePWM_FixPulse_maxFreqY0;
            ui_FixPulse_AccTimeY0 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_AccTimeY0;
            ui_FixPulse_DeAccTimeY0 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_DeAccTimeY0;
            ui_FixPulse_TotalPulsY0 = IOWiz_PWMFLBase.uiFLBasePWM_FixPulse_TotalPulsY0;
            i_PDIR_NormPulse_FreqRunTimeY0 = IOWiz_PWMFLBase.iFLBasePWM_PDIR_NormPulse_FreqRunTimeY0;
            i_NormMode_FreqRunTimeY0 = IOWiz_PWMFLBase.iFLBasePWM_NormMode_FreqRunTimeY0;
            ui_NormMode_DutyCycleRunTimeY0 = IOWiz_PWMFLBase.uiFLBasePWM_NormMode_DutyCycleRunTimeY0;
            i_CCW_FreqRunTimeY0 = IOWiz_PWMFLBase.iFLBasePWM_CCW_FreqRunTimeY0;
            
            // Same set of fields as for Y0, read from the Y2 properties; the three channel blocks
            // must stay in step if a field is added.
            iPWM_ConfigratnModeY2 = IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY2;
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
            
            // Same set of fields again for Y4, feeding the Y4 controls in SetValues.
            iPWM_ConfigratnModeY4 = IOWiz_PWMFLBase.usFLBasePWM_ConfigratnModeY4;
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
        }

        /// <summary>
        /// This method is used to fill the data from dataset into the controls.
        /// </summary>
        private void FillData()
        {
            // The DataTableCollection indexer returns null when no table has this name, which
            // would make the Select call below fail with a NullReferenceException.
            DataTable dtblConfigurationMode = dsDigitalOutputBaseInfo.Tables["ConfigurationMode"];

            // The filter is built by string concatenation, so ProductID becomes a quoted literal
            // such as ProductID ='5'; only rows for the current product are returned, in table
            // order.
            DataRow[] dr = dtblConfigurationMode.Select("ProductID ='" + ProductID.ToString() + "'");
            foreach (DataRow drConfigureMode in dr)
            {
                // Only rows with IOType "2" for channel "Y0" are used, and each matching row's
                // Type text is added to all three combos, so Y2 and Y4 get exactly the same mode
                // list as Y0.
                if (drConfigureMode["IOType"].ToString() == "2" && drConfigureMode["ChanelNo"].ToString() == "Y0")
                {
                    // Items are appended to whatever the combos already hold, and their position
                    // decides the index each mode gets; the handlers treat indexes 1 to 7 as
                    // specific modes, so the row order in the table decides which text maps to
                    // which mode.
                    cmb_ConfigurationModeY0.Items.Add(drConfigureMode["Type"].ToString());
                    cmb_ConfigurationModeY2.Items.Add(drConfigureMode["Type"].ToString());
                    cmb_ConfigurationModeY4.Items.Add(drConfigureMode["Type"].ToString());
                }
            }
        }
        
        /// <summary>
        /// This method is used to set the values to the corresponding controls.
        /// </summary>
        private void SetValues()
        {
            // Setting SelectedIndex throws ArgumentOutOfRangeException unless the value is -1 or
            // below the item count, and a change of index raises SelectedIndexChanged, so any
            // attached handler rearranges the Y0 panels at this point.
            cmb_ConfigurationModeY0.SelectedIndex = iPWM_ConfigratnModeY0;
            // The value is converted to int and then implicitly to decimal; NumericUpDown.Value
            // throws ArgumentOutOfRangeException if the result lies outside the control's
            // Minimum–Maximum range, so stored values must fit the designer limits.
            NUD_FreqReg_PDIR_Y0.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY0);
            NUD_FreqReg_NormModeY0.Value = Convert.ToInt32(i_NormMode_FreqY0);
            // Unsigned fields are assigned without Convert because they convert to decimal
            // implicitly; the same range check on Value still applies.
            NUD_DutyCycleNormModeY0.Value = ui_NormMode_DutyCycleY0;
            NUD_Freq_CCW_Y0.Value = Convert.ToInt32(i_CCW_FreqY0);
            NUD_MinFreq_FixPuls_Y0.Value = Convert.ToInt32(i_FixPulse_minFreqY0);
            NUD_MaxFreq_FixPuls_Y0.Value = Convert.ToInt32(i_FixPulse_maxFreqY0);
            NUD_AcclrnTime_FixPuls_Y0.Value = ui_FixPulse_AccTimeY0;
            NUD_DeAcclrnTime_FixPuls_Y0.Value = ui_FixPulse_DeAccTimeY0;
            NUD_TotalPulse_FixPuls_Y0.Value = ui_FixPulse_TotalPulsY0;

            // Runtime-frequency controls are filled even when a non-runtime mode is selected, so
            // switching modes later shows the stored value rather than a default.
            NUD_FreqReg_PDIR_RunTimeY0.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY0);
            NUD_FreqReg_NormModeRunTimeY0.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY0);
            NUD_DutyCycleNormModeRunTimeY0.Value = ui_NormMode_DutyCycleRunTimeY0;
            NUD_Freq_CCW_RunTimeY0.Value = Convert.ToInt32(i_CCW_FreqRunTimeY0);
            
            // Y2 block mirrors the Y0 block; the combo index set here must also be valid for the
            // list FillData added.
            cmb_ConfigurationModeY2.SelectedIndex = iPWM_ConfigratnModeY2;
            NUD_FreqReg_PDIR_Y2.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY2);
            NUD_FreqReg_NormModeY2.Value = Convert.ToInt32(i_NormMode_FreqY2);
            NUD_DutyCycleNormModeY2.Value = ui_NormMode_DutyCycleY2;
            NUD_Freq_CCW_Y2.Value = Convert.ToInt32(i_CCW_FreqY2);
            NUD_MinFreq_FixPuls_Y2.Value = Convert.ToInt32(i_FixPulse_minFreqY2);
            NUD_MaxFreq_FixPuls_Y2.Value = Convert.ToInt32(i_FixPulse_maxFreqY2);
            NUD_AcclrnTime_FixPuls_Y2.Value = ui_FixPulse_AccTimeY2;
            NUD_DeAcclrnTime_FixPuls_Y2.Value = ui_FixPulse_DeAccTimeY2;
            NUD_TotalPulse_FixPuls_Y2.Value = ui_FixPulse_TotalPulsY2;

            NUD_FreqReg_PDIR_RunTimeY2.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY2);
            NUD_FreqReg_NormModeRunTimeY2.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY2);
            NUD_DutyCycleNormModeRunTimeY2.Value = ui_NormMode_DutyCycleRunTimeY2;
            NUD_Freq_CCW_RunTimeY2.Value = Convert.ToInt32(i_CCW_FreqRunTimeY2);
            
            // Y4 block mirrors the Y0 block, with the same index and range rules.
            cmb_ConfigurationModeY4.SelectedIndex = iPWM_ConfigratnModeY4;
            NUD_FreqReg_PDIR_Y4.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqY4);
            NUD_FreqReg_NormModeY4.Value = Convert.ToInt32(i_NormMode_FreqY4);
            NUD_DutyCycleNormModeY4.Value = ui_NormMode_DutyCycleY4;
            NUD_Freq_CCW_Y4.Value = Convert.ToInt32(i_CCW_FreqY4);
            NUD_MinFreq_FixPuls_Y4.Value = Convert.ToInt32(i_FixPulse_minFreqY4);
            NUD_MaxFreq_FixPuls_Y4.Value = Convert.ToInt32(i_FixPulse_maxFreqY4);
            NUD_AcclrnTime_FixPuls_Y4.Value = ui_FixPulse_AccTimeY4;
            NUD_DeAcclrnTime_FixPuls_Y4.Value = ui_FixPulse_DeAccTimeY4;
            NUD_TotalPulse_FixPuls_Y4.Value = ui_FixPulse_TotalPulsY4;

            NUD_FreqReg_PDIR_RunTimeY4.Value = Convert.ToInt32(i_PDIR_NormPulse_FreqRunTimeY4);
            NUD_FreqReg_NormModeRunTimeY4.Value = Convert.ToInt32(i_NormMode_FreqRunTimeY4);
            NUD_DutyCycleNormModeRunTimeY4.Value = ui_NormMode_DutyCycleRunTimeY4;
            NUD_Freq_CCW_RunTimeY4.Value = Convert.ToInt32(i_CCW_FreqRunTimeY4);
        }

        /// <summary>
        /// This method gets the product ID
        /// </summary>
        /// <param name="pProductID">Product ID variable</param>
        /// <returns>Product ID</returns>
        public int GetProductID(int pProductID)
        {
            //// Assign the product id
            ProductID = pProductID;
            // The method only stores the argument in ProductID and returns that same value, so
            // callers get back what they passed in; LoadStructuredItems and FillData read this
            // field, so it needs to be set before they run.
            return ProductID;
        }

        /// <summary>
        /// Calls When selection on Configuration Mode CB has been Changed for PWMY0
        /// </summary>
        /// <param name="sender">Source of Event</param>
        /// <param name="e">Event Arguments</param>
        private void cmb_ConfigurationModeY0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first chain picks which group box is shown: indexes 1–2 share the normal-mode
            // box, 3–4 the pulse-direction box, 5–6 the CW/CCW box, and 7 the fixed-pulse box,
            // each pair being a mode and its runtime-frequency variant.
            if (cmb_ConfigurationModeY0.SelectedIndex == 1 || cmb_ConfigurationModeY0.SelectedIndex == 2)
            {
                // Every box's visibility is set explicitly in each branch so that exactly one
                // stays visible whatever was shown before, and BringToFront moves it to the top of
                // the z-order in case the boxes overlap on the form.
                grpbx_EmptyY0.Visible = false;
                grpBx_NormalModeY0.Visible = true;
                grpbx_FixpulsemodeY0.Visible = false;
                grpBx_CCW_Y0.Visible = false;
                grpBx_PulseDIR_Y0.Visible = false;
                grpBx_NormalModeY0.BringToFront();
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 3 || cmb_ConfigurationModeY0.SelectedIndex == 4)
            {
                grpbx_EmptyY0.Visible = false;
                grpBx_NormalModeY0.Visible = false;
                grpbx_FixpulsemodeY0.Visible = false;
                grpBx_CCW_Y0.Visible = false;
                grpBx_PulseDIR_Y0.Visible = true;
                grpBx_PulseDIR_Y0.BringToFront();
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 5 || cmb_ConfigurationModeY0.SelectedIndex == 6)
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
                // Any other index (0, -1 when nothing is selected, or anything above 7) hides all
                // five boxes, including the empty box that is then brought to front, so no
                // settings box remains visible.
                grpbx_EmptyY0.Visible = false;
                grpBx_NormalModeY0.Visible = false;
                grpbx_FixpulsemodeY0.Visible = false;
                grpBx_CCW_Y0.Visible = false;
                grpBx_PulseDIR_Y0.Visible = false;
                grpbx_EmptyY0.BringToFront();
            }
         // This check goes by the item text rather than the index, so lbl_DirOpY1 only appears if
         // the dataset's Type text contains one of these exact substrings; renaming a mode in the
         // table changes whether the label shows.
         if (cmb_ConfigurationModeY0.Text.Contains("Pulse-Dir Mode") || cmb_ConfigurationModeY0.Text.Contains("Pulse-Dir Runtime Freq Mode"))
                lbl_DirOpY1.Visible = true;
            else
                lbl_DirOpY1.Visible = false;
            // The second chain sets the tooltip and, within the box chosen above, shows either the
            // fixed-frequency or the runtime-frequency inputs; for example, index 2 hides the
            // normal frequency and duty-cycle inputs and shows their runtime counterparts.
            if (cmb_ConfigurationModeY0.SelectedIndex == 1)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Normal Mode");
                NUD_FreqReg_NormModeRunTimeY0.Visible = false;
                NUD_DutyCycleNormModeRunTimeY0.Visible = false;
                NUD_FreqReg_NormModeY0.Visible = true;
                NUD_DutyCycleNormModeY0.Visible = true;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 2)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Normal Runtime Frequency Mode");
                NUD_FreqReg_NormModeY0.Visible = false;
                NUD_DutyCycleNormModeY0.Visible = false;
                NUD_FreqReg_NormModeRunTimeY0.Visible = true;
                NUD_DutyCycleNormModeRunTimeY0.Visible = true;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 3)
            {
                // Pulse-direction modes only swap the frequency input, since the box has no
                // separate duty-cycle pair to toggle here.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0, "Pulse DIR Mode");
                NUD_FreqReg_PDIR_RunTimeY0.Visible = false;
                NUD_FreqReg_PDIR_Y0.Visible = true;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 4)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY0,
                                             "Pulse DIR Runtime Frequency Mode");
                NUD_FreqReg_PDIR_RunTimeY0.Visible = true;
                NUD_FreqReg_PDIR_Y0.Visible = false;
            }
            else if (cmb_ConfigurationModeY0.SelectedIndex == 5)
            {
                // CW/CCW modes likewise swap only the frequency input between the fixed and
                // runtime controls.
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

        /// <summary>
        /// Calls When clicked on Graph Button
        /// </summary>
        /// <param name="sender">Caller of Event</param>
        /// <param name="e">Event Arguments</param>
        private void btn_ViewGraphY0_Click(object sender, EventArgs e)
        {
            // A new graph form is created on every click and shown modally, so this handler does
            // not return until the user closes it; no channel data is passed to it.
            FrmGraphPWMFLB frm_GraphPwmFLB = new FrmGraphPWMFLB();
            frm_GraphPwmFLB.ShowDialog();
        }

        #region PWM Y1

        /// <summary>
        /// Calls When selection on Configuration Mode CB has been Changed for PWMY1
        /// </summary>
        /// <param name="sender">Source of Event</param>
        /// <param name="e">Event Arguments</param>
        private void cmb_ConfigurationModeY2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same group-box selection as the Y0 handler, applied to the Y2 controls: pairs 1–2,
            // 3–4 and 5–6 share a box, 7 shows the fixed-pulse box, and other indexes hide every
            // box.
            if (cmb_ConfigurationModeY2.SelectedIndex == 1 || cmb_ConfigurationModeY2.SelectedIndex == 2)
            {
                grpbx_EmptyY2.Visible = false;
                grpBx_NormalModeY2.Visible = true;
                grpbx_FixpulsemodeY2.Visible = false;
                grpBx_CCW_Y2.Visible = false;
                grpBx_PulseDIR_Y2.Visible = false;
                grpBx_NormalModeY2.BringToFront();
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 3 || cmb_ConfigurationModeY2.SelectedIndex == 4)
            {
                grpbx_EmptyY2.Visible = false;
                grpBx_NormalModeY2.Visible = false;
                grpbx_FixpulsemodeY2.Visible = false;
                grpBx_CCW_Y2.Visible = false;
                grpBx_PulseDIR_Y2.Visible = true;
                grpBx_PulseDIR_Y2.BringToFront();
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 5 || cmb_ConfigurationModeY2.SelectedIndex == 6)
            {
                grpbx_EmptyY2.Visible = false;
                grpBx_NormalModeY2.Visible = false;
                grpbx_FixpulsemodeY2.Visible = false;
                grpBx_CCW_Y2.Visible = true;
                grpBx_PulseDIR_Y2.Visible = false;
                grpBx_CCW_Y2.BringToFront();
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 7)
            {
                grpbx_EmptyY2.Visible = false;
                grpBx_NormalModeY2.Visible = false;
                grpbx_FixpulsemodeY2.Visible = true;
                grpBx_CCW_Y2.Visible = false;
                grpBx_PulseDIR_Y2.Visible = false;
                grpbx_FixpulsemodeY2.BringToFront();
            }
            else
            {
                // Unmatched indexes hide all Y2 boxes, leaving no settings visible until a mode
                // from 1 to 7 is chosen.
                grpbx_EmptyY2.Visible = false;
                grpBx_NormalModeY2.Visible = false;
                grpbx_FixpulsemodeY2.Visible = false;
                grpBx_CCW_Y2.Visible = false;
                grpBx_PulseDIR_Y2.Visible = false;
                grpbx_EmptyY2.BringToFront();
            }
          // Toggles lbl_DirOpY3 from the Y2 item text, using the same substrings as the Y0
          // handler, so it also depends on the wording of the dataset's Type column.
          if (cmb_ConfigurationModeY2.Text.Contains("Pulse-Dir Mode") || cmb_ConfigurationModeY2.Text.Contains("Pulse-Dir Runtime Freq Mode"))
                lbl_DirOpY3.Visible = true;
            else
                lbl_DirOpY3.Visible = false;
            // Sets the tooltip and swaps fixed and runtime inputs for Y2; the tooltip texts here
            // say "Pulse Direction" where the Y0 handler says "Pulse DIR".
            if (cmb_ConfigurationModeY2.SelectedIndex == 1)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "Normal Mode");
                NUD_FreqReg_NormModeRunTimeY2.Visible = false;
                NUD_DutyCycleNormModeRunTimeY2.Visible = false;
                NUD_FreqReg_NormModeY2.Visible = true;
                NUD_DutyCycleNormModeY2.Visible = true;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 2)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "Normal Runtime Frequency Mode");
                NUD_FreqReg_NormModeY2.Visible = false;
                NUD_DutyCycleNormModeY2.Visible = false;
                NUD_FreqReg_NormModeRunTimeY2.Visible = true;
                NUD_DutyCycleNormModeRunTimeY2.Visible = true;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 3)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "Pulse Direction Mode");
                NUD_FreqReg_PDIR_RunTimeY2.Visible = false;
                NUD_FreqReg_PDIR_Y2.Visible = true;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 4)
            {
                // Index 4 shows only the runtime pulse-direction frequency input and hides the
                // fixed one, the reverse of index 3.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2,
                                             "Pulse Direction Runtime Frequency Mode");
                NUD_FreqReg_PDIR_RunTimeY2.Visible = true;
                NUD_FreqReg_PDIR_Y2.Visible = false;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 5)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "CW/CCW Mode");
                NUD_Freq_CCW_Y2.Visible = true;
                NUD_Freq_CCW_RunTimeY2.Visible = false;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 6)
            {
                // Index 6 shows the runtime CW/CCW frequency input and hides the fixed one, the
                // reverse of index 5.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "CW/CCW Runtime Frequency Mode");
                NUD_Freq_CCW_RunTimeY2.Visible = true;
                NUD_Freq_CCW_Y2.Visible = false;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 7)
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "Fixed Pulse Mode");
            else
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "Select");
        }

        /// <summary>
        /// Calls When clicked on Graph Button
        /// </summary>
        /// <param name="sender">Caller of Event</param>
        /// <param name="e">Event Arguments</param>
        private void btn_ViewGraphY2_Click(object sender, EventArgs e)
        {
            // Opens the same graph form as the Y0 button, modally and without any Y2 values, so
            // both buttons show identical content.
            FrmGraphPWMFLB frm_GraphPwmFLB = new FrmGraphPWMFLB();
            frm_GraphPwmFLB.ShowDialog();
        }
        #endregion

         #region PWM Y2

        /// <summary>
        /// Calls When selection on Configuration Mode CB has been Changed for PWMY2
        /// </summary>
        /// <param name="sender">Source of Event</param>
        /// <param name="e">Event Arguments</param>
        private void cmb_ConfigurationModeY4_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Same group-box selection as the other two handlers, applied to the Y4 controls;
            // unlike them, this handler has no step that toggles a direction label from the item
            // text.
            if (cmb_ConfigurationModeY4.SelectedIndex == 1 || cmb_ConfigurationModeY4.SelectedIndex == 2)
            {
                grpbx_EmptyY4.Visible = false;
                grpBx_NormalModeY4.Visible = true;
                grpbx_FixpulsemodeY4.Visible = false;
                grpBx_CCW_Y4.Visible = false;
                grpBx_PulseDIR_Y4.Visible = false;
                grpBx_NormalModeY4.BringToFront();
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 3 || cmb_ConfigurationModeY4.SelectedIndex == 4)
            {
                grpbx_EmptyY4.Visible = false;
                grpBx_NormalModeY4.Visible = false;
                grpbx_FixpulsemodeY4.Visible = false;
                grpBx_CCW_Y4.Visible = false;
                grpBx_PulseDIR_Y4.Visible = true;
                grpBx_PulseDIR_Y4.BringToFront();
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 5 || cmb_ConfigurationModeY4.SelectedIndex == 6)
            {
                grpbx_EmptyY4.Visible = false;
                grpBx_NormalModeY4.Visible = false;
                grpbx_FixpulsemodeY4.Visible = false;
                grpBx_CCW_Y4.Visible = true;
                grpBx_PulseDIR_Y4.Visible = false;
                grpBx_CCW_Y4.BringToFront();
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 7)
            {
                grpbx_EmptyY4.Visible = false;
                grpBx_NormalModeY4.Visible = false;
                grpbx_FixpulsemodeY4.Visible = true;
                grpBx_CCW_Y4.Visible = false;
                grpBx_PulseDIR_Y4.Visible = false;
                grpbx_FixpulsemodeY4.BringToFront();
            }
            else
            {
                // Unmatched indexes hide all Y4 boxes, so no settings remain visible for this
                // channel.
                grpbx_EmptyY4.Visible = false;
                grpBx_NormalModeY4.Visible = false;
                grpbx_FixpulsemodeY4.Visible = false;
                grpBx_CCW_Y4.Visible = false;
                grpBx_PulseDIR_Y4.Visible = false;
                grpbx_EmptyY4.BringToFront();
            }
            // Sets the tooltip and swaps fixed and runtime inputs for Y4; index 7 and the fallback
            // only change the tooltip, leaving the inputs as they were.
            if (cmb_ConfigurationModeY4.SelectedIndex == 1)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "Normal Mode");
                NUD_FreqReg_NormModeRunTimeY4.Visible = false;
                NUD_DutyCycleNormModeRunTimeY4.Visible = false;
                NUD_FreqReg_NormModeY4.Visible = true;
                NUD_DutyCycleNormModeY4.Visible = true;
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 2)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "Normal Runtime Frequency Mode");
                NUD_FreqReg_NormModeY4.Visible = false;
                NUD_DutyCycleNormModeY4.Visible = false;
                NUD_FreqReg_NormModeRunTimeY4.Visible = true;
                NUD_DutyCycleNormModeRunTimeY4.Visible = true;
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 3)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "Pulse Direction Mode");
                NUD_FreqReg_PDIR_RunTimeY4.Visible = false;
                NUD_FreqReg_PDIR_Y4.Visible = true;
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 4)
            {
                // Index 4 shows only the runtime pulse-direction frequency input for Y4.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4,
                                             "Pulse Direction Runtime Frequency Mode");
                NUD_FreqReg_PDIR_RunTimeY4.Visible = true;
                NUD_FreqReg_PDIR_Y4.Visible = false;
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 5)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "CW/CCW Mode");
                NUD_Freq_CCW_Y4.Visible = true;
                NUD_Freq_CCW_RunTimeY4.Visible = false;
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 6)
            {
                // Index 6 shows only the runtime CW/CCW frequency input for Y4.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "CW/CCW Runtime Frequency Mode");
                NUD_Freq_CCW_RunTimeY4.Visible = true;
                NUD_Freq_CCW_Y4.Visible = false;
            }
            else if (cmb_ConfigurationModeY4.SelectedIndex == 7)
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "Fixed Pulse Mode");
            else
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "Select");
        }

        /// <summary>
        /// Calls When clicked on Graph Button
        /// </summary>
        /// <param name="sender">Caller of Event</param>
        /// <param name="e">Event Arguments</param>
        private void btn_ViewGraphY4_Click(object sender, EventArgs e)
        {
            // Opens the same graph form modally with no Y4 values passed, matching the Y0 and Y2
            // buttons.
            FrmGraphPWMFLB frm_GraphPwmFLB = new FrmGraphPWMFLB();
            frm_GraphPwmFLB.ShowDialog();
        }
        #endregion
    }
}
