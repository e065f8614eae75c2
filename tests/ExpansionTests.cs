/*
 * Drives the expansion-module dialogs through Ui.Run, which creates the form and then runs the
 * given steps on it. Pick, Num and Press set combo boxes and numeric boxes and press buttons by
 * control name. Each form first gets its module code through _expID, and btExpCode reports that
 * code back. The test then reads objIOConfigSettings. Ui.Messages holds the message boxes shown
 * during the run, so an empty list means every step was accepted and an entry marks a refused
 * setting.
 */
using System.Windows.Forms;
using ExpansionConfiguration;
using Xunit;

namespace Tests
{
    /// <summary>The expansion modules (digital FL/FP, analog FP, load cell) and their rules.</summary>
    public class ExpansionTests
    {
        [Fact]
        public void FLDigital_ConfiguresCounterAndNormalPwm()
        {
            FrmFLD_HS form = Ui.Run(() => { var f = new FrmFLD_HS(); f._expID(10); return f; }, f =>
            {
                f.Pick("cmbConfigInput", 1);
                f.Pick("cmbEdge", 1);
                f.Pick("cmbphysicalResetInput", 2);
                f.Num("NUDPreset", 777);
                f.Pick("cmbConfigOutput", 3);
                f.Num("NUDFreqRegNormalmode", 400);
                f.Num("NUDOnDutyRegNormalMode", 50);
                // Confirm stores the channel settings and sets ConfirmFlag; Close ends the dialog
                // so Ui.Run can return the form.
                f.Press("btnConfirmDigitalConfiguration");
                f.Press("btnCloseDigitalConfiguration");
            });
            IOConfigurationSetting s = form.objIOConfigSettings;
            Assert.True(s.ConfirmFlag);
            // Each combo index and number lands unchanged in its field; for example,
            // cmbConfigOutput 3 gives usPWMConfigCH1 3, and the frequency 400 gives
            // uiFreqRegNormlModeCH1 400.
            Assert.Equal(new long[] { 10, 1, 1, 2, 777, 3, 400, 50 }, new long[] { s.btExpCode, s.usHSCConfigCH1, s.usEdgeHSCInputCH1,
                s.usPhysicalResetInputHSCInputCH1, s.uiHSCPresetCH1, s.usPWMConfigCH1, s.uiFreqRegNormlModeCH1, s.uiOnDutyCH1 });
            Assert.Empty(Ui.Messages);
        }

        /// <summary>FP digital module 10: output 1 gets pOutput1 (pFreq), then output 2 Normal Mode.</summary>
        static IOConfigurationSetting FPDigital(int pOutput1, decimal pFreq, string pFreqBox)
        {
            // Confirm is pressed once per stage. The first press stores the counter of input
            // channel 2 (cmbChannelInputConfig 1) together with output 1. After
            // cmbChannelOutputConfig is switched, the second press stores output 2 in Normal Mode.
            return Ui.Run(() => { var f = new FrmFPED_HS(); f._expID(10); return f; }, f =>
            {
                f.Pick("cmbChannelInputConfig", 1);
                f.Pick("cmbConfigInput", 1);
                f.Num("NUDPreset", 99);
                f.Pick("cmbConfigOutput", pOutput1);
                // pFreqBox names the frequency box that matches the pOutput1 mode: NUDMinFreq for
                // mode 2 and NUDFreqRegCCWMode for mode 1.
                f.Num(pFreqBox, pFreq);
                f.Num("NUDTotalPulse", 3000);
                f.Press("btnConfirmDigitalConfiguration");
                f.Pick("cmbChannelOutputConfig", 1);
                f.Pick("cmbConfigOutput", 1);
                f.Press("btnConfirmDigitalConfiguration");
                f.Press("btnCloseDigitalConfiguration");
            }).objIOConfigSettings;
        }

