/*
 * Drives the three base high-speed counter dialogs through Ui.Run and reads IOWiz_HSCFLBase
 * afterwards. Each form first gets a product id through GetProductID, and that id decides what the
 * form accepts: 996 takes high-frequency quadrature on X4, 1310 refuses it, and 964 refuses
 * channel X5 in both customised dialogs. Channels are chosen through the TBC_ChannelNo tabs, and
 * btn_Configure confirms the current channel. Ui.Messages is either empty, meaning every step was
 * accepted, or holds the exact refusal text.
 */
using System.Windows.Forms;
using ExpansionConfiguration;
using Xunit;

namespace Tests
{
    /// <summary>The high-speed counter inputs of the base (three dialogs) and their rules.</summary>
    public class HscTests
    {
        [Fact]
        public void FLBase_ConfiguresQuadratureWithPhysicalReset()
        {
            FrmHSC_FLBase form = Ui.Run(() => { var f = new FrmHSC_FLBase(); f.GetProductID(996); return f; }, f =>
            {
                // Mode 3 with reset selection 2 makes X4 the physical reset input of X0, so the X4
                // tab is locked afterwards.
                f.Pick("cmb_ConfigurationModeX0", 3);
                f.Pick("cmbBx_HSInputControl", 1);
                f.Pick("cmbBx_ResetSel", 2);
                f.C<CheckBox>("chkBx_Rate").Checked = true;
                f.Num("NUD_RateSpanReg", 500);
                f.Press("btn_Configure");
                // X4 is the physical reset input of X0 now: its tab can't be selected
                f.C<TabControl>("TBC_ChannelNo").SelectedIndex = 4;
                // The selection falls back to tab 0 instead of staying on 4.
                Assert.Equal(0, f.C<TabControl>("TBC_ChannelNo").SelectedIndex);
                f.Press("btn_Close");
            });
            IOConfigurationSetting s = form.IOWiz_HSCFLBase;
            // btn_Configure sets both the channel's confirm flag and the form's ConfigureFlag.
            Assert.True(s.ConfirmFlagFLBase0 && form.ConfigureFlag);
            // usUpDown_Mode comes out as 1 although no up/down control is set here, and
            // btRateCalculation is 1 because the rate box is checked.
            Assert.Equal(new[] { 3, 1, 1, 2, 1 }, new int[] { s.usHSC_ConfigratnMode, s.usUpDown_Mode, s.usHSC_EnableContrl, s.usResetSelection, s.btRateCalculation });
            Assert.Equal(500u, s.uiRateSpanRegister);
            Assert.Empty(Ui.Messages);
        }

        /// <summary>Channel X4 as quadrature counter at high frequency (product pProduct).</summary>
        static FrmHSC_FLBaseCustomised CustomisedX4(int pProduct)
        {
            // The steps are the same for every product, so the product id alone decides whether X4
            // accepts high-frequency quadrature.
            return Ui.Run(() => { var f = new FrmHSC_FLBaseCustomised(); f.GetProductID(pProduct); return f; }, f =>
            {
                f.C<TabControl>("TBC_ChannelNo").SelectedIndex = 4;
                f.Pick("cmb_ConfigurationModeX4", 3);
                f.Pick("cmbBx_HSInputControl4", 2);
                f.Pick("cmbBx_ResetSel4", 1);
                // The high-frequency radio is checked after mode 3 is picked, and btn_Configure
                // then confirms both together.
                f.C<RadioButton>("rbtn_HighFreqMode4").Checked = true;
                f.Press("btn_Configure");
                f.Press("btn_Close");
            });
        }

