/*
 * Closes the counter configuration form, first writing its edited settings back into the
 * IOWiz_HSCFLBase object. It also disables tab pages 4 to 7 for one product ID and releases the
 * designer's components on disposal. Settings live in the form's own fields, one set for each
 * channel 0 to 7. They are pushed into IOWiz_HSCFLBase only when DirtyFlag is set, so that object
 * keeps its earlier values when nothing was edited. The close path and EnableDisableTabpages share
 * only ProductID, which the copy narrows to a byte and the tab check compares against 0x3c4.
 */
namespace ExpansionConfiguration
{
    using System;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FrmHSC_FLBaseCustomised : Form
    {
        /// <summary>
        /// Commits the form's per-channel settings to IOWiz_HSCFLBase when they have been edited,
        /// then marks the form closed and closes it. Nothing here validates the values, so any
        /// checks have to happen before this handler runs; once DirtyFlag is set, every field is
        /// copied.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // A clean form skips the whole copy, so unedited settings never overwrite what
            // IOWiz_HSCFLBase already holds.
            if (this.DirtyFlag)
            {
                // The confirm flag and product code are set once for the whole object; everything
                // after them is per channel.
                this.IOWiz_HSCFLBase.ConfirmFlag = this.blConfirmFlag;
                // The cast keeps only the low byte of ProductID: 0x3c4 (964) becomes 0xC4 (196),
                // so the stored product code differs from ProductID whenever ProductID exceeds
                // 255.
                this.IOWiz_HSCFLBase.btProdCode = (byte) this.ProductID;
                this.IOWiz_HSCFLBase.btFreqMode = this.btFreqMode;
                // Channel 0 block. Each int field is narrowed to ushort by a plain cast, which in
                // the default unchecked context keeps the low 16 bits: an iPreset_Value of 70000
                // would be stored as 4464, and -1 as 65535. Values must already lie in 0 to 65535
                // to arrive unchanged.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl = (ushort) this.iHSC_EnableContrl;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode = (ushort) this.iHSC_ConfigratnMode;
                this.IOWiz_HSCFLBase.usUpDown_Mode = (ushort) this.iUpDown_Mode;
                this.IOWiz_HSCFLBase.usEdge = (ushort) this.iEdge;
                this.IOWiz_HSCFLBase.usCounting_Direction = (ushort) this.iCounting_Direction;
                this.IOWiz_HSCFLBase.usResetSelection = (ushort) this.iResetSelection;
                this.IOWiz_HSCFLBase.btRateCalculation = this.btRateCalculation;
                this.IOWiz_HSCFLBase.uiRateSpanRegister = this.uiRateSpanRegister;
                this.IOWiz_HSCFLBase.btActionOnPreset = this.btActionOnPreset;
                this.IOWiz_HSCFLBase.usPreset_Value = (ushort) this.iPreset_Value;
                // Both preset text values are copied every time; this code does not choose between
                // them based on btActionOnPreset or any other setting.
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue = this.uiKPreset_TxtValue;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue = this.uiRegPreset_TxtValue;
                this.IOWiz_HSCFLBase.btForceOutpt_Control = this.btForceOutpt_Control;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach = this.btTurnOn_PresetReach;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach = this.btTurnOff_PresetReach;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic = this.btExecuteInterruptLogic;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic = (ushort) this.iExecuteInterruptLogic;
                // Channels 1 to 7 repeat the channel 0 field set with suffixes 1 to 7, with
                // uiRegPreset_TxtValue listed last in each block instead of after
                // uiKPreset_TxtValue. Adding a field means adding it to all eight blocks, or the
                // channels without it keep their old value in IOWiz_HSCFLBase.
                this.IOWiz_HSCFLBase.btFreqMode1 = this.btFreqMode1;
                this.IOWiz_HSCFLBase.usHSC_EnableContrl1 = (ushort) this.iHSC_EnableContrl1;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode1 = (ushort) this.iHSC_ConfigratnMode1;
                this.IOWiz_HSCFLBase.usUpDown_Mode1 = (ushort) this.iUpDown_Mode1;
                this.IOWiz_HSCFLBase.usEdge1 = (ushort) this.iEdge1;
                this.IOWiz_HSCFLBase.usCounting_Direction1 = (ushort) this.iCounting_Direction1;
                this.IOWiz_HSCFLBase.usResetSelection1 = (ushort) this.iResetSelection1;
                this.IOWiz_HSCFLBase.btRateCalculation1 = this.btRateCalculation1;
                this.IOWiz_HSCFLBase.uiRateSpanRegister1 = this.uiRateSpanRegister1;
                this.IOWiz_HSCFLBase.btActionOnPreset1 = this.btActionOnPreset1;
                this.IOWiz_HSCFLBase.usPreset_Value1 = (ushort) this.iPreset_Value1;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue1 = this.uiKPreset_TxtValue1;
                this.IOWiz_HSCFLBase.btForceOutpt_Control1 = this.btForceOutpt_Control1;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach1 = this.btTurnOn_PresetReach1;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach1 = this.btTurnOff_PresetReach1;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic1 = this.btExecuteInterruptLogic1;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic1 = (ushort) this.iExecuteInterruptLogic1;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue1 = this.uiRegPreset_TxtValue1;
                // Channel 2 block, with the same casts and the same 16-bit truncation as channel
                // 0.
                this.IOWiz_HSCFLBase.btFreqMode2 = this.btFreqMode2;
                this.IOWiz_HSCFLBase.usHSC_EnableContrl2 = (ushort) this.iHSC_EnableContrl2;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode2 = (ushort) this.iHSC_ConfigratnMode2;
                this.IOWiz_HSCFLBase.usUpDown_Mode2 = (ushort) this.iUpDown_Mode2;
                this.IOWiz_HSCFLBase.usEdge2 = (ushort) this.iEdge2;
                this.IOWiz_HSCFLBase.usCounting_Direction2 = (ushort) this.iCounting_Direction2;
                this.IOWiz_HSCFLBase.usResetSelection2 = (ushort) this.iResetSelection2;
                this.IOWiz_HSCFLBase.btRateCalculation2 = this.btRateCalculation2;
                this.IOWiz_HSCFLBase.uiRateSpanRegister2 = this.uiRateSpanRegister2;
                this.IOWiz_HSCFLBase.btActionOnPreset2 = this.btActionOnPreset2;
                this.IOWiz_HSCFLBase.usPreset_Value2 = (ushort) this.iPreset_Value2;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue2 = this.uiKPreset_TxtValue2;
                this.IOWiz_HSCFLBase.btForceOutpt_Control2 = this.btForceOutpt_Control2;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach2 = this.btTurnOn_PresetReach2;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach2 = this.btTurnOff_PresetReach2;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic2 = this.btExecuteInterruptLogic2;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic2 = (ushort) this.iExecuteInterruptLogic2;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue2 = this.uiRegPreset_TxtValue2;
                this.IOWiz_HSCFLBase.btFreqMode3 = this.btFreqMode3;
                this.IOWiz_HSCFLBase.usHSC_EnableContrl3 = (ushort) this.iHSC_EnableContrl3;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode3 = (ushort) this.iHSC_ConfigratnMode3;
                this.IOWiz_HSCFLBase.usUpDown_Mode3 = (ushort) this.iUpDown_Mode3;
                this.IOWiz_HSCFLBase.usEdge3 = (ushort) this.iEdge3;
                this.IOWiz_HSCFLBase.usCounting_Direction3 = (ushort) this.iCounting_Direction3;
                this.IOWiz_HSCFLBase.usResetSelection3 = (ushort) this.iResetSelection3;
                this.IOWiz_HSCFLBase.btRateCalculation3 = this.btRateCalculation3;
                this.IOWiz_HSCFLBase.uiRateSpanRegister3 = this.uiRateSpanRegister3;
                this.IOWiz_HSCFLBase.btActionOnPreset3 = this.btActionOnPreset3;
                this.IOWiz_HSCFLBase.usPreset_Value3 = (ushort) this.iPreset_Value3;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue3 = this.uiKPreset_TxtValue3;
                this.IOWiz_HSCFLBase.btForceOutpt_Control3 = this.btForceOutpt_Control3;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach3 = this.btTurnOn_PresetReach3;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach3 = this.btTurnOff_PresetReach3;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic3 = this.btExecuteInterruptLogic3;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic3 = (ushort) this.iExecuteInterruptLogic3;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue3 = this.uiRegPreset_TxtValue3;
                // Channel 4 block. Channels 4 to 7 are copied here even for the product whose
                // pages 4 to 7 EnableDisableTabpages disables, since this copy does not check
                // ProductID.
                this.IOWiz_HSCFLBase.btFreqMode4 = this.btFreqMode4;
                this.IOWiz_HSCFLBase.usHSC_EnableContrl4 = (ushort) this.iHSC_EnableContrl4;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode4 = (ushort) this.iHSC_ConfigratnMode4;
                this.IOWiz_HSCFLBase.usUpDown_Mode4 = (ushort) this.iUpDown_Mode4;
                this.IOWiz_HSCFLBase.usEdge4 = (ushort) this.iEdge4;
                this.IOWiz_HSCFLBase.usCounting_Direction4 = (ushort) this.iCounting_Direction4;
                this.IOWiz_HSCFLBase.usResetSelection4 = (ushort) this.iResetSelection4;
                this.IOWiz_HSCFLBase.btRateCalculation4 = this.btRateCalculation4;
                this.IOWiz_HSCFLBase.uiRateSpanRegister4 = this.uiRateSpanRegister4;
                this.IOWiz_HSCFLBase.btActionOnPreset4 = this.btActionOnPreset4;
                this.IOWiz_HSCFLBase.usPreset_Value4 = (ushort) this.iPreset_Value4;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue4 = this.uiKPreset_TxtValue4;
                this.IOWiz_HSCFLBase.btForceOutpt_Control4 = this.btForceOutpt_Control4;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach4 = this.btTurnOn_PresetReach4;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach4 = this.btTurnOff_PresetReach4;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic4 = this.btExecuteInterruptLogic4;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic4 = (ushort) this.iExecuteInterruptLogic4;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue4 = this.uiRegPreset_TxtValue4;
                this.IOWiz_HSCFLBase.btFreqMode5 = this.btFreqMode5;
                this.IOWiz_HSCFLBase.usHSC_EnableContrl5 = (ushort) this.iHSC_EnableContrl5;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode5 = (ushort) this.iHSC_ConfigratnMode5;
                this.IOWiz_HSCFLBase.usUpDown_Mode5 = (ushort) this.iUpDown_Mode5;
                this.IOWiz_HSCFLBase.usEdge5 = (ushort) this.iEdge5;
                this.IOWiz_HSCFLBase.usCounting_Direction5 = (ushort) this.iCounting_Direction5;
                this.IOWiz_HSCFLBase.usResetSelection5 = (ushort) this.iResetSelection5;
                this.IOWiz_HSCFLBase.btRateCalculation5 = this.btRateCalculation5;
                this.IOWiz_HSCFLBase.uiRateSpanRegister5 = this.uiRateSpanRegister5;
                this.IOWiz_HSCFLBase.btActionOnPreset5 = this.btActionOnPreset5;
                this.IOWiz_HSCFLBase.usPreset_Value5 = (ushort) this.iPreset_Value5;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue5 = this.uiKPreset_TxtValue5;
                this.IOWiz_HSCFLBase.btForceOutpt_Control5 = this.btForceOutpt_Control5;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach5 = this.btTurnOn_PresetReach5;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach5 = this.btTurnOff_PresetReach5;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic5 = this.btExecuteInterruptLogic5;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic5 = (ushort) this.iExecuteInterruptLogic5;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue5 = this.uiRegPreset_TxtValue5;
                this.IOWiz_HSCFLBase.btFreqMode6 = this.btFreqMode6;
                this.IOWiz_HSCFLBase.usHSC_EnableContrl6 = (ushort) this.iHSC_EnableContrl6;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode6 = (ushort) this.iHSC_ConfigratnMode6;
                this.IOWiz_HSCFLBase.usUpDown_Mode6 = (ushort) this.iUpDown_Mode6;
                this.IOWiz_HSCFLBase.usEdge6 = (ushort) this.iEdge6;
                this.IOWiz_HSCFLBase.usCounting_Direction6 = (ushort) this.iCounting_Direction6;
                this.IOWiz_HSCFLBase.usResetSelection6 = (ushort) this.iResetSelection6;
                this.IOWiz_HSCFLBase.btRateCalculation6 = this.btRateCalculation6;
                this.IOWiz_HSCFLBase.uiRateSpanRegister6 = this.uiRateSpanRegister6;
                this.IOWiz_HSCFLBase.btActionOnPreset6 = this.btActionOnPreset6;
                this.IOWiz_HSCFLBase.usPreset_Value6 = (ushort) this.iPreset_Value6;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue6 = this.uiKPreset_TxtValue6;
                this.IOWiz_HSCFLBase.btForceOutpt_Control6 = this.btForceOutpt_Control6;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach6 = this.btTurnOn_PresetReach6;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach6 = this.btTurnOff_PresetReach6;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic6 = this.btExecuteInterruptLogic6;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic6 = (ushort) this.iExecuteInterruptLogic6;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue6 = this.uiRegPreset_TxtValue6;
                this.IOWiz_HSCFLBase.btFreqMode7 = this.btFreqMode7;
                this.IOWiz_HSCFLBase.usHSC_EnableContrl7 = (ushort) this.iHSC_EnableContrl7;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode7 = (ushort) this.iHSC_ConfigratnMode7;
                this.IOWiz_HSCFLBase.usUpDown_Mode7 = (ushort) this.iUpDown_Mode7;
                this.IOWiz_HSCFLBase.usEdge7 = (ushort) this.iEdge7;
                this.IOWiz_HSCFLBase.usCounting_Direction7 = (ushort) this.iCounting_Direction7;
                this.IOWiz_HSCFLBase.usResetSelection7 = (ushort) this.iResetSelection7;
                this.IOWiz_HSCFLBase.btRateCalculation7 = this.btRateCalculation7;
                this.IOWiz_HSCFLBase.uiRateSpanRegister7 = this.uiRateSpanRegister7;
                this.IOWiz_HSCFLBase.btActionOnPreset7 = this.btActionOnPreset7;
                this.IOWiz_HSCFLBase.usPreset_Value7 = (ushort) this.iPreset_Value7;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue7 = this.uiKPreset_TxtValue7;
                this.IOWiz_HSCFLBase.btForceOutpt_Control7 = this.btForceOutpt_Control7;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach7 = this.btTurnOn_PresetReach7;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach7 = this.btTurnOff_PresetReach7;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic7 = this.btExecuteInterruptLogic7;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic7 = (ushort) this.iExecuteInterruptLogic7;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue7 = this.uiRegPreset_TxtValue7;
            }
            // IsFormOpen is cleared before Close, so it is already false when the closing events
            // run, and it is cleared even when nothing was saved.
            this.IsFormOpen = false;
            // base.Close raises the form's closing events. A FormClosing handler that cancels
            // would leave the form open with IsFormOpen already false and any edits already
            // copied.
            base.Close();
        }