        [Fact]
        public void FPDigital_ConfiguresCounterFixedPulseAndNormalPwm()
        {
            IOConfigurationSetting s = FPDigital(2, 150, "NUDMinFreq");
            // With output mode 2, channel 1 keeps the minimum frequency 150 and total pulses 3000,
            // and the second confirm sets channel 2 to mode 1.
            Assert.Equal(new long[] { 1, 99, 2, 150, 3000, 1 }, new long[] { s.usHSCConfigCH2, s.uiHSCPresetCH2, s.usPWMConfigCH1,
                s.uiMinFreeqCH1, s.uiTotalPulseCountCH1, s.usPWMConfigCH2 });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void Rules_CwCcwOutputLeavesNoSecondOutput()
        {
            IOConfigurationSetting s = FPDigital(1, 300, "NUDFreqRegCCWMode");
            // Output mode 1 on channel 1 rules out a second output, so the second confirm shows
            // this message.
            Assert.Equal(new[] { "If any of the Channel is configured as CW-CCW mode or Pulse DIR mode then other channel can not be configured." }, Ui.Messages);
            // Channel 1 keeps its CCW frequency of 300, and usPWMConfigCH2 stays 0.
            Assert.Equal(new long[] { 1, 300, 0 }, new long[] { s.usPWMConfigCH1, s.uiFreqRegCCWCH1, s.usPWMConfigCH2 });
        }

        [Fact]
        public void FPAnalog_ConfiguresInputWithFactorAndOutputKeepsTheOthers()
        {
            FrmFPEA form = Ui.Run(() =>
            {
                var f = new FrmFPEA();
                f._expID(13);
                // Analog input channel 1 is filled in beforehand, and the check at the end shows
                // the dialog leaves it untouched.
                f.objIOConfigSettings = new IOConfigurationSetting { usAnalogInputCH1 = 1 };
                return f;
            }, f =>
            {
                // Channel index 2 stores into the CH3 input fields and index 9 into analog output
                // CH2, as the assertions show.
                f.Pick("cmbChannel", 2);
                f.Pick("cmbType", 2);
                f.Num("NUDNormFactor", 40);
                f.Press("btnConfirm");
                f.Pick("cmbChannel", 9);
                f.Pick("cmbType", 1);
                f.Press("btnConfirm");
                f.Press("btnClose");
            });
            IOConfigurationSetting s = form.objIOConfigSettings;
            Assert.Equal(new[] { 13, 2, 40, 1, 1 }, new int[] { s.btExpCode, s.usAnalogInputCH3, s.usNormalistnFactrInputCH3, s.usAnalogOutputCH2, s.usAnalogInputCH1 });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void LoadCell_ConfiguresChannel2_AverageRaisedToModuleMinimum()
        {
            LoadCell form = Ui.Run(() => { var f = new LoadCell(); f._expID(25); return f; }, f =>
            {
                // Channel 2 has its own tab and its own confirm and close buttons.
                f.C<TabControl>("tabCntrlLoadCell").SelectedIndex = 1;
                f.Pick("cmbAnalogInptRangeCH2", 2);
                f.Pick("cmbGrossNetCH2", 1);
                f.Pick("cmbWtConvrsionMethodCH2", 1);
                // A moving average of 1 is stored as 2, and no message is shown.
                f.Num("NUDMoving_AveragesCH2", 1);
                f.Num("NUDSetPointCH2", 1500);
                f.Num("NUDMaxWtLoadCellCH2", 20000);
                f.Press("btnConfirmChanel2");
                f.Press("btnCloseCH2");
            });
            IOConfigurationSetting s = form.objIOConfigSettings;
            Assert.Equal(new long[] { 25, 2, 1, 1, 2, 1500, 20000 }, new long[] { s.btExpCode, s.usAnalogInputRangeCH2, s.usGrossNetCH2,
                s.usWeightConversionMethodCH2, s.uiMovingAverageCH2, s.uiSetPointCH2, s.uiMaxweightLoadCellCH2 });
            Assert.Empty(Ui.Messages);
        }
    }
}