        [Fact]
        public void Customised_ConfiguresHighFrequencyQuadrature()
        {
            IOConfigurationSetting s = CustomisedX4(996).IOWiz_HSCFLBase;
            Assert.True(s.ConfirmFlagFLBase4);
            // btFreqMode4 1 records the high-frequency choice alongside mode 3.
            Assert.Equal(new[] { 3, 2, 1, 1 }, new int[] { s.usHSC_ConfigratnMode4, s.usHSC_EnableContrl4, s.usResetSelection4, s.btFreqMode4 });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void V2_ConfiguresSinglePhaseCounterWithPreset()
        {
            // The V2 dialog with product 1310 configures single-phase mode 1 with edge, counting
            // direction and a preset.
            FrmHSC_FL_V2BaseCustom form = Ui.Run(() => { var f = new FrmHSC_FL_V2BaseCustom(); f.GetProductID(1310); return f; }, f =>
            {
                f.Pick("cmb_ConfigurationModeX0", 1);
                f.Pick("cmbBx_HSInputControl", 1);
                f.Pick("cmbBx_EdgeSelectionX0", 2);
                f.Pick("cmbBx_CountingDirectionX0", 1);
                f.Pick("cmbBx_ResetSel", 1);
                // The preset takes effect through this checkbox, preset source 1 and the K value
                // 1234, all stored for X0.
                f.C<CheckBox>("chkBx_actionOnPreset").Checked = true;
                f.Pick("cmbBx_PresetValueX0", 1);
                f.Num("NUD_KPresetValue", 1234);
                f.Press("btn_Configure");
                f.Press("btn_Close");
            });
            IOConfigurationSetting s = form.IOWiz_HSCFLBase;
            Assert.True(s.ConfirmFlagFLBase0);
            Assert.Equal(new[] { 1, 1, 2, 1, 1, 1, 1, 1234 }, new int[] { s.usHSC_ConfigratnMode, s.usHSC_EnableContrl, s.usEdge,
                s.usCounting_Direction, s.usResetSelection, s.btActionOnPreset, s.usPreset_Value, s.uiKPreset_TxtValue });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void Rules_HighFrequencyQuadratureOnlyOnItsProducts_IncompleteChannelRefused()
        {
            // With product 1310 the same steps show the refusal, yet the mode stays 3 while
            // btFreqMode4 stays 0, so only the frequency choice is refused.
            IOConfigurationSetting s = CustomisedX4(1310).IOWiz_HSCFLBase;
            Assert.Equal(new[] { "High frequency quadrature mode is not supported for this channel." }, Ui.Messages);
            Assert.Equal(new[] { 3, 0 }, new int[] { s.usHSC_ConfigratnMode4, s.btFreqMode4 });

            s = Ui.Run(() => { var f = new FrmHSC_FLBase(); f.GetProductID(1310); return f; }, f =>
            {
                f.Pick("cmb_ConfigurationModeX0", 1);
                // Only the mode is set before Configure, so the confirm is refused with the
                // parameters message, nothing is stored and ConfirmFlagFLBase0 stays false.
                f.Press("btn_Configure");
                f.Press("btn_Close");
            }).IOWiz_HSCFLBase;
            Assert.Equal(new[] { "Please select all the parameters." }, Ui.Messages);
            Assert.Equal(0, s.usHSC_ConfigratnMode);
            Assert.False(s.ConfirmFlagFLBase0);
        }

        [Fact]
        public void Rules_RefusedHighFrequencyQuadratureKeepsTheConfirmedMode()
        {
            IOConfigurationSetting s = Ui.Run(() => { var f = new FrmHSC_FLBaseCustomised(); f.GetProductID(1310); return f; }, f =>
            {
                f.C<TabControl>("TBC_ChannelNo").SelectedIndex = 4;
                // Mode 1 is confirmed on X4 first; then the high-frequency radio and mode 3 are
                // tried without another confirm.
                f.Pick("cmb_ConfigurationModeX4", 1);
                f.Pick("cmbBx_HSInputControl4", 2);
                f.Pick("cmbBx_ResetSel4", 1);
                f.Pick("cmbBx_EdgeSelectionX4", 1);
                f.Pick("cmbBx_CountingDirectionX4", 1);
                f.Press("btn_Configure");
                f.C<RadioButton>("rbtn_HighFreqMode4").Checked = true;
                f.Pick("cmb_ConfigurationModeX4", 3);
                // The refused pick puts the combo back to the confirmed mode 1 at once.
                Assert.Equal(1, f.C<ComboBox>("cmb_ConfigurationModeX4").SelectedIndex);
                f.Press("btn_Close");
            }).IOWiz_HSCFLBase;
            Assert.Equal(new[] { "High frequency quadrature mode is not supported for this channel." }, Ui.Messages);
            // The confirmed X4 settings survive the refused change.
            Assert.True(s.ConfirmFlagFLBase4);
            Assert.Equal(1, s.usHSC_ConfigratnMode4);
        }

        [Fact]
        public void Rules_Product964HasNoChannels4To7()
        {
            // Product 964 refuses X5 with the same message in both customised dialogs.
            string[] notSupported = { "The selected channel does not support high speed counter functionality." };
            Ui.Run(() => { var f = new FrmHSC_FLBaseCustomised(); f.GetProductID(964); return f; }, SelectX5);
            Assert.Equal(notSupported, Ui.Messages);
            Ui.Run(() => { var f = new FrmHSC_FL_V2BaseCustom(); f.GetProductID(964); return f; }, SelectX5);
            Assert.Equal(notSupported, Ui.Messages);
        }

        /// <summary>Selects channel X5: the dialog must refuse it (message, tab disabled).</summary>
        static void SelectX5(Form f)
        {
            // Choosing the tab brings up the message and leaves tabpage_X5 disabled.
            f.C<TabControl>("TBC_ChannelNo").SelectedIndex = 5;
            Assert.False(f.C<TabPage>("tabpage_X5").Enabled);
            f.Press("btn_Close");
        }
    }
}