        /// <summary>
        /// Leaves e.Cancel at its default, so every tab selection proceeds, including selections of
        /// pages that EnableDisableTabpages has disabled.
        /// </summary>
        private void TBC_ChannelNo_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        /// <summary>
        /// For ProductID 0x3c4 only, disables the tab page for channel index 4, 5, 6 or 7 and shows
        /// a message whose text comes from the resources table. Any other index, or any other
        /// product, returns without changes. Nothing here re-enables a page, so a disabled page
        /// stays disabled for as long as the form exists.
        /// </summary>
        private void EnableDisableTabpages(int TabPageIndex)
        {
            if (this.ProductID == 0x3c4)
            {
                // The range test guarantees that the switch matches one of its four cases, so the
                // message follows only an actual disable. For example, index 6 disables
                // tabpage_X6, while index 3 or 8 does nothing.
                if ((TabPageIndex > 3) && (TabPageIndex < 8))
                {
                    switch (TabPageIndex)
                    {
                        case 4:
                            this.tabpage_X4.Enabled = false;
                            break;

                        case 5:
                            this.tabpage_X5.Enabled = false;
                            break;

                        case 6:
                            this.tabpage_X6.Enabled = false;
                            break;

                        case 7:
                            this.tabpage_X7.Enabled = false;
                            break;
                    }
                    // The message box is modal and appears on every qualifying call, even when
                    // that page was already disabled, so repeated calls for the same index repeat
                    // the prompt.
                    MessageBox.Show(this.resources.GetString("strHSCNotSuported"), this.resources.GetString("strInformation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Standard dispose pattern. The components container holds designer-created items and is
        /// disposed only on an explicit Dispose (disposing true), not from a finalizer;
        /// base.Dispose runs in both cases so Form can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container-owned items, hence the
            // null check before disposing it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
