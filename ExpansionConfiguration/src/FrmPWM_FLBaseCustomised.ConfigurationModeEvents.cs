/*
 * Drives the mode-dependent layout of a PWM configuration form for three output channels, Y2, Y4
 * and Y6, and opens a graph window from each channel's button. Each channel's mode combo box
 * handler runs in two passes. First it shows the one group box matching the selected index and
 * brings it to the front. Then it picks which numeric up-down inputs inside that group are visible
 * and sets the combo's tooltip. Indices 1/2, 3/4 and 5/6 each share a group and differ only in
 * fixed versus runtime-frequency inputs, while 7 has a group of its own. The Y2 and Y6 handlers
 * also toggle a direction label from the combo's text, which the Y4 handler does not do.
 */
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmPWM_FLBaseCustomised : Form
    {
        #region ********************************************** PWM FLBase Customized *****************************************

        /// <summary>
        /// FLBY0 => PWM Y0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ViewGraphY0_Click(object sender, EventArgs e)
        {
            // A new graph form is built on every click with no arguments, so nothing about this
            // channel's settings is handed to it here; ShowDialog then blocks input to this form
            // until the graph window is closed.
            FrmGraphPWMFLB g = new FrmGraphPWMFLB();
            g.ShowDialog();
        }

        /// <summary>
        /// FLBY2 => Configuration Mode Y2 Index Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ConfigurationModeY2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 1 and 2 share the normal-mode group, and the second pass below decides which
            // pair of inputs inside it is shown. Every branch of this chain sets all five group
            // boxes, so switching from one mode to another never leaves the previous mode's group
            // visible.
            if (cmb_ConfigurationModeY2.SelectedIndex == 1 || cmb_ConfigurationModeY2.SelectedIndex == 2)
            {
                grpbx_EmptyY2.Visible = false;
                grpBx_NormalModeY2.Visible = true;
                grpbx_FixpulsemodeY2.Visible = false;
                grpBx_CCW_Y2.Visible = false;
                grpBx_PulseDIR_Y2.Visible = false;
                // BringToFront raises the chosen group in its parent's z-order, which decides what
                // is drawn on top if the group boxes overlap.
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
                // Reached for index 0, for -1 when the selection is cleared, and for any index
                // above 7. All five groups, the empty one included, are hidden here, so no mode
                // panel is shown; the empty group is still raised to the top of the z-order.
                grpbx_EmptyY2.Visible = false;
                grpBx_NormalModeY2.Visible = false;
                grpbx_FixpulsemodeY2.Visible = false;
                grpBx_CCW_Y2.Visible = false;
                grpBx_PulseDIR_Y2.Visible = false;
                grpbx_EmptyY2.BringToFront();
            }

            // Tests the displayed text rather than the index, so lbl_DirOpY3 appears only when the
            // item wording contains one of these substrings; for example, an item reading
            // "Pulse-Dir Runtime Freq Mode" passes the second test even though it does not contain
            // the first.
            if (cmb_ConfigurationModeY2.Text.Contains("Pulse-Dir Mode") || cmb_ConfigurationModeY2.Text.Contains("Pulse-Dir Runtime Freq Mode"))
                lbl_DirOpY3.Visible = true;
            else
                lbl_DirOpY3.Visible = false;

            // Second pass: chooses between fixed and runtime-frequency inputs within the group
            // picked above. Setting Visible on a control inside a hidden group only records the
            // value, which takes effect once the group is shown. For example, index 2 shows the
            // normal group, hides the fixed frequency and duty-cycle inputs, shows their runtime
            // counterparts and sets the tooltip "Normal Runtime Frequency Mode". Index 7 and the
            // fallback only change the tooltip, so inner inputs keep whatever visibility they had
            // before.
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
                // Pulse-direction modes have a single frequency input. Indices 3 and 4 each show
                // one of the two variants and hide the other, so exactly one of them is visible
                // after either choice.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "Pulse Direction Mode");
                NUD_FreqReg_PDIR_RunTimeY2.Visible = false;
                NUD_FreqReg_PDIR_Y2.Visible = true;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 4)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "Pulse Direction Runtime Frequency Mode");
                NUD_FreqReg_PDIR_RunTimeY2.Visible = true;
                NUD_FreqReg_PDIR_Y2.Visible = false;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 5)
            {
                // The CW/CCW branches swap the fixed and runtime frequency inputs in the same way
                // as the pulse-direction branches above.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY2, "CW/CCW Mode");
                NUD_Freq_CCW_Y2.Visible = true;
                NUD_Freq_CCW_RunTimeY2.Visible = false;
            }
            else if (cmb_ConfigurationModeY2.SelectedIndex == 6)
            {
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
        /// FLBY2 => PWM Y2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ViewGraphY2_Click(object sender, EventArgs e)
        {
            // As with Y0, a fresh graph form is created on each click and shown modally.
            FrmGraphPWMFLB g = new FrmGraphPWMFLB();
            g.ShowDialog();
        }

        /// <summary>
        /// FLBY4 => Configuration Mode Y4 Index Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ConfigurationModeY4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the same index-to-group mapping as the Y2 handler to Y4's five group boxes,
            // with 1/2 normal, 3/4 pulse-direction, 5/6 CW/CCW and 7 fixed pulse.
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
                // In the fallback for 0, -1 or any index above 7, every Y4 group is hidden, and
                // the empty group is raised only in z-order.
                grpbx_EmptyY4.Visible = false;
                grpBx_NormalModeY4.Visible = false;
                grpbx_FixpulsemodeY4.Visible = false;
                grpBx_CCW_Y4.Visible = false;
                grpBx_PulseDIR_Y4.Visible = false;
                grpbx_EmptyY4.BringToFront();
            }

            // No direction label is toggled for Y4 before this pass. As a worked case, index 5 has
            // already shown the CW/CCW group above; here it makes the fixed CCW frequency input
            // visible, hides the runtime one and sets the tooltip "CW/CCW Mode".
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
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY4, "Pulse Direction Runtime Frequency Mode");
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
        /// FLBY4 => View Graph Y4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ViewGraphY4_Click(object sender, EventArgs e)
        {
            // Opens the graph form modally in the same way as the Y0 and Y2 buttons, with a new
            // instance on each click.
            FrmGraphPWMFLB Graph = new FrmGraphPWMFLB();
            Graph.ShowDialog();
        }

        /// <summary>
        /// FLBY6 => Configuration Mode Y6 Index Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ConfigurationModeY6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same mapping from index to group as the other two channels, applied to Y6's
            // group boxes.
            if (cmb_ConfigurationModeY6.SelectedIndex == 1 || cmb_ConfigurationModeY6.SelectedIndex == 2)
            {
                grpbx_EmptyY6.Visible = false;
                grpBx_NormalModeY6.Visible = true;
                grpbx_FixpulsemodeY6.Visible = false;
                grpBx_CCW_Y6.Visible = false;
                grpBx_PulseDIR_Y6.Visible = false;
                grpBx_NormalModeY6.BringToFront();
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 3 || cmb_ConfigurationModeY6.SelectedIndex == 4)
            {
                grpbx_EmptyY6.Visible = false;
                grpBx_NormalModeY6.Visible = false;
                grpbx_FixpulsemodeY6.Visible = false;
                grpBx_CCW_Y6.Visible = false;
                grpBx_PulseDIR_Y6.Visible = true;
                grpBx_PulseDIR_Y6.BringToFront();
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 5 || cmb_ConfigurationModeY6.SelectedIndex == 6)
            {
                grpbx_EmptyY6.Visible = false;
                grpBx_NormalModeY6.Visible = false;
                grpbx_FixpulsemodeY6.Visible = false;
                grpBx_CCW_Y6.Visible = true;
                grpBx_PulseDIR_Y6.Visible = false;
                grpBx_CCW_Y6.BringToFront();
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 7)
            {
                grpbx_EmptyY6.Visible = false;
                grpBx_NormalModeY6.Visible = false;
                grpbx_FixpulsemodeY6.Visible = true;
                grpBx_CCW_Y6.Visible = false;
                grpBx_PulseDIR_Y6.Visible = false;
                grpbx_FixpulsemodeY6.BringToFront();
            }
            else
            {
                // In the fallback for 0, -1 or any index above 7, all Y6 groups are hidden and the
                // empty group is only raised in z-order.
                grpbx_EmptyY6.Visible = false;
                grpBx_NormalModeY6.Visible = false;
                grpbx_FixpulsemodeY6.Visible = false;
                grpBx_CCW_Y6.Visible = false;
                grpBx_PulseDIR_Y6.Visible = false;
                grpbx_EmptyY6.BringToFront();
            }

            // Y6 toggles lbl_DirOpY1 with the same text-based test that Y2 uses for its own label,
            // so it also depends on the item wording rather than on the index.
            if (cmb_ConfigurationModeY6.Text.Contains("Pulse-Dir Mode") || cmb_ConfigurationModeY6.Text.Contains("Pulse-Dir Runtime Freq Mode"))
                lbl_DirOpY1.Visible = true;
            else
                lbl_DirOpY1.Visible = false;

            // Fixed versus runtime input selection for Y6 follows the same pattern as Y2 and Y4:
            // indices 1 to 6 each show one variant and hide the other, while 7 and the fallback
            // only set the tooltip.
            if (cmb_ConfigurationModeY6.SelectedIndex == 1)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "Normal Mode");
                NUD_FreqReg_NormModeRunTimeY6.Visible = false;
                NUD_DutyCycleNormModeRunTimeY6.Visible = false;
                NUD_FreqReg_NormModeY6.Visible = true;
                NUD_DutyCycleNormModeY6.Visible = true;
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 2)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "Normal Runtime Frequency Mode");
                NUD_FreqReg_NormModeY6.Visible = false;
                NUD_DutyCycleNormModeY6.Visible = false;
                NUD_FreqReg_NormModeRunTimeY6.Visible = true;
                NUD_DutyCycleNormModeRunTimeY6.Visible = true;
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 3)
            {
                // The tooltip text for indices 3 and 4 on this channel reads "Pulse DIR" instead
                // of "Pulse Direction", while the inputs shown and hidden are the same as on the
                // other channels.
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "Pulse DIR Mode");
                NUD_FreqReg_PDIR_RunTimeY6.Visible = false;
                NUD_FreqReg_PDIR_Y6.Visible = true;
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 4)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "Pulse DIR Runtime Frequency Mode");
                NUD_FreqReg_PDIR_RunTimeY6.Visible = true;
                NUD_FreqReg_PDIR_Y6.Visible = false;
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 5)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "CW/CCW Mode");
                NUD_Freq_CCW_Y6.Visible = true;
                NUD_Freq_CCW_RunTimeY6.Visible = false;
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 6)
            {
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "CW/CCW Runtime Frequency Mode");
                NUD_Freq_CCW_RunTimeY6.Visible = true;
                NUD_Freq_CCW_Y6.Visible = false;
            }
            else if (cmb_ConfigurationModeY6.SelectedIndex == 7)
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "Fixed Pulse Mode");
            else
                toolTip_PwmFLBase.SetToolTip(cmb_ConfigurationModeY6, "Select");
        }

        /// <summary>
        /// FLBY6 => View Graph Y6
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ViewGraphY6_Click(object sender, EventArgs e)
        {
            // Shows the graph form modally, building a new instance each time the button is
            // clicked.
            FrmGraphPWMFLB Graph = new FrmGraphPWMFLB();
            Graph.ShowDialog();
        }



        #endregion
    }
}
