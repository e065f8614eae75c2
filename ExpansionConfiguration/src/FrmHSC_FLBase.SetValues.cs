/*
 * Copies stored high-speed-counter settings for eight channels from the form's fields into its
 * controls, and takes in the product ID and the interrupt-block and interrupt-channel lists from
 * the caller. The caller hands over the interrupt-block list through
 * GetHardwareIntrptBlockNameList before SetValues runs, because SetValues reads that list's Count
 * for every channel. Each channel block follows one pattern: combo indexes are assigned directly,
 * flag bytes become check boxes or radio buttons, and numbers go into NumericUpDown controls. The
 * handler at the end reacts to channel 0's input-control combo by showing or hiding a label and
 * clearing btnConfigFlag0.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
	public partial class FrmHSC_FLBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Pushes the stored fields into the controls for channels 0 to 7, in that order. Each
		/// assignment takes the stored value as it is, so a combo index outside the combo's item
		/// range, or a NumericUpDown value outside its Minimum and Maximum, makes WinForms throw an
		/// ArgumentOutOfRangeException and stops the remaining channels from loading.
		/// </summary>
		private void SetValues()
		{
            // If the handler below is attached to this combo, this assignment raises
            // SelectedIndexChanged whenever the index changes. That runs the handler in the middle
            // of loading, which re-checks the index, toggles the label and clears btnConfigFlag0.
            cmbBx_HSInputControl.SelectedIndex = iHSC_EnableContrl;
			cmb_ConfigurationModeX0.SelectedIndex = iHSC_ConfigratnMode;
			cmbBx_Modes.SelectedIndex = iUpDown_Mode;
			cmbBx_EdgeSelectionX0.SelectedIndex = iEdge;
			cmbBx_CountingDirectionX0.SelectedIndex = iCounting_Direction;
			cmbBx_ResetSel.SelectedIndex = iResetSelection;
			// Convert.ToBoolean gives true for any nonzero byte, so a stored 2 checks this box.
			// The radio buttons below are checked only for exactly 1, so a stored 2 leaves them
			// unchecked.
			chkBx_Rate.Checked = Convert.ToBoolean(btRateCalculation);
			// The unsigned field is implicitly converted to decimal for NumericUpDown.Value, and
			// it must lie within the control's Minimum and Maximum.
			NUD_RateSpanReg.Value = uiRateSpanRegister;
			chkBx_actionOnPreset.Checked = Convert.ToBoolean(btActionOnPreset);
			cmbBx_PresetValueX0.SelectedIndex = iPreset_Value;
			NUD_KPresetValue.Value = uiKPreset_TxtValue;

			// Only the value 1 checks the radio button; 0 and every other value clear it.
			if(1 == btForceOutpt_Control)
				rdbtn_forceOpCH0.Checked = true;
			else
				rdbtn_forceOpCH0.Checked = false;
			if(1 == btTurnOn_PresetReach)
				rbtn_turnOn_preset.Checked = true;
			else
				rbtn_turnOn_preset.Checked = false;
			if(1 == btTurnOff_PresetReach)
				rbtn_turnOff_preset.Checked = true;
			else
				rbtn_turnOff_preset.Checked = false;
			if(1 == btExecuteInterruptLogic)
				rdbtn_ExecuteLogicCH0.Checked = true;
			else
				rdbtn_ExecuteLogicCH0.Checked = false;
			// Indexes up to and including HW_IntrptBlockList.Count are passed to the combo, and
			// larger ones fall back to entry 0. For example, with a Count of 3, a stored 2 selects
			// item 2 and a stored 5 selects item 0. HW_IntrptBlockList must already be set, or
			// reading Count throws a NullReferenceException.
			if(iExecuteInterruptLogic <= HW_IntrptBlockList.Count)
				cmb_ExecuteLogicBlock.SelectedIndex = iExecuteInterruptLogic;
			else
				cmb_ExecuteLogicBlock.SelectedIndex = 0;

            // Channel 1 repeats channel 0's steps, with the same fields and controls carrying a
            // "1" suffix, so any change to one channel block must be copied into the other seven.
            cmbBx_HSInputControl1.SelectedIndex = iHSC_EnableContrl1;
            cmb_ConfigurationModeX1.SelectedIndex = iHSC_ConfigratnMode1;
            cmbBx_Modes1.SelectedIndex = iUpDown_Mode1;
            cmbBx_EdgeSelectionX1.SelectedIndex = iEdge1;
            cmbBx_CountingDirectionX1.SelectedIndex = iCounting_Direction1;
            cmbBx_ResetSel1.SelectedIndex = iResetSelection1;
            chkBx_Rate1.Checked = Convert.ToBoolean(btRateCalculation1);
            NUD_RateSpanReg1.Value = uiRateSpanRegister1;
            chkBx_actionOnPreset1.Checked = Convert.ToBoolean(btActionOnPreset1);
            cmbBx_PresetValueX1.SelectedIndex = iPreset_Value1;
            NUD_KPresetValue1.Value = uiKPreset_TxtValue1;

            if (1 == btForceOutpt_Control1)
                rdbtn_forceOpCH1.Checked = true;
            else
                rdbtn_forceOpCH1.Checked = false;
            if (1 == btTurnOn_PresetReach1)
                rbtn_turnOn_preset1.Checked = true;
            else
                rbtn_turnOn_preset1.Checked = false;
            if (1 == btTurnOff_PresetReach1)
                rbtn_turnOff_preset1.Checked = true;
            else
                rbtn_turnOff_preset1.Checked = false;
            if (1 == btExecuteInterruptLogic1)
                rdbtn_ExecuteLogicCH1.Checked = true;
            else
                rdbtn_ExecuteLogicCH1.Checked = false;
            if (iExecuteInterruptLogic1 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock1.SelectedIndex = iExecuteInterruptLogic1;
            else
                cmb_ExecuteLogicBlock1.SelectedIndex = 0;

            // Channel 2 uses the same mapping and the same interrupt-block bounds check, against
            // the one shared HW_IntrptBlockList.
            cmbBx_HSInputControl2.SelectedIndex = iHSC_EnableContrl2;
            cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;
            cmbBx_Modes2.SelectedIndex = iUpDown_Mode2;
            cmbBx_EdgeSelectionX2.SelectedIndex = iEdge2;
            cmbBx_CountingDirectionX2.SelectedIndex = iCounting_Direction2;
            cmbBx_ResetSel2.SelectedIndex = iResetSelection2;
            chkBx_Rate2.Checked = Convert.ToBoolean(btRateCalculation2);
            NUD_RateSpanReg2.Value = uiRateSpanRegister2;
            chkBx_actionOnPreset2.Checked = Convert.ToBoolean(btActionOnPreset2);
            cmbBx_PresetValueX2.SelectedIndex = iPreset_Value2;
            NUD_KPresetValue2.Value = uiKPreset_TxtValue2;

            if (1 == btForceOutpt_Control2)
                rdbtn_forceOpCH2.Checked = true;
            else
                rdbtn_forceOpCH2.Checked = false;
            if (1 == btTurnOn_PresetReach2)
                rbtn_turnOn_preset2.Checked = true;
            else
                rbtn_turnOn_preset2.Checked = false;
            if (1 == btTurnOff_PresetReach2)
                rbtn_turnOff_preset2.Checked = true;
            else
                rbtn_turnOff_preset2.Checked = false;
            if (1 == btExecuteInterruptLogic2)
                rdbtn_ExecuteLogicCH2.Checked = true;
            else
                rdbtn_ExecuteLogicCH2.Checked = false;
            if (iExecuteInterruptLogic2 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock2.SelectedIndex = iExecuteInterruptLogic2;
            else
                cmb_ExecuteLogicBlock2.SelectedIndex = 0;

            cmbBx_HSInputControl3.SelectedIndex = iHSC_EnableContrl3;
            cmb_ConfigurationModeX3.SelectedIndex = iHSC_ConfigratnMode3;
            cmbBx_Modes3.SelectedIndex = iUpDown_Mode3;
            cmbBx_EdgeSelectionX3.SelectedIndex = iEdge3;
            cmbBx_CountingDirectionX3.SelectedIndex = iCounting_Direction3;
            cmbBx_ResetSel3.SelectedIndex = iResetSelection3;
            chkBx_Rate3.Checked = Convert.ToBoolean(btRateCalculation3);
            NUD_RateSpanReg3.Value = uiRateSpanRegister3;
            chkBx_actionOnPreset3.Checked = Convert.ToBoolean(btActionOnPreset3);
            cmbBx_PresetValueX3.SelectedIndex = iPreset_Value3;
            NUD_KPresetValue3.Value = uiKPreset_TxtValue3;

            if (1 == btForceOutpt_Control3)
                rdbtn_forceOpCH3.Checked = true;
            else
                rdbtn_forceOpCH3.Checked = false;
            if (1 == btTurnOn_PresetReach3)
                rbtn_turnOn_preset3.Checked = true;
            else
                rbtn_turnOn_preset3.Checked = false;
            if (1 == btTurnOff_PresetReach3)
                rbtn_turnOff_preset3.Checked = true;
            else
                rbtn_turnOff_preset3.Checked = false;
            if (1 == btExecuteInterruptLogic3)
                rdbtn_ExecuteLogicCH3.Checked = true;
            else
                rdbtn_ExecuteLogicCH3.Checked = false;
            if (iExecuteInterruptLogic3 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock3.SelectedIndex = iExecuteInterruptLogic3;
            else
                cmb_ExecuteLogicBlock3.SelectedIndex = 0;

            cmbBx_HSInputControl4.SelectedIndex = iHSC_EnableContrl4;
            cmb_ConfigurationModeX4.SelectedIndex = iHSC_ConfigratnMode4;
            cmbBx_Modes4.SelectedIndex = iUpDown_Mode4;
            cmbBx_EdgeSelectionX4.SelectedIndex = iEdge4;
            cmbBx_CountingDirectionX4.SelectedIndex = iCounting_Direction4;
            cmbBx_ResetSel4.SelectedIndex = iResetSelection4;
            chkBx_Rate4.Checked = Convert.ToBoolean(btRateCalculation4);
            NUD_RateSpanReg4.Value = uiRateSpanRegister4;
            chkBx_actionOnPreset4.Checked = Convert.ToBoolean(btActionOnPreset4);
            cmbBx_PresetValueX4.SelectedIndex = iPreset_Value4;
            NUD_KPresetValue4.Value = uiKPreset_TxtValue4;

            if (1 == btForceOutpt_Control4)
                rdbtn_forceOpCH4.Checked = true;
            else
                rdbtn_forceOpCH4.Checked = false;
            if (1 == btTurnOn_PresetReach4)
                rbtn_turnOn_preset4.Checked = true;
            else
                rbtn_turnOn_preset4.Checked = false;
            if (1 == btTurnOff_PresetReach4)
                rbtn_turnOff_preset4.Checked = true;
            else
                rbtn_turnOff_preset4.Checked = false;
            if (1 == btExecuteInterruptLogic4)
                rdbtn_ExecuteLogicCH4.Checked = true;
            else
                rdbtn_ExecuteLogicCH4.Checked = false;
            if (iExecuteInterruptLogic4 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock4.SelectedIndex = iExecuteInterruptLogic4;
            else
                cmb_ExecuteLogicBlock4.SelectedIndex = 0;

            cmbBx_HSInputControl5.SelectedIndex = iHSC_EnableContrl5;
            cmb_ConfigurationModeX5.SelectedIndex = iHSC_ConfigratnMode5;
            cmbBx_Modes5.SelectedIndex = iUpDown_Mode5;
            cmbBx_EdgeSelectionX5.SelectedIndex = iEdge5;
            cmbBx_CountingDirectionX5.SelectedIndex = iCounting_Direction5;
            cmbBx_ResetSel5.SelectedIndex = iResetSelection5;
            chkBx_Rate5.Checked = Convert.ToBoolean(btRateCalculation5);
            NUD_RateSpanReg5.Value = uiRateSpanRegister5;
            chkBx_actionOnPreset5.Checked = Convert.ToBoolean(btActionOnPreset5);
            cmbBx_PresetValueX5.SelectedIndex = iPreset_Value5;
            NUD_KPresetValue5.Value = uiKPreset_TxtValue5;

            if (1 == btForceOutpt_Control5)
                rdbtn_forceOpCH5.Checked = true;
            else
                rdbtn_forceOpCH5.Checked = false;
            if (1 == btTurnOn_PresetReach5)
                rbtn_turnOn_preset5.Checked = true;
            else
                rbtn_turnOn_preset5.Checked = false;
            if (1 == btTurnOff_PresetReach5)
                rbtn_turnOff_preset5.Checked = true;
            else
                rbtn_turnOff_preset5.Checked = false;
            if (1 == btExecuteInterruptLogic5)
                rdbtn_ExecuteLogicCH5.Checked = true;
            else
                rdbtn_ExecuteLogicCH5.Checked = false;
            if (iExecuteInterruptLogic5 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock5.SelectedIndex = iExecuteInterruptLogic5;
            else
                cmb_ExecuteLogicBlock5.SelectedIndex = 0;

            cmbBx_HSInputControl6.SelectedIndex = iHSC_EnableContrl6;
            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
            cmbBx_Modes6.SelectedIndex = iUpDown_Mode6;
            cmbBx_EdgeSelectionX6.SelectedIndex = iEdge6;
            cmbBx_CountingDirectionX6.SelectedIndex = iCounting_Direction6;
            cmbBx_ResetSel6.SelectedIndex = iResetSelection6;
            chkBx_Rate6.Checked = Convert.ToBoolean(btRateCalculation6);
            NUD_RateSpanReg6.Value = uiRateSpanRegister6;
            chkBx_actionOnPreset6.Checked = Convert.ToBoolean(btActionOnPreset6);
            cmbBx_PresetValueX6.SelectedIndex = iPreset_Value6;
            NUD_KPresetValue6.Value = uiKPreset_TxtValue6;

            if (1 == btForceOutpt_Control6)
                rdbtn_forceOpCH6.Checked = true;
            else
                rdbtn_forceOpCH6.Checked = false;
            if (1 == btTurnOn_PresetReach6)
                rbtn_turnOn_preset6.Checked = true;
            else
                rbtn_turnOn_preset6.Checked = false;
            if (1 == btTurnOff_PresetReach6)
                rbtn_turnOff_preset6.Checked = true;
            else
                rbtn_turnOff_preset6.Checked = false;
            if (1 == btExecuteInterruptLogic6)
                rdbtn_ExecuteLogicCH6.Checked = true;
            else
                rdbtn_ExecuteLogicCH6.Checked = false;
            if (iExecuteInterruptLogic6 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock6.SelectedIndex = iExecuteInterruptLogic6;
            else
                cmb_ExecuteLogicBlock6.SelectedIndex = 0;

            // Channel 7 is the last block, so any exception raised in an earlier channel leaves
            // these controls showing their previous values.
            cmbBx_HSInputControl7.SelectedIndex = iHSC_EnableContrl7;
            cmb_ConfigurationModeX7.SelectedIndex = iHSC_ConfigratnMode7;
            cmbBx_Modes7.SelectedIndex = iUpDown_Mode7;
            cmbBx_EdgeSelectionX7.SelectedIndex = iEdge7;
            cmbBx_CountingDirectionX7.SelectedIndex = iCounting_Direction7;
            cmbBx_ResetSel7.SelectedIndex = iResetSelection7;
            chkBx_Rate7.Checked = Convert.ToBoolean(btRateCalculation7);
            NUD_RateSpanReg7.Value = uiRateSpanRegister7;
            chkBx_actionOnPreset7.Checked = Convert.ToBoolean(btActionOnPreset7);
            cmbBx_PresetValueX7.SelectedIndex = iPreset_Value7;
            NUD_KPresetValue7.Value = uiKPreset_TxtValue7;

            if (1 == btForceOutpt_Control7)
                rdbtn_forceOpCH7.Checked = true;
            else
                rdbtn_forceOpCH7.Checked = false;
            if (1 == btTurnOn_PresetReach7)
                rbtn_turnOn_preset7.Checked = true;
            else
                rbtn_turnOn_preset7.Checked = false;
            if (1 == btTurnOff_PresetReach7)
                rbtn_turnOff_preset7.Checked = true;
            else
                rbtn_turnOff_preset7.Checked = false;
            if (1 == btExecuteInterruptLogic7)
                rdbtn_ExecuteLogicCH7.Checked = true;
            else
                rdbtn_ExecuteLogicCH7.Checked = false;
            // The same bound as the other channels applies: a stored index up to the list's Count
            // is used, and anything larger selects entry 0.
            if (iExecuteInterruptLogic7 <= HW_IntrptBlockList.Count)
                cmb_ExecuteLogicBlock7.SelectedIndex = iExecuteInterruptLogic7;
            else
                cmb_ExecuteLogicBlock7.SelectedIndex = 0;
		}

        /// <summary>
        /// Despite its name, this stores the given ID in ProductID and returns the same value. It
        /// reads nothing from the form.
        /// </summary>
        public int GetProductID(int pProductID)
        {
            ProductID = pProductID;
            return ProductID;
        }

        /// <summary>
        /// Stores the caller's list reference in HW_IntrptBlockList, which SetValues needs for its
        /// bounds checks, and returns that same reference. Because only the reference is stored,
        /// later changes the caller makes to the list are also seen by this form.
        /// </summary>
        public ArrayList GetHardwareIntrptBlockNameList(ArrayList pHW_IntrptBlockList)
        {
            HW_IntrptBlockList = pHW_IntrptBlockList;
            return HW_IntrptBlockList;
        }

        /// <summary>
        /// Keeps the caller's channel-info list reference in HW_IntrptChanelInfo and returns it
        /// unchanged. Nothing here reads it.
        /// </summary>
        public ArrayList GetHW_intrrptchanelInfo(ArrayList pHW_intrptChanelInfo)
        {
            HW_IntrptChanelInfo = pHW_intrptChanelInfo;
            return HW_IntrptChanelInfo;
        }

		/// <summary>
		/// Runs when channel 0's input-control selection changes, including the changes SetValues
		/// makes. Only index 2 shows the label, and any other index hides it.
		/// </summary>
		private void cmbBx_HSInputControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 2 is the only choice that makes lbl_HS_IP_control visible and enabled.
			if(2 == cmbBx_HSInputControl.SelectedIndex)
			{
				lbl_HS_IP_control.Enabled = true;
				lbl_HS_IP_control.Visible = true;
			}
			else if(1 == cmbBx_HSInputControl.SelectedIndex)
			{
				lbl_HS_IP_control.Enabled = false;
				lbl_HS_IP_control.Visible = false;
			}
			else
			{
				// Index 0, an empty selection (-1), or any index above 2 is forced to 0. If the
				// index actually changes, this raises the event again. The re-entered call finds
				// 0, takes this branch, sets 0 again without a change, and so stops.
				cmbBx_HSInputControl.SelectedIndex = 0;
				lbl_HS_IP_control.Enabled = false;
				lbl_HS_IP_control.Visible = false;
			}
			// btnConfigFlag0 is reset when it or the wizard's ConfirmFlagFLBase0 is set, so in
			// every case it ends this handler false. Only the channel 0 flag is touched here.
			if(btnConfigFlag0 || IOWiz_HSCFLBase.ConfirmFlagFLBase0)
				btnConfigFlag0 = false;
		}
	}
}
