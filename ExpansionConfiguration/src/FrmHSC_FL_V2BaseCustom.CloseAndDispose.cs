/*
 * Keeps the high-speed counter (HSC) settings for eight channels in form fields (one unsuffixed
 * set, then sets suffixed 1 to 7) and handles closing, tab pages and disposal. On Close, if
 * DirtyFlag is set, every field is copied onto IOWiz_HSCFLBase, with int values narrowed to ushort
 * and ProductID narrowed to byte. Whatever reads IOWiz_HSCFLBase therefore sees the form's edits
 * only after this button runs. IsFormOpen is cleared before the form closes. For product 964, a
 * helper disables channel tab pages 4 to 7 and tells the user. Dispose releases the designer's
 * component container before the base form's resources.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {      

        #region BUTTONS

        /// <summary>
        /// Writes the form's working copy back to IOWiz_HSCFLBase only when something changed, then
        /// closes the form. The fields it reads are filled elsewhere in the partial class.
        /// IOWiz_HSCFLBase is the only place the values leave this form.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // With DirtyFlag false, no assignment runs, so IOWiz_HSCFLBase keeps whatever values
            // it already held. Only the close step below runs in that case.
            if (DirtyFlag)
            {
              
                // ConfirmFlag and the product code are written once for the whole object. The
                // per-channel groups follow.
                this.IOWiz_HSCFLBase.ConfirmFlag = blConfirmFlag;
                // The cast keeps only the low 8 bits of ProductID in the default unchecked
                // context. For example, 964 is stored as 196 (964 minus 3 × 256), while the 964
                // test in EnableDisableTabpages compares the full int.
                IOWiz_HSCFLBase.btProdCode = (byte)ProductID;
                this.IOWiz_HSCFLBase.btFreqMode = btFreqMode;
                // Each int-to-ushort cast keeps the low 16 bits in the default unchecked context.
                // For example, 65536 becomes 0 and -1 becomes 65535. Fields with bt or ui prefixes
                // are assigned without a cast, so their source fields already have the target
                // type.
                this.IOWiz_HSCFLBase.usHSC_EnableContrl = (ushort)iHSC_EnableContrl;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode = (ushort)iHSC_ConfigratnMode;
                this.IOWiz_HSCFLBase.usUpDown_Mode = (ushort)iUpDown_Mode;
                this.IOWiz_HSCFLBase.usEdge = (ushort)iEdge;
                this.IOWiz_HSCFLBase.usCounting_Direction = (ushort)iCounting_Direction;
                this.IOWiz_HSCFLBase.usResetSelection = (ushort)iResetSelection;
                // The rate calculation byte and rate span value are copied as they are, with no
                // range check in this method.
                this.IOWiz_HSCFLBase.btRateCalculation = btRateCalculation;
                this.IOWiz_HSCFLBase.uiRateSpanRegister = uiRateSpanRegister;
                this.IOWiz_HSCFLBase.btActionOnPreset = btActionOnPreset;
                // The preset selector is narrowed like the other int fields. The two preset values
                // on the next lines are copied unchanged.
                this.IOWiz_HSCFLBase.usPreset_Value = (ushort)iPreset_Value;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue = uiKPreset_TxtValue;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue = uiRegPreset_TxtValue;
                this.IOWiz_HSCFLBase.btForceOutpt_Control = btForceOutpt_Control;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach = btTurnOn_PresetReach;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach = btTurnOff_PresetReach;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic = btExecuteInterruptLogic;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic = (ushort)iExecuteInterruptLogic;

                // The suffix-1 group repeats the unsuffixed group field for field: 18 assignments,
                // with the register preset moved to the end. Each of the eight groups has the same
                // 18 targets, so a new per-channel setting needs a line in all eight.
                this.IOWiz_HSCFLBase.btFreqMode1 = btFreqMode1;                
                this.IOWiz_HSCFLBase.usHSC_EnableContrl1 = (ushort)iHSC_EnableContrl1;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode1 = (ushort)iHSC_ConfigratnMode1;
                this.IOWiz_HSCFLBase.usUpDown_Mode1 = (ushort)iUpDown_Mode1;
                this.IOWiz_HSCFLBase.usEdge1 = (ushort)iEdge1;
                this.IOWiz_HSCFLBase.usCounting_Direction1 = (ushort)iCounting_Direction1;
                this.IOWiz_HSCFLBase.usResetSelection1 = (ushort)iResetSelection1;
                this.IOWiz_HSCFLBase.btRateCalculation1 = btRateCalculation1;
                this.IOWiz_HSCFLBase.uiRateSpanRegister1 = uiRateSpanRegister1;
                this.IOWiz_HSCFLBase.btActionOnPreset1 = btActionOnPreset1;
                this.IOWiz_HSCFLBase.usPreset_Value1 = (ushort)iPreset_Value1;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue1 = uiKPreset_TxtValue1;
                this.IOWiz_HSCFLBase.btForceOutpt_Control1 = btForceOutpt_Control1;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach1 = btTurnOn_PresetReach1;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach1 = btTurnOff_PresetReach1;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic1 = btExecuteInterruptLogic1;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic1 = (ushort)iExecuteInterruptLogic1;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue1 = uiRegPreset_TxtValue1;

                // The suffix-2 group follows the same 18-assignment pattern as the suffix-1 group.
                this.IOWiz_HSCFLBase.btFreqMode2 = btFreqMode2;                
                this.IOWiz_HSCFLBase.usHSC_EnableContrl2 = (ushort)iHSC_EnableContrl2;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode2 = (ushort)iHSC_ConfigratnMode2;
                this.IOWiz_HSCFLBase.usUpDown_Mode2 = (ushort)iUpDown_Mode2;
                this.IOWiz_HSCFLBase.usEdge2 = (ushort)iEdge2;
                this.IOWiz_HSCFLBase.usCounting_Direction2 = (ushort)iCounting_Direction2;
                this.IOWiz_HSCFLBase.usResetSelection2 = (ushort)iResetSelection2;
                this.IOWiz_HSCFLBase.btRateCalculation2 = btRateCalculation2;
                this.IOWiz_HSCFLBase.uiRateSpanRegister2 = uiRateSpanRegister2;
                this.IOWiz_HSCFLBase.btActionOnPreset2 = btActionOnPreset2;
                this.IOWiz_HSCFLBase.usPreset_Value2 = (ushort)iPreset_Value2;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue2 = uiKPreset_TxtValue2;
                this.IOWiz_HSCFLBase.btForceOutpt_Control2 = btForceOutpt_Control2;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach2 = btTurnOn_PresetReach2;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach2 = btTurnOff_PresetReach2;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic2 = btExecuteInterruptLogic2;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic2 = (ushort)iExecuteInterruptLogic2;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue2 = uiRegPreset_TxtValue2;

                // The suffix-3 group follows the same pattern, again with the ushort casts on the
                // int-backed fields.
                this.IOWiz_HSCFLBase.btFreqMode3 = btFreqMode3;                
                this.IOWiz_HSCFLBase.usHSC_EnableContrl3 = (ushort)iHSC_EnableContrl3;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode3 = (ushort)iHSC_ConfigratnMode3;
                this.IOWiz_HSCFLBase.usUpDown_Mode3 = (ushort)iUpDown_Mode3;
                this.IOWiz_HSCFLBase.usEdge3 = (ushort)iEdge3;
                this.IOWiz_HSCFLBase.usCounting_Direction3 = (ushort)iCounting_Direction3;
                this.IOWiz_HSCFLBase.usResetSelection3 = (ushort)iResetSelection3;
                this.IOWiz_HSCFLBase.btRateCalculation3 = btRateCalculation3;
                this.IOWiz_HSCFLBase.uiRateSpanRegister3 = uiRateSpanRegister3;
                this.IOWiz_HSCFLBase.btActionOnPreset3 = btActionOnPreset3;
                this.IOWiz_HSCFLBase.usPreset_Value3 = (ushort)iPreset_Value3;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue3 = uiKPreset_TxtValue3;
                this.IOWiz_HSCFLBase.btForceOutpt_Control3 = btForceOutpt_Control3;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach3 = btTurnOn_PresetReach3;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach3 = btTurnOff_PresetReach3;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic3 = btExecuteInterruptLogic3;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic3 = (ushort)iExecuteInterruptLogic3;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue3 = uiRegPreset_TxtValue3;

                // The suffix-4 group is copied even when EnableDisableTabpages has disabled tab
                // page X4. Disabling a page does not stop its fields from being written here.
                this.IOWiz_HSCFLBase.btFreqMode4 = btFreqMode4;                
                this.IOWiz_HSCFLBase.usHSC_EnableContrl4 = (ushort)iHSC_EnableContrl4;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode4 = (ushort)iHSC_ConfigratnMode4;
                this.IOWiz_HSCFLBase.usUpDown_Mode4 = (ushort)iUpDown_Mode4;
                this.IOWiz_HSCFLBase.usEdge4 = (ushort)iEdge4;
                this.IOWiz_HSCFLBase.usCounting_Direction4 = (ushort)iCounting_Direction4;
                this.IOWiz_HSCFLBase.usResetSelection4 = (ushort)iResetSelection4;
                this.IOWiz_HSCFLBase.btRateCalculation4 = btRateCalculation4;
                this.IOWiz_HSCFLBase.uiRateSpanRegister4 = uiRateSpanRegister4;
                this.IOWiz_HSCFLBase.btActionOnPreset4 = btActionOnPreset4;
                this.IOWiz_HSCFLBase.usPreset_Value4 = (ushort)iPreset_Value4;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue4 = uiKPreset_TxtValue4;
                this.IOWiz_HSCFLBase.btForceOutpt_Control4 = btForceOutpt_Control4;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach4 = btTurnOn_PresetReach4;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach4 = btTurnOff_PresetReach4;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic4 = btExecuteInterruptLogic4;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic4 = (ushort)iExecuteInterruptLogic4;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue4 = uiRegPreset_TxtValue4;

                // The suffix-5 group is likewise written whether or not tab page X5 is enabled.
                this.IOWiz_HSCFLBase.btFreqMode5 = btFreqMode5;                
                this.IOWiz_HSCFLBase.usHSC_EnableContrl5 = (ushort)iHSC_EnableContrl5;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode5 = (ushort)iHSC_ConfigratnMode5;
                this.IOWiz_HSCFLBase.usUpDown_Mode5 = (ushort)iUpDown_Mode5;
                this.IOWiz_HSCFLBase.usEdge5 = (ushort)iEdge5;
                this.IOWiz_HSCFLBase.usCounting_Direction5 = (ushort)iCounting_Direction5;
                this.IOWiz_HSCFLBase.usResetSelection5 = (ushort)iResetSelection5;
                this.IOWiz_HSCFLBase.btRateCalculation5 = btRateCalculation5;
                this.IOWiz_HSCFLBase.uiRateSpanRegister5 = uiRateSpanRegister5;
                this.IOWiz_HSCFLBase.btActionOnPreset5 = btActionOnPreset5;
                this.IOWiz_HSCFLBase.usPreset_Value5 = (ushort)iPreset_Value5;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue5 = uiKPreset_TxtValue5;
                this.IOWiz_HSCFLBase.btForceOutpt_Control5 = btForceOutpt_Control5;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach5 = btTurnOn_PresetReach5;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach5 = btTurnOff_PresetReach5;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic5 = btExecuteInterruptLogic5;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic5 = (ushort)iExecuteInterruptLogic5;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue5 = uiRegPreset_TxtValue5;

                // The suffix-6 group follows the same pattern.
                this.IOWiz_HSCFLBase.btFreqMode6 = btFreqMode6;                
                this.IOWiz_HSCFLBase.usHSC_EnableContrl6 = (ushort)iHSC_EnableContrl6;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode6 = (ushort)iHSC_ConfigratnMode6;
                this.IOWiz_HSCFLBase.usUpDown_Mode6 = (ushort)iUpDown_Mode6;
                this.IOWiz_HSCFLBase.usEdge6 = (ushort)iEdge6;
                this.IOWiz_HSCFLBase.usCounting_Direction6 = (ushort)iCounting_Direction6;
                this.IOWiz_HSCFLBase.usResetSelection6 = (ushort)iResetSelection6;
                this.IOWiz_HSCFLBase.btRateCalculation6 = btRateCalculation6;
                this.IOWiz_HSCFLBase.uiRateSpanRegister6 = uiRateSpanRegister6;
                this.IOWiz_HSCFLBase.btActionOnPreset6 = btActionOnPreset6;
                this.IOWiz_HSCFLBase.usPreset_Value6 = (ushort)iPreset_Value6;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue6 = uiKPreset_TxtValue6;
                this.IOWiz_HSCFLBase.btForceOutpt_Control6 = btForceOutpt_Control6;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach6 = btTurnOn_PresetReach6;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach6 = btTurnOff_PresetReach6;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic6 = btExecuteInterruptLogic6;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic6 = (ushort)iExecuteInterruptLogic6;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue6 = uiRegPreset_TxtValue6;

                // The suffix-7 group is the last one. After it, every per-channel target on
                // IOWiz_HSCFLBase has been assigned.
                this.IOWiz_HSCFLBase.btFreqMode7 = btFreqMode7;                
                this.IOWiz_HSCFLBase.usHSC_EnableContrl7 = (ushort)iHSC_EnableContrl7;
                this.IOWiz_HSCFLBase.usHSC_ConfigratnMode7 = (ushort)iHSC_ConfigratnMode7;
                this.IOWiz_HSCFLBase.usUpDown_Mode7 = (ushort)iUpDown_Mode7;
                this.IOWiz_HSCFLBase.usEdge7 = (ushort)iEdge7;
                this.IOWiz_HSCFLBase.usCounting_Direction7 = (ushort)iCounting_Direction7;
                this.IOWiz_HSCFLBase.usResetSelection7 = (ushort)iResetSelection7;
                this.IOWiz_HSCFLBase.btRateCalculation7 = btRateCalculation7;
                this.IOWiz_HSCFLBase.uiRateSpanRegister7 = uiRateSpanRegister7;
                this.IOWiz_HSCFLBase.btActionOnPreset7 = btActionOnPreset7;
                this.IOWiz_HSCFLBase.usPreset_Value7 = (ushort)iPreset_Value7;
                this.IOWiz_HSCFLBase.uiKPreset_TxtValue7 = uiKPreset_TxtValue7;
                this.IOWiz_HSCFLBase.btForceOutpt_Control7 = btForceOutpt_Control7;
                this.IOWiz_HSCFLBase.btTurnOn_PresetReach7 = btTurnOn_PresetReach7;
                this.IOWiz_HSCFLBase.btTurnOff_PresetReach7 = btTurnOff_PresetReach7;
                this.IOWiz_HSCFLBase.btExecuteInterruptLogic7 = btExecuteInterruptLogic7;
                this.IOWiz_HSCFLBase.usExecuteInterruptLogic7 = (ushort)iExecuteInterruptLogic7;
                this.IOWiz_HSCFLBase.uiRegPreset_TxtValue7 = uiRegPreset_TxtValue7;
            }
            // IsFormOpen is cleared on both paths, dirty and clean, before Close is called.
            this.IsFormOpen = false;
            // For a form shown with Show, Close also disposes it, which runs the Dispose override
            // at the end of this class.
            this.Close();
        }
        #endregion

        #region TabControl Functions

        private void TBC_ChannelNo_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }

        //It will disable the tabpages which has HSC functionality for the ES product more than 4
        private void EnableDisableTabpages(int TabPageIndex)
        {
            // This test uses the full int ProductID, not the byte value written to btProdCode.
            // Every other product leaves all tab pages unchanged and shows no message.
            if (ProductID == 964)
            {
                // The range is 4 to 7 inclusive. Indices 0 to 3, 8 or higher, or negative values
                // return silently. For example, index 5 disables tabpage_X5 and shows the message,
                // while index 3 does nothing.
                if (TabPageIndex > 3 && TabPageIndex < 8)
                {
                    // The index is matched by number to the tabpage_X field with the same digit.
                    // Callers must pass indices that follow that numbering.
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
                        default:
                            break;
                    }
                    // The message appears on every qualifying call, even if the page was already
                    // disabled. Its text and caption come from the resources keys. Nothing in this
                    // method re-enables a page, so disabled pages stay disabled unless other code
                    // sets Enabled.
                    MessageBox.Show(resources.GetString("strHSCNotSuported"), resources.GetString("strInformation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        #endregion

        /// <summary>
        /// Follows the standard Windows Forms dispose pattern for a form with a designer-created
        /// components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when the call comes through Dispose() rather than a finalizer, so
            // managed components are released only then. components is null when the designer
            // created no container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs on both paths, so the Form releases its controls and window
            // handle whether or not components existed.
            base.Dispose(disposing);
        }

    }
}
