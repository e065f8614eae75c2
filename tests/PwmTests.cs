/*
 * Checks the two base PWM dialogs through Ui.Run. Ui.Run takes a factory that creates the form and
 * a script that sets its named controls and presses its buttons, then returns the form so the test
 * can check IOWiz_PWMFLBase and the texts in Ui.Messages. The first two tests each configure one
 * output and check the stored values. The last two press Configure with no mode chosen and expect
 * the mode prompt, with nothing stored or confirmed.
 */
using ExpansionConfiguration;
using Xunit;

namespace Tests
{
    /// <summary>The PWM outputs of the base (two dialogs) and their rule.</summary>
    public class PwmTests
    {
        [Fact]
        public void FLBase_ConfiguresFixedPulseOutputKeepsTheOthers()
        {
            FrmPWM_FLBase form = Ui.Run(() =>
            {
                var f = new FrmPWM_FLBase();
                f.GetProductID(996);
                // the settings the project holds: Y2 configured before as a 1000 Hz normal output
                f.IOWiz_PWMFLBase = new IOConfigurationSetting { ConfirmFlagPWMFLBaseY2 = true, usFLBasePWM_ConfigratnModeY2 = 1, iFLBasePWM_NormMode_FreqY2 = 1000 };
                return f;
            }, f =>
            {
                // Index 7 is picked, and the assert expects usFLBasePWM_ConfigratnModeY0 to be 7,
                // so the stored mode equals the combo index here.
                f.Pick("cmb_ConfigurationModeY0", 7);
                f.Num("NUD_MinFreq_FixPuls_Y0", 100);
                f.Num("NUD_MaxFreq_FixPuls_Y0", 5000);
                f.Num("NUD_AcclrnTime_FixPuls_Y0", 20);
                f.Num("NUD_DeAcclrnTime_FixPuls_Y0", 30);
                f.Num("NUD_TotalPulse_FixPuls_Y0", 10000);
                f.Press("btn_ViewGraphY0");
                f.Press("btn_Configure");
                f.Press("btn_Close");
            });
            IOConfigurationSetting s = form.IOWiz_PWMFLBase;
            Assert.True(s.ConfirmFlagPWMFLBaseY0 && form.ConfigureFlag);
            // The expected values follow this order: Y0's mode, minimum and maximum frequency,
            // acceleration, deceleration and total pulses, then Y2's unchanged mode and frequency.
            Assert.Equal(new long[] { 7, 100, 5000, 20, 30, 10000, 1, 1000 }, new long[] { s.usFLBasePWM_ConfigratnModeY0, s.iFLBasePWM_FixPulse_minFreqY0,
                s.iFLBasePWM_FixPulse_maxFreqY0, s.uiFLBasePWM_FixPulse_AccTimeY0, s.uiFLBasePWM_FixPulse_DeAccTimeY0, s.uiFLBasePWM_FixPulse_TotalPulsY0,
                s.usFLBasePWM_ConfigratnModeY2, s.iFLBasePWM_NormMode_FreqY2 });
            Assert.Equal(new[] { "Fixed Pulse Mode" }, Ui.Messages);
        }

        [Fact]
        public void Customised_ConfiguresCwCcwOutputY6()
        {
            FrmPWM_FLBaseCustomised form = Ui.Run(() => { var f = new FrmPWM_FLBaseCustomised(); f.GetProductID(1310); return f; }, f =>
            {
                f.C<System.Windows.Forms.TabControl>("TBC_PWM").SelectedIndex = 3;
                f.Pick("cmb_ConfigurationModeY6", 5);
                f.Num("NUD_Freq_CCW_Y6", 2500);
                f.Press("btn_Configure");
                f.Press("btn_Close");
            });
            IOConfigurationSetting s = form.IOWiz_PWMFLBase;
            Assert.True(s.ConfirmFlagPWMFLBaseY6);
            // Mode index 5 is stored as 5, and the 2500 entered in the CCW box ends up in
            // iFLBasePWM_CCW_FreqY6. No message is expected for this path.
            Assert.Equal(new[] { 5, 2500 }, new int[] { s.usFLBasePWM_ConfigratnModeY6, s.iFLBasePWM_CCW_FreqY6 });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void Rules_OutputWithoutModeNotTaken()
        {
            IOConfigurationSetting s = Ui.Run(() => { var f = new FrmPWM_FLBase(); f.GetProductID(996); return f; }, f =>
            {
                // A frequency is typed but no mode is picked. Configure then shows the prompt, and
                // the 2500 is never copied, so the field stays 0.
                f.Num("NUD_Freq_CCW_Y0", 2500);
                f.Press("btn_Configure");
                f.Press("btn_Close");
            }).IOWiz_PWMFLBase;
            Assert.Equal(new[] { "Please select the Configuration Mode." }, Ui.Messages);
            Assert.Equal(0, s.iFLBasePWM_CCW_FreqY0);
        }

        [Fact]
        public void Rules_OutputWithoutModeNotConfirmed()
        {
            FrmPWM_FLBase plain = Ui.Run(() => { var f = new FrmPWM_FLBase(); f.GetProductID(996); return f; }, f =>
            {
                f.Press("btn_Configure");
                f.Press("btn_Close");
            });
            FrmPWM_FLBaseCustomised custom = Ui.Run(() => { var f = new FrmPWM_FLBaseCustomised(); f.GetProductID(996); return f; }, f =>
            {
                f.Press("btn_Configure");
                f.Press("btn_Close");
            });
            Assert.Equal(new[] { "Please select the Configuration Mode." }, Ui.Messages);
            // new bool[6] is six false values, so every listed flag of both dialogs must still be
            // false.
            Assert.Equal(new bool[6], new[] { plain.ConfigureFlag, plain.IOWiz_PWMFLBase.ConfirmFlag, plain.IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0,
                custom.ConfigureFlag, custom.IOWiz_PWMFLBase.ConfirmFlag, custom.IOWiz_PWMFLBase.ConfirmFlagPWMFLBaseY0 });
        }
    }
}
