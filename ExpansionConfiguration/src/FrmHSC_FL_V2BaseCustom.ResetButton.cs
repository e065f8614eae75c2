/*
 * Resets the confirmation state of the tab selected in TBC_ChannelNo. Each tab reset marks the
 * form dirty, clears its btnConfigFlag and copies that false into the matching
 * IOWiz_HSCFLBase.ConfirmFlagFLBase field. It then zeroes a combo index shared by a pair of tabs:
 * ComboBoxIndexXo for tabs 0 and 1, ComboBoxIndexX2 for 2 and 3, ComboBoxIndexX4 for 4 and 5, and
 * ComboBoxIndexX6 for 6 and 7. Finally it re-enables tab pages and reruns
 * TBC_ChannelNo_SelectedIndexChanged with null arguments. The odd-tab resets are also called by
 * the even tabs' AddConfigureValue methods.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;

namespace ExpansionConfiguration
{
    /// <summary>
    /// Provides the basic custom settings configuration.
    /// </summary>
    public partial class FrmHSC_FL_V2BaseCustom : System.Windows.Forms.Form
    {
        #region Reset

        /// <summary>
        /// Triggers when user clicks the reset button for a given tab.
        /// </summary>
        private void btn_Reset_Click(object sender, System.EventArgs e)
        {
            // An index outside 0 to 7, such as -1 when no tab is selected, matches no case, and
            // the click does nothing.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    btn_Reset_Click_Tab0();
                    break;
                case 1:
                    btn_Reset_Click_Tab1();
                    break;
                case 2:
                    btn_Reset_Click_Tab2();
                    break;
                case 3:
                    btn_Reset_Click_Tab3();
                    break;
                case 4:
                    btn_Reset_Click_Tab4();
                    break;
                case 5:
                    btn_Reset_Click_Tab5();
                    break;
                case 6:
                    btn_Reset_Click_Tab6();
                    break;
                case 7:
                    btn_Reset_Click_Tab7();
                    break;
            }
            
        }
        private void btn_Reset_Click_Tab0()
        {
            DirtyFlag = true;
            // The flag is cleared before it is copied, so ConfirmFlagFLBase0 receives false;
            // swapping the two steps would copy the old value.
            btnConfigFlag0 = false;
            ComboBoxIndexXo = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase0 = btnConfigFlag0;
            tabPage_X1.Enabled = true;
            tabpage_X4.Enabled = true;
            // Called last, with null sender and arguments, so the tab refresh runs after the flags
            // are cleared and the pages are enabled.
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Tab 1 shares ComboBoxIndexXo with tab 0, so resetting either tab zeroes it; this reset
        /// re-enables only tabpage_X0.
        /// </summary>
        private void btn_Reset_Click_Tab1()
        {
            DirtyFlag = true;
            btnConfigFlag1 = false;
            ComboBoxIndexXo = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase1 = btnConfigFlag1;
            tabpage_X0.Enabled = true;
            
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        private void btn_Reset_Click_Tab2()
        {
            DirtyFlag = true;
            btnConfigFlag2 = false;
            ComboBoxIndexX2 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase2 = btnConfigFlag2;
            tabpage_X3.Enabled = true;
            tabpage_X6.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        private void btn_Reset_Click_Tab3()
        {
            DirtyFlag = true;
            btnConfigFlag3 = false;
            ComboBoxIndexX2 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase3 = btnConfigFlag3;
            tabpage_X2.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Re-enables tabpage_X5 and tabpage_X0, the two pages that ValidationTab4 can disable.
        /// </summary>
        private void btn_Reset_Click_Tab4()
        {
            DirtyFlag = true;
            btnConfigFlag4 = false;
            ComboBoxIndexX4 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase4 = btnConfigFlag4;
            tabpage_X5.Enabled = true;
            tabpage_X0.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Re-enables tabpage_X4, the page that ValidationTab5 can disable.
        /// </summary>
        private void btn_Reset_Click_Tab5()
        {
            DirtyFlag = true;
            btnConfigFlag5 = false;
            ComboBoxIndexX4 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase5 = btnConfigFlag5;
            tabpage_X4.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Re-enables tabpage_X7 and tabpage_X2, the two pages that ValidationTab6 can disable.
        /// </summary>
        private void btn_Reset_Click_Tab6()
        {
            DirtyFlag = true;
            btnConfigFlag6 = false;
            ComboBoxIndexX6 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase6 = btnConfigFlag6;
            tabpage_X7.Enabled = true;
            tabpage_X2.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Re-enables tabpage_X6, the page that ValidationTab7 can disable.
        /// </summary>
        private void btn_Reset_Click_Tab7()
        {
            DirtyFlag = true;
            btnConfigFlag7 = false;
            ComboBoxIndexX6 = 0;
            IOWiz_HSCFLBase.ConfirmFlagFLBase7 = btnConfigFlag7;
            tabpage_X6.Enabled = true;
            TBC_ChannelNo_SelectedIndexChanged(null, null);
        }

        #endregion

    }
}
