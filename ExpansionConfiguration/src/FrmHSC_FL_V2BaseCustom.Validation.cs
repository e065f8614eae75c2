/*
 * Enables or disables neighbouring tab pages based on the reset selection and configuration mode
 * chosen on tabs 4 to 7. Tabs 4 and 6 can each turn off two pages (X5 and X0, and X7 and X2),
 * while tabs 5 and 7 can each turn off one page (X4 and X6). Modes are matched by exact,
 * case-sensitive Text comparison, so any other text, including empty text, takes the branch that
 * enables the pages. The btn_Reset_Click_Tab4 to Tab7 methods turn these same pages back on.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;



namespace ExpansionConfiguration
{
    /// <summary>
    /// Validation code for this form.
    /// </summary>
    public partial class FrmHSC_FL_V2BaseCustom : System.Windows.Forms.Form
    {


        private void ValidationTab4()
        {
            // With reset index 2, two-input or quadrature mode disables both X5 and X0, single
            // phase input disables only X5, and any other mode enables both. With any other reset
            // index, two-input or quadrature still disables X5 but keeps X0 enabled.
            if (cmbBx_ResetSel4.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")
                {
                    tabpage_X5.Enabled = false;
                    tabpage_X0.Enabled = false;

                }
                else
                {
                    if (cmb_ConfigurationModeX4.Text == "Single Phase Input")
                    {
                        tabpage_X0.Enabled = true;
                        tabpage_X5.Enabled = false;
                    }
                    else
                    {
                        tabpage_X5.Enabled = true;
                        tabpage_X0.Enabled = true;
                    }
                }
            }
            else
            {
                if (cmb_ConfigurationModeX4.Text == "Single Phase Two Input" || cmb_ConfigurationModeX4.Text == "Quadrature")
                {
                    tabpage_X5.Enabled = false;
                    tabpage_X0.Enabled = true;
                }

                else
                {
                    tabpage_X5.Enabled = true;
                    tabpage_X0.Enabled = true;
                }

            }
        }
        /// <summary>
        /// Only reset index 2 together with "Single Phase Input" disables tabpage_X4; every other
        /// combination enables it.
        /// </summary>
        private void ValidationTab5()
        {
            if (cmbBx_ResetSel5.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX5.Text == "Single Phase Input")
                    tabpage_X4.Enabled = false;
                else
                    tabpage_X4.Enabled = true;
            }
            else
                tabpage_X4.Enabled = true;
        }
        private void ValidationTab6()
        {

            // Uses the same table as ValidationTab4, with tabpage_X7 in the role of X5 and
            // tabpage_X2 in the role of X0. For example, reset index 1 with Quadrature disables X7
            // and keeps X2 enabled.
            if (cmbBx_ResetSel6.SelectedIndex == 2)
            {

                if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")
                {

                    tabpage_X2.Enabled = false;
                    tabpage_X7.Enabled = false;

                }
                else
                {
                    if (cmb_ConfigurationModeX6.Text == "Single Phase Input")
                    {
                        tabpage_X7.Enabled = false;
                        tabpage_X2.Enabled = true;

                    }
                    else
                    {
                        tabpage_X2.Enabled = true;
                        tabpage_X7.Enabled = true;
                    }


                }



            }
            else
            {
                if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")
                {
                    tabpage_X7.Enabled = false;
                    tabpage_X2.Enabled = true;
                }

                else
                {
                    tabpage_X2.Enabled = true;
                    tabpage_X7.Enabled = true;
                }


            }

        }
        /// <summary>
        /// Mirrors ValidationTab5, but for tabpage_X6.
        /// </summary>
        private void ValidationTab7()
        {
            if (cmbBx_ResetSel7.SelectedIndex == 2)
            {
                if (cmb_ConfigurationModeX7.Text == "Single Phase Input")
                    tabpage_X6.Enabled = false;
                else
                    tabpage_X6.Enabled = true;
            }
            else
                tabpage_X6.Enabled = true;
        }

    }
}
