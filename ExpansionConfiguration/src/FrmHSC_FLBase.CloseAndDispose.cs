/*
 * Saves and closes the HSC configuration form. The close button writes the form's edited values
 * back into the IOWiz_HSCFLBase record and then closes the form. A tab-selecting handler stops the
 * user from opening disabled channel tabs past the first four. Dispose releases the designer
 * components. The write-back happens only when DirtyFlag is set, so closing an unchanged form
 * leaves the record as it was. Eight channel groups are copied, the first with unsuffixed names
 * and the rest suffixed 1 through 7, and each converts the form's int working values to the
 * record's ushort or byte widths.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        /// <summary>
        /// Form close event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // DirtyFlag gates the whole copy. When it is false, no field of the record is
            // assigned, not even ConfirmFlag or the product code, and the method goes straight to
            // closing.
            if (DirtyFlag)
            {             
                // ConfirmFlag and the product code apply to the whole form, so they are copied
                // once, ahead of the per-channel groups.
                this.IOWiz_HSCFLBase.ConfirmFlag = blConfirmFlag;
                // ProductID is narrowed to a byte. In C#'s default unchecked context only the low
                // eight bits survive, so 300 would be stored as 44.
                this.IOWiz_HSCFLBase.btProdCode = (byte)this.ProductID;
                // This is the channel 0 group. Each int working value is cast to ushort.
                // Unchecked, a value above 65535 keeps only its low 16 bits, so 70000 becomes
                // 4464, and a negative value wraps, so -1 becomes 65535.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl = (ushort)this.iHSC_EnableContrl;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode = (ushort)this.iHSC_ConfigratnMode;
                this.IOWiz_HSCFLBase.usUpDown_Mode = (ushort)this.iUpDown_Mode;
                this.IOWiz_HSCFLBase.usEdge = (ushort)this.iEdge;
                this.IOWiz_HSCFLBase.usCounting_Direction = (ushort)this.iCounting_Direction;
                this.IOWiz_HSCFLBase.usResetSelection = (ushort)this.iResetSelection;
                // The byte and uint working fields already have the record's widths, so they are
                // assigned without a cast.
                this.IOWiz_HSCFLBase.btRateCalculation = this.btRateCalculation;
                this.IOWiz_HSCFLBase.uiRateSpanRegister = this.uiRateSpanRegister;
                this.IOWiz_HSCFLBase.btActionOnPreset = this.btActionOnPreset;
                // The preset appears three times per channel: as a ushort, as the value held in
                // uiKPreset_TxtValue, and as the value held in uiRegPreset_TxtValue.
                // All three are copied on every save, so the record can hold a stale value in
                // whichever field the channel is not currently using.
                this.IOWiz_HSCFLBase.usPreset_Value = (ushort)this.iPreset_Value;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue = this.uiKPreset_TxtValue;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue = this.uiRegPreset_TxtValue;
                this.IOWiz_HSCFLBase.btForceOutpt_Control = this.btForceOutpt_Control;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach = this.btTurnOn_PresetReach;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach = this.btTurnOff_PresetReach;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic = this.btExecuteInterruptLogic;
                // Interrupt logic is written twice per channel: once as a byte, and once as a
                // ushort narrowed from an int.
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic = (ushort)this.iExecuteInterruptLogic;

                // Channels 1 through 7 repeat the channel 0 copy field for field, differing only
                // in the numeric suffix. A setting added to one group has to be added to every
                // group, or that channel's value will not be saved.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl1 = (ushort)this.iHSC_EnableContrl1;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode1 = (ushort)this.iHSC_ConfigratnMode1;
                this.IOWiz_HSCFLBase.usUpDown_Mode1 = (ushort)this.iUpDown_Mode1;
                this.IOWiz_HSCFLBase.usEdge1 = (ushort)this.iEdge1;
                this.IOWiz_HSCFLBase.usCounting_Direction1 = (ushort)this.iCounting_Direction1;
                this.IOWiz_HSCFLBase.usResetSelection1 = (ushort)this.iResetSelection1;
                this.IOWiz_HSCFLBase.btRateCalculation1 = this.btRateCalculation1;
                this.IOWiz_HSCFLBase.uiRateSpanRegister1 = this.uiRateSpanRegister1;
                this.IOWiz_HSCFLBase.btActionOnPreset1 = this.btActionOnPreset1;
                // Each channel's preset value goes through the same ushort narrowing as channel 0.
                this.IOWiz_HSCFLBase.usPreset_Value1 = (ushort)this.iPreset_Value1;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue1 = this.uiKPreset_TxtValue1;
                this.IOWiz_HSCFLBase.btForceOutpt_Control1 = this.btForceOutpt_Control1;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach1 = this.btTurnOn_PresetReach1;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach1 = this.btTurnOff_PresetReach1;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic1 = this.btExecuteInterruptLogic1;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic1 = (ushort)this.iExecuteInterruptLogic1;
                // In channels 1 to 7 the register preset is copied last in the group rather than
                // next to the other preset fields. The set of values written is the same as for
                // channel 0.
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue1 = this.uiRegPreset_TxtValue1;

                // The channel 2 group has the same layout and casts as channel 1.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl2 = (ushort)this.iHSC_EnableContrl2;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode2 = (ushort)this.iHSC_ConfigratnMode2;
                this.IOWiz_HSCFLBase.usUpDown_Mode2 = (ushort)this.iUpDown_Mode2;
                this.IOWiz_HSCFLBase.usEdge2 = (ushort)this.iEdge2;
                this.IOWiz_HSCFLBase.usCounting_Direction2 = (ushort)this.iCounting_Direction2;
                this.IOWiz_HSCFLBase.usResetSelection2 = (ushort)this.iResetSelection2;
                this.IOWiz_HSCFLBase.btRateCalculation2 = this.btRateCalculation2;
                this.IOWiz_HSCFLBase.uiRateSpanRegister2 = this.uiRateSpanRegister2;
                this.IOWiz_HSCFLBase.btActionOnPreset2 = this.btActionOnPreset2;
                this.IOWiz_HSCFLBase.usPreset_Value2 = (ushort)this.iPreset_Value2;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue2 = this.uiKPreset_TxtValue2;
                this.IOWiz_HSCFLBase.btForceOutpt_Control2 = this.btForceOutpt_Control2;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach2 = this.btTurnOn_PresetReach2;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach2 = this.btTurnOff_PresetReach2;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic2 = this.btExecuteInterruptLogic2;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic2 = (ushort)this.iExecuteInterruptLogic2;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue2 = this.uiRegPreset_TxtValue2;

                // The channel 3 group follows the same pattern.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl3 = (ushort)this.iHSC_EnableContrl3;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode3 = (ushort)this.iHSC_ConfigratnMode3;
                this.IOWiz_HSCFLBase.usUpDown_Mode3 = (ushort)this.iUpDown_Mode3;
                this.IOWiz_HSCFLBase.usEdge3 = (ushort)this.iEdge3;
                this.IOWiz_HSCFLBase.usCounting_Direction3 = (ushort)this.iCounting_Direction3;
                this.IOWiz_HSCFLBase.usResetSelection3 = (ushort)this.iResetSelection3;
                this.IOWiz_HSCFLBase.btRateCalculation3 = this.btRateCalculation3;
                this.IOWiz_HSCFLBase.uiRateSpanRegister3 = this.uiRateSpanRegister3;
                this.IOWiz_HSCFLBase.btActionOnPreset3 = this.btActionOnPreset3;
                this.IOWiz_HSCFLBase.usPreset_Value3 = (ushort)this.iPreset_Value3;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue3 = this.uiKPreset_TxtValue3;
                this.IOWiz_HSCFLBase.btForceOutpt_Control3 = this.btForceOutpt_Control3;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach3 = this.btTurnOn_PresetReach3;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach3 = this.btTurnOff_PresetReach3;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic3 = this.btExecuteInterruptLogic3;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic3 = (ushort)this.iExecuteInterruptLogic3;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue3 = this.uiRegPreset_TxtValue3;

                // The channel 4 group follows the same pattern.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl4 = (ushort)this.iHSC_EnableContrl4;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode4 = (ushort)this.iHSC_ConfigratnMode4;
                this.IOWiz_HSCFLBase.usUpDown_Mode4 = (ushort)this.iUpDown_Mode4;
                this.IOWiz_HSCFLBase.usEdge4 = (ushort)this.iEdge4;
                this.IOWiz_HSCFLBase.usCounting_Direction4 = (ushort)this.iCounting_Direction4;
                this.IOWiz_HSCFLBase.usResetSelection4 = (ushort)this.iResetSelection4;
                this.IOWiz_HSCFLBase.btRateCalculation4 = this.btRateCalculation4;
                this.IOWiz_HSCFLBase.uiRateSpanRegister4 = this.uiRateSpanRegister4;
                this.IOWiz_HSCFLBase.btActionOnPreset4 = this.btActionOnPreset4;
                this.IOWiz_HSCFLBase.usPreset_Value4 = (ushort)this.iPreset_Value4;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue4 = this.uiKPreset_TxtValue4;
                this.IOWiz_HSCFLBase.btForceOutpt_Control4 = this.btForceOutpt_Control4;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach4 = this.btTurnOn_PresetReach4;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach4 = this.btTurnOff_PresetReach4;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic4 = this.btExecuteInterruptLogic4;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic4 = (ushort)this.iExecuteInterruptLogic4;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue4 = this.uiRegPreset_TxtValue4;

                // The channel 5 group follows the same pattern.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl5 = (ushort)this.iHSC_EnableContrl5;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode5 = (ushort)this.iHSC_ConfigratnMode5;
                this.IOWiz_HSCFLBase.usUpDown_Mode5 = (ushort)this.iUpDown_Mode5;
                this.IOWiz_HSCFLBase.usEdge5 = (ushort)this.iEdge5;
                this.IOWiz_HSCFLBase.usCounting_Direction5 = (ushort)this.iCounting_Direction5;
                this.IOWiz_HSCFLBase.usResetSelection5 = (ushort)this.iResetSelection5;
                this.IOWiz_HSCFLBase.btRateCalculation5 = this.btRateCalculation5;
                this.IOWiz_HSCFLBase.uiRateSpanRegister5 = this.uiRateSpanRegister5;
                this.IOWiz_HSCFLBase.btActionOnPreset5 = this.btActionOnPreset5;
                this.IOWiz_HSCFLBase.usPreset_Value5 = (ushort)this.iPreset_Value5;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue5 = this.uiKPreset_TxtValue5;
                this.IOWiz_HSCFLBase.btForceOutpt_Control5 = this.btForceOutpt_Control5;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach5 = this.btTurnOn_PresetReach5;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach5 = this.btTurnOff_PresetReach5;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic5 = this.btExecuteInterruptLogic5;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic5 = (ushort)this.iExecuteInterruptLogic5;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue5 = this.uiRegPreset_TxtValue5;

                // The channel 6 group follows the same pattern.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl6 = (ushort)this.iHSC_EnableContrl6;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode6 = (ushort)this.iHSC_ConfigratnMode6;
                this.IOWiz_HSCFLBase.usUpDown_Mode6 = (ushort)this.iUpDown_Mode6;
                this.IOWiz_HSCFLBase.usEdge6 = (ushort)this.iEdge6;
                this.IOWiz_HSCFLBase.usCounting_Direction6 = (ushort)this.iCounting_Direction6;
                this.IOWiz_HSCFLBase.usResetSelection6 = (ushort)this.iResetSelection6;
                this.IOWiz_HSCFLBase.btRateCalculation6 = this.btRateCalculation6;
                this.IOWiz_HSCFLBase.uiRateSpanRegister6 = this.uiRateSpanRegister6;
                this.IOWiz_HSCFLBase.btActionOnPreset6 = this.btActionOnPreset6;
                this.IOWiz_HSCFLBase.usPreset_Value6 = (ushort)this.iPreset_Value6;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue6 = this.uiKPreset_TxtValue6;
                this.IOWiz_HSCFLBase.btForceOutpt_Control6 = this.btForceOutpt_Control6;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach6 = this.btTurnOn_PresetReach6;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach6 = this.btTurnOff_PresetReach6;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic6 = this.btExecuteInterruptLogic6;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic6 = (ushort)this.iExecuteInterruptLogic6;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue6 = this.uiRegPreset_TxtValue6;

                // Channel 7 is the last group copied, giving eight groups in all: the unsuffixed
                // group plus suffixes 1 to 7.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl7 = (ushort)this.iHSC_EnableContrl7;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode7 = (ushort)this.iHSC_ConfigratnMode7;
                this.IOWiz_HSCFLBase.usUpDown_Mode7 = (ushort)this.iUpDown_Mode7;
                this.IOWiz_HSCFLBase.usEdge7 = (ushort)this.iEdge7;
                this.IOWiz_HSCFLBase.usCounting_Direction7 = (ushort)this.iCounting_Direction7;
                this.IOWiz_HSCFLBase.usResetSelection7 = (ushort)this.iResetSelection7;
                this.IOWiz_HSCFLBase.btRateCalculation7 = this.btRateCalculation7;
                this.IOWiz_HSCFLBase.uiRateSpanRegister7 = this.uiRateSpanRegister7;
                this.IOWiz_HSCFLBase.btActionOnPreset7 = this.btActionOnPreset7;
                this.IOWiz_HSCFLBase.usPreset_Value7 = (ushort)this.iPreset_Value7;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue7 = this.uiKPreset_TxtValue7;
                this.IOWiz_HSCFLBase.btForceOutpt_Control7 = this.btForceOutpt_Control7;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach7 = this.btTurnOn_PresetReach7;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach7 = this.btTurnOff_PresetReach7;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic7 = this.btExecuteInterruptLogic7;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic7 = (ushort)this.iExecuteInterruptLogic7;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue7 = this.uiRegPreset_TxtValue7;                    
            }

            // IsFormOpen is cleared on every path through this handler, whether or not anything
            // was saved.
            this.IsFormOpen = false;
            // Close raises the form's closing events. A form shown modelessly is disposed by
            // Close, while one shown with ShowDialog is only hidden, leaving its owner to dispose
            // it.
            this.Close();
        }

        /// <summary>
        /// Restrict user from clicking disbale tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TBC_ChannelNo_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Only tabs at index 4 and above are checked. Indices 0 to 3 can always be selected,
            // even if their page is disabled.
            if (e.TabPageIndex > 3)
            {
                // Setting Enabled to false on a TabPage does not by itself stop the TabControl
                // from switching to it, so cancelling the selection is what keeps a disabled
                // channel tab closed. For example, selecting index 5 while that page is disabled
                // sets Cancel to true and the current tab stays selected.
                e.Cancel = !e.TabPage.Enabled;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning the call came
            // through Dispose rather than a finalizer. Also, components is null when the designer
            // created no non-control components.
            if (disposing && (components != null))
            {
                // This disposes the designer container and, through it, every component that was
                // added to it.
                components.Dispose();
            }
            // The base call must run on both paths, because it releases the form's controls and
            // window handle.
            base.Dispose(disposing);
        }
    }
}
