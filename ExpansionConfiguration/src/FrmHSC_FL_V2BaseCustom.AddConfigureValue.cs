/*
 * Copies the controls of eight tabs into per-tab fields, one method per tab, where tab N writes
 * the fields ending in N and tab 0 writes the fields with no suffix. Checked radio buttons and
 * check boxes are stored as 1 or 0, and combo boxes are stored by SelectedIndex. NumericUpDown
 * values are either cast to uint or passed through Convert.ToInt32. When tab 0, 2, 4 or 6 has its
 * rbtn_HighFreqMode button checked, it first runs the reset routine of the next odd tab, before
 * reading anything else. Every method ends by setting DirtyFlag to true.
 */
using System;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    /// <summary>
    /// this part os the code for adding the configure values of the HSC FL Base
    /// </summary>
    partial class FrmHSC_FL_V2BaseCustom
    {
        /// <summary>
        /// Reads tab 0. A checked rbtn_HighFreqMode stores 1 and immediately runs
        /// btn_Reset_Click_Tab1, which clears tab 1's confirm flag, sets ComboBoxIndexXo to 0,
        /// re-enables tabpage_X0 and calls TBC_ChannelNo_SelectedIndexChanged, all before the
        /// remaining controls are read.
        /// </summary>
        private void AddConfigureValueForTab0()
        {
            if (rbtn_HighFreqMode.Checked)
            {
                btFreqMode = 1;
                // The tab 1 reset runs only on the checked branch, so unchecking the button leaves
                // tab 1's confirm flag and page states as they were.
                btn_Reset_Click_Tab1();
            }
            else
                btFreqMode = 0;
            // SelectedIndex is stored unchanged, so a combo box with nothing selected stores -1
            // rather than a default; this holds for every combo-based field in these methods.
            iHSC_EnableContrl = cmbBx_HSInputControl.SelectedIndex;
            iHSC_ConfigratnMode = cmb_ConfigurationModeX0.SelectedIndex;
            iUpDown_Mode = cmbBx_Modes.SelectedIndex;
            iEdge = cmbBx_EdgeSelectionX0.SelectedIndex;
            iCounting_Direction = cmbBx_CountingDirectionX0.SelectedIndex;
            iResetSelection = cmbBx_ResetSel.SelectedIndex;

            if (chkBx_Rate.Checked)
                btRateCalculation = 1;
            else
                btRateCalculation = 0;

            // The decimal Value is cast to uint, which truncates toward zero, so 12.9 becomes 12.
            // A value still outside the uint range after truncation, such as -1, throws
            // OverflowException.
            uiRateSpanRegister = (uint)NUD_RateSpanReg.Value;

            if (chkBx_actionOnPreset.Checked)
                btActionOnPreset = 1;
            else
                btActionOnPreset = 0;

            iPreset_Value = cmbBx_PresetValueX0.SelectedIndex;
            // Convert.ToInt32 rounds to the nearest integer with ties going to even, so 2.5 gives
            // 2 and 3.5 gives 4. This differs from the truncating cast used for the rate span, and
            // a value beyond the int range throws OverflowException.
            uiKPreset_TxtValue = Convert.ToInt32(NUD_KPresetValue.Value);

            // The force-output, turn-on and turn-off buttons are each tested separately, so the
            // three stored fields mirror whatever combination the buttons show.
            if (rdbtn_forceOpCH0.Checked)
                btForceOutpt_Control = 1;
            else
                btForceOutpt_Control = 0;

            if (rbtn_turnOn_preset.Checked)
                btTurnOn_PresetReach = 1;
            else
                btTurnOn_PresetReach = 0;

            if (rbtn_turnOff_preset.Checked)
                btTurnOff_PresetReach = 1;
            else
                btTurnOff_PresetReach = 0;



            // The execute-logic flag and the block index are stored independently, so the
            // cmb_ExecuteLogicBlock index is kept even when the flag is 0.
            if (rdbtn_ExecuteLogicCH0.Checked)
                btExecuteInterruptLogic = 1;
            else
                btExecuteInterruptLogic = 0;
            iExecuteInterruptLogic = cmb_ExecuteLogicBlock.SelectedIndex;


            // Set after all fields are written, and on every call even if no control changed.
            DirtyFlag = true;


        }
        /// <summary>
        /// Reads tab 1. Unlike tab 0, a checked rbtn_HighFreqMode1 only stores 1 and resets no
        /// other tab; tabs 3, 5 and 7 follow the same shape.
        /// </summary>
        private void AddConfigureValueForTab1()
        {
            if (rbtn_HighFreqMode1.Checked)
                btFreqMode1 = 1;
            else
                btFreqMode1 = 0;
            
            iHSC_EnableContrl1 = cmbBx_HSInputControl1.SelectedIndex;
            iHSC_ConfigratnMode1 = cmb_ConfigurationModeX1.SelectedIndex;
            iUpDown_Mode1 = cmbBx_Modes1.SelectedIndex;
            iEdge1 = cmbBx_EdgeSelectionX1.SelectedIndex;
            iCounting_Direction1 = cmbBx_CountingDirectionX1.SelectedIndex;
            iResetSelection1 = cmbBx_ResetSel1.SelectedIndex;

            if (chkBx_Rate1.Checked)
                btRateCalculation1 = 1;
            else
                btRateCalculation1 = 0;
            
            // Uses the same truncating uint cast as tab 0, so 7.9 is stored as 7 and a negative
            // whole value throws.
            uiRateSpanRegister1 = (uint)NUD_RateSpanReg1.Value;

            if (chkBx_actionOnPreset1.Checked)
                btActionOnPreset1 = 1;
            else
                btActionOnPreset1 = 0;

            iPreset_Value1 = cmbBx_PresetValueX1.SelectedIndex;
            // Rounded as on tab 0, so 7.5 becomes 8 and 6.5 becomes 6.
            uiKPreset_TxtValue1 = Convert.ToInt32(NUD_KPresetValue1.Value);

            if (rdbtn_forceOpCH1.Checked)
                btForceOutpt_Control1 = 1;
            else
                btForceOutpt_Control1 = 0;

            if (rbtn_turnOn_preset1.Checked)
                btTurnOn_PresetReach1 = 1;
            else
                btTurnOn_PresetReach1 = 0;

            if (rbtn_turnOff_preset1.Checked)
                btTurnOff_PresetReach1 = 1;
            else
                btTurnOff_PresetReach1 = 0;


            if (rdbtn_ExecuteLogicCH1.Checked)
                btExecuteInterruptLogic1 = 1;
            else
                btExecuteInterruptLogic1 = 0;
            iExecuteInterruptLogic1 = cmb_ExecuteLogicBlock1.SelectedIndex;

            DirtyFlag = true;
        }
        /// <summary>
        /// Reads tab 2. A checked rbtn_HighFreqMode2 runs btn_Reset_Click_Tab3, which clears
        /// ConfirmFlagFLBase3, sets ComboBoxIndexX2 to 0 and re-enables tabpage_X2, in the same
        /// pairing that tab 0 has with tab 1.
        /// </summary>
        private void AddConfigureValueForTab2()
        {
            if (rbtn_HighFreqMode2.Checked)
            {
                btFreqMode2 = 1;
                // The reset runs before the reads below, so anything
                // TBC_ChannelNo_SelectedIndexChanged changes on this tab is already in place when
                // those values are copied.
                btn_Reset_Click_Tab3();
            }
            else
                btFreqMode2 = 0;
           
            iHSC_EnableContrl2 = cmbBx_HSInputControl2.SelectedIndex;
            iHSC_ConfigratnMode2 = cmb_ConfigurationModeX2.SelectedIndex;
            iUpDown_Mode2 = cmbBx_Modes2.SelectedIndex;
            iEdge2 = cmbBx_EdgeSelectionX2.SelectedIndex;
            iCounting_Direction2 = cmbBx_CountingDirectionX2.SelectedIndex;
            iResetSelection2 = cmbBx_ResetSel2.SelectedIndex;

            if (chkBx_Rate2.Checked)
                btRateCalculation2 = 1;
            else
                btRateCalculation2 = 0;
            
            // A fractional value is truncated here, while the preset value below is rounded, so
            // 4.5 stores 4 in the span field but 4 in the preset field only because of ties to
            // even.
            uiRateSpanRegister2 = (uint)NUD_RateSpanReg2.Value;

            if (chkBx_actionOnPreset2.Checked)
                btActionOnPreset2 = 1;
            else
                btActionOnPreset2 = 0;


            iPreset_Value2 = cmbBx_PresetValueX2.SelectedIndex;
            uiKPreset_TxtValue2 = Convert.ToInt32(NUD_KPresetValue2.Value);

            if (rdbtn_forceOpCH2.Checked)
                btForceOutpt_Control2 = 1;
            else
                btForceOutpt_Control2 = 0;

            if (rbtn_turnOn_preset2.Checked)
                btTurnOn_PresetReach2 = 1;
            else
                btTurnOn_PresetReach2 = 0;

            if (rbtn_turnOff_preset2.Checked)
                btTurnOff_PresetReach2 = 1;
            else
                btTurnOff_PresetReach2 = 0;

            if (rdbtn_ExecuteLogicCH2.Checked)
                btExecuteInterruptLogic2 = 1;
            else
                btExecuteInterruptLogic2 = 0;
            iExecuteInterruptLogic2 = cmb_ExecuteLogicBlock2.SelectedIndex;

            // Also set by btn_Reset_Click_Tab3 on the high-frequency branch; this line covers the
            // unchecked branch as well.
            DirtyFlag = true;


        }
        /// <summary>
        /// Reads tab 3 with no reset of another tab; every field written ends in 3.
        /// </summary>
        private void AddConfigureValueForTab3()
        {
            if (rbtn_HighFreqMode3.Checked)
                btFreqMode3 = 1;
            else
                btFreqMode3 = 0;
           
            iHSC_EnableContrl3 = cmbBx_HSInputControl3.SelectedIndex;
            iHSC_ConfigratnMode3 = cmb_ConfigurationModeX3.SelectedIndex;
            iUpDown_Mode3 = cmbBx_Modes3.SelectedIndex;
            iEdge3 = cmbBx_EdgeSelectionX3.SelectedIndex;
            iCounting_Direction3 = cmbBx_CountingDirectionX3.SelectedIndex;
            iResetSelection3 = cmbBx_ResetSel3.SelectedIndex;

            if (chkBx_Rate3.Checked)
                btRateCalculation3 = 1;
            else
                btRateCalculation3 = 0;
            
            uiRateSpanRegister3 = (uint)NUD_RateSpanReg3.Value;

            if (chkBx_actionOnPreset3.Checked)
                btActionOnPreset3 = 1;
            else
                btActionOnPreset3 = 0;


            iPreset_Value3 = cmbBx_PresetValueX3.SelectedIndex;
            // Same rounding as the other tabs: 9.5 becomes 10 and 8.5 becomes 8.
            uiKPreset_TxtValue3 = Convert.ToInt32(NUD_KPresetValue3.Value);

            if (rdbtn_forceOpCH3.Checked)
                btForceOutpt_Control3 = 1;
            else
                btForceOutpt_Control3 = 0;

            if (rbtn_turnOn_preset3.Checked)
                btTurnOn_PresetReach3 = 1;
            else
                btTurnOn_PresetReach3 = 0;

            if (rbtn_turnOff_preset3.Checked)
                btTurnOff_PresetReach3 = 1;
            else
                btTurnOff_PresetReach3 = 0;

           

            if (rdbtn_ExecuteLogicCH3.Checked)
                btExecuteInterruptLogic3 = 1;
            else
                btExecuteInterruptLogic3 = 0;
            iExecuteInterruptLogic3 = cmb_ExecuteLogicBlock3.SelectedIndex;

            DirtyFlag = true;

        }
        /// <summary>
        /// Reads tab 4. A checked rbtn_HighFreqMode4 runs btn_Reset_Click_Tab5, which clears
        /// ConfirmFlagFLBase5, sets ComboBoxIndexX4 to 0 and re-enables tabpage_X4 before the
        /// values below are copied.
        /// </summary>
        private void AddConfigureValueForTab4()
        {
            if (rbtn_HighFreqMode4.Checked)
            {
                btFreqMode4 = 1;
                btn_Reset_Click_Tab5();
            }
            else
                btFreqMode4 = 0;
            
            iHSC_EnableContrl4 = cmbBx_HSInputControl4.SelectedIndex;
            iHSC_ConfigratnMode4 = cmb_ConfigurationModeX4.SelectedIndex;
            iUpDown_Mode4 = cmbBx_Modes4.SelectedIndex;
            iEdge4 = cmbBx_EdgeSelectionX4.SelectedIndex;
            iCounting_Direction4 = cmbBx_CountingDirectionX4.SelectedIndex;
            iResetSelection4 = cmbBx_ResetSel4.SelectedIndex;

            if (chkBx_Rate4.Checked)
                btRateCalculation4 = 1;
            else
                btRateCalculation4 = 0;
            
            // A negative whole value throws OverflowException at this cast, and the fields after
            // it are then left unwritten for this call.
            uiRateSpanRegister4 = (uint)NUD_RateSpanReg4.Value;

            if (chkBx_actionOnPreset4.Checked)
                btActionOnPreset4 = 1;
            else
                btActionOnPreset4 = 0;


            iPreset_Value4 = cmbBx_PresetValueX4.SelectedIndex;
            uiKPreset_TxtValue4 = Convert.ToInt32(NUD_KPresetValue4.Value);

            if (rdbtn_forceOpCH4.Checked)
                btForceOutpt_Control4 = 1;
            else
                btForceOutpt_Control4 = 0;

            if (rbtn_turnOn_preset4.Checked)
                btTurnOn_PresetReach4 = 1;
            else
                btTurnOn_PresetReach4 = 0;

            if (rbtn_turnOff_preset4.Checked)
                btTurnOff_PresetReach4 = 1;
            else
                btTurnOff_PresetReach4 = 0;

        

            if (rdbtn_ExecuteLogicCH4.Checked)
                btExecuteInterruptLogic4 = 1;
            else
                btExecuteInterruptLogic4 = 0;
            iExecuteInterruptLogic4 = cmb_ExecuteLogicBlock4.SelectedIndex;

            // Reached only if none of the conversions above threw.
            DirtyFlag = true;



        }
        /// <summary>
        /// Reads tab 5 without resetting any other tab, with the same 1/0, SelectedIndex and
        /// numeric conversion rules as tab 4.
        /// </summary>
        private void AddConfigureValueForTab5()
        {
            if (rbtn_HighFreqMode5.Checked)
                btFreqMode5 = 1;
            else
                btFreqMode5 = 0;
            
            iHSC_EnableContrl5 = cmbBx_HSInputControl5.SelectedIndex;
            iHSC_ConfigratnMode5 = cmb_ConfigurationModeX5.SelectedIndex;
            iUpDown_Mode5 = cmbBx_Modes5.SelectedIndex;
            iEdge5 = cmbBx_EdgeSelectionX5.SelectedIndex;
            iCounting_Direction5 = cmbBx_CountingDirectionX5.SelectedIndex;
            iResetSelection5 = cmbBx_ResetSel5.SelectedIndex;

            if (chkBx_Rate5.Checked)
                btRateCalculation5 = 1;
            else
                btRateCalculation5 = 0;
            
            uiRateSpanRegister5 = (uint)NUD_RateSpanReg5.Value;

            if (chkBx_actionOnPreset5.Checked)
                btActionOnPreset5 = 1;
            else
                btActionOnPreset5 = 0;


            iPreset_Value5 = cmbBx_PresetValueX5.SelectedIndex;
            uiKPreset_TxtValue5 = Convert.ToInt32(NUD_KPresetValue5.Value);

            if (rdbtn_forceOpCH5.Checked)
                btForceOutpt_Control5 = 1;
            else
                btForceOutpt_Control5 = 0;

            if (rbtn_turnOn_preset5.Checked)
                btTurnOn_PresetReach5 = 1;
            else
                btTurnOn_PresetReach5 = 0;

            if (rbtn_turnOff_preset5.Checked)
                btTurnOff_PresetReach5 = 1;
            else
                btTurnOff_PresetReach5 = 0;

         
            // As on the other tabs, the block index is copied even when the execute-logic button
            // is not checked.
            if (rdbtn_ExecuteLogicCH5.Checked)
                btExecuteInterruptLogic5 = 1;
            else
                btExecuteInterruptLogic5 = 0;
            iExecuteInterruptLogic5 = cmb_ExecuteLogicBlock5.SelectedIndex;

            DirtyFlag = true;

        }
        /// <summary>
        /// Reads tab 6. A checked rbtn_HighFreqMode6 runs btn_Reset_Click_Tab7, which clears
        /// ConfirmFlagFLBase7, sets ComboBoxIndexX6 to 0 and re-enables tabpage_X6.
        /// </summary>
        private void AddConfigureValueForTab6()
        {
            if (rbtn_HighFreqMode6.Checked)
            {
                btFreqMode6 = 1;
                btn_Reset_Click_Tab7();
            }
            else
                btFreqMode6 = 0;
           
            iHSC_EnableContrl6 = cmbBx_HSInputControl6.SelectedIndex;
            iHSC_ConfigratnMode6 = cmb_ConfigurationModeX6.SelectedIndex;
            iUpDown_Mode6 = cmbBx_Modes6.SelectedIndex;
            iEdge6 = cmbBx_EdgeSelectionX6.SelectedIndex;
            iCounting_Direction6 = cmbBx_CountingDirectionX6.SelectedIndex;
            iResetSelection6 = cmbBx_ResetSel6.SelectedIndex;

            if (chkBx_Rate6.Checked)
                btRateCalculation6 = 1;
            else
                btRateCalculation6 = 0;
          
            uiRateSpanRegister6 = (uint)NUD_RateSpanReg6.Value;

            if (chkBx_actionOnPreset6.Checked)
                btActionOnPreset6 = 1;
            else
                btActionOnPreset6 = 0;


            iPreset_Value6 = cmbBx_PresetValueX6.SelectedIndex;
            uiKPreset_TxtValue6 = Convert.ToInt32(NUD_KPresetValue6.Value);

            if (rdbtn_forceOpCH6.Checked)
                btForceOutpt_Control6 = 1;
            else
                btForceOutpt_Control6 = 0;

            if (rbtn_turnOn_preset6.Checked)
                btTurnOn_PresetReach6 = 1;
            else
                btTurnOn_PresetReach6 = 0;

            if (rbtn_turnOff_preset6.Checked)
                btTurnOff_PresetReach6 = 1;
            else
                btTurnOff_PresetReach6 = 0;

          

            if (rdbtn_ExecuteLogicCH6.Checked)
                btExecuteInterruptLogic6 = 1;
            else
                btExecuteInterruptLogic6 = 0;
            iExecuteInterruptLogic6 = cmb_ExecuteLogicBlock6.SelectedIndex;

            // btn_Reset_Click_Tab7 has already set DirtyFlag on the high-frequency branch; this
            // line covers both branches.
            DirtyFlag = true;


        }
        /// <summary>
        /// Reads tab 7, the last odd tab. Like tabs 1, 3 and 5 it resets no other tab.
        /// </summary>
        private void AddConfigureValueForTab7()
        {

            if (rbtn_HighFreqMode7.Checked)
                btFreqMode7 = 1;
            else
                btFreqMode7 = 0;
         
            iHSC_EnableContrl7 = cmbBx_HSInputControl7.SelectedIndex;
            iHSC_ConfigratnMode7 = cmb_ConfigurationModeX7.SelectedIndex;
            iUpDown_Mode7 = cmbBx_Modes7.SelectedIndex;
            iEdge7 = cmbBx_EdgeSelectionX7.SelectedIndex;
            iCounting_Direction7 = cmbBx_CountingDirectionX7.SelectedIndex;
            iResetSelection7 = cmbBx_ResetSel7.SelectedIndex;

            if (chkBx_Rate7.Checked)
                btRateCalculation7 = 1;
            else
                btRateCalculation7 = 0;
          

            // The cast truncates, so 3.99 is stored as 3.
            uiRateSpanRegister7 = (uint)NUD_RateSpanReg7.Value;

            if (chkBx_actionOnPreset7.Checked)
                btActionOnPreset7 = 1;
            else
                btActionOnPreset7 = 0;


            iPreset_Value7 = cmbBx_PresetValueX7.SelectedIndex;
            // Rounds with ties to even, so 0.5 becomes 0 and 1.5 becomes 2.
            uiKPreset_TxtValue7 = Convert.ToInt32(NUD_KPresetValue7.Value);

            if (rdbtn_forceOpCH7.Checked)
                btForceOutpt_Control7 = 1;
            else
                btForceOutpt_Control7 = 0;

            if (rbtn_turnOn_preset7.Checked)
                btTurnOn_PresetReach7 = 1;
            else
                btTurnOn_PresetReach7 = 0;

            if (rbtn_turnOff_preset7.Checked)
                btTurnOff_PresetReach7 = 1;
            else
                btTurnOff_PresetReach7 = 0;

         

            if (rdbtn_ExecuteLogicCH7.Checked)
                btExecuteInterruptLogic7 = 1;
            else
                btExecuteInterruptLogic7 = 0;
            iExecuteInterruptLogic7 = cmb_ExecuteLogicBlock7.SelectedIndex;

            // Final step for tab 7, reached only if no conversion above threw.
            DirtyFlag = true;



        }

    }
}
