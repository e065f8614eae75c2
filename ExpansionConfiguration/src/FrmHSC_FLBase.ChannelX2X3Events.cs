/*
 * Event handlers for the channel tabs whose controls end in 2, 3 and 4 keep the labels, inputs and
 * group boxes on each tab in step with the combo-box, check-box and radio-button choices made
 * there. Nearly every handler ends by clearing that channel's btnConfigFlag, so any edit leaves
 * the flag false. The reset-selection and configuration-mode handlers also check cross-channel
 * conflicts. They scan HW_IntrptChanelInfo for a channel already used as a hardware interrupt, and
 * when another channel is confirmed through IOWiz_HSCFLBase they ask whether to clear it with
 * AddConfigureValueForTabN. Message boxes appear only while IsFormOpen is true. Handlers call one
 * another directly with null arguments, which works because none of them reads sender or e.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
	/// <summary>
	/// Summary description for frmHSC.
	/// </summary>
	public partial class FrmHSC_FLBase : System.Windows.Forms.Form
	{
		//To show the pulse and direction inputs for the selected mode
		private void cmbBx_Modes2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The label text depends on both combo boxes. Under configuration modes 1 and 2, mode
			// index 1 gives pulse/direction and index 2 gives up/down count. Under mode 3, indices
			// 1 to 3 all give A/B phase. Any other mode index blanks both labels, and a
			// configuration index outside 0..3 (such as -1) leaves them unchanged.
			if(cmb_ConfigurationModeX2.SelectedIndex == 1)
			{
				if(cmbBx_Modes2.SelectedIndex == 1)
				{
					lbl_ModeInput2.Text = "Pulse Input:X2";
					lbl_direction2.Text="Direction Input:X3";
				}
				else if(cmbBx_Modes2.SelectedIndex == 2)
				{
					lbl_ModeInput2.Text = "Pulse Input:X2-UpCount";
					lbl_direction2.Text = "Pulse Input:X3-DownCount";
				}
				else
				{
					lbl_ModeInput2.Text = "";
					lbl_direction2.Text = "";
				}
			}
			else if(cmb_ConfigurationModeX2.SelectedIndex == 2)
			{
				if(cmbBx_Modes2.SelectedIndex == 2)
				{
					lbl_ModeInput2.Text = "Pulse Input:X2-UpCount";
					lbl_direction2.Text = "Pulse Input:X3-DownCount";
				}
				else if(cmbBx_Modes2.SelectedIndex == 1)
				{
					lbl_ModeInput2.Text = "Pulse Input:X2";
					lbl_direction2.Text="Direction Input:X3";
				}
				else
				{
					lbl_ModeInput2.Text = "";
					lbl_direction2.Text = "";
				}
			}
			else if(cmb_ConfigurationModeX2.SelectedIndex == 3)
			{
				if(cmbBx_Modes2.SelectedIndex == 2)
				{
					lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
					lbl_direction2.Text = "B Phase Pulse Input:X3";
				}
				else if(cmbBx_Modes2.SelectedIndex == 1)
				{
					lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
					lbl_direction2.Text = "B Phase Pulse Input:X3";
				}
				else if (cmbBx_Modes2.SelectedIndex == 3) 
				{
					lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
					lbl_direction2.Text = "B Phase Pulse Input:X3";
				}
				else
				{
					lbl_ModeInput2.Text = "";
					lbl_direction2.Text = "";
				}
			}
			else if(cmb_ConfigurationModeX2.SelectedIndex == 0)
			{
				lbl_ModeInput2.Text = "";
				lbl_direction2.Text = "";
			}

			// Whichever operand is true, btnConfigFlag2 ends up false after this line, so any mode
			// change counts as an edit.
			if(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
				btnConfigFlag2 = false;
		}

		/// <summary>
		/// Only preset index 1 shows and enables the K value input. Index 0, -1 or 2 and above hide
		/// it.
		/// </summary>
		private void cmbBx_PresetValueX2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//To Enable K PreSetValue only when User Selcts either CounterPresetValueX2 or
			//CounterPresetValueX4
			if(cmbBx_PresetValueX2.SelectedIndex == 0)
			{
				NUD_KPresetValue2.Enabled = false;
				NUD_KPresetValue2.Visible = false;
			}	
			else if(cmbBx_PresetValueX2.SelectedIndex == 1)
			{
				NUD_KPresetValue2.Enabled = true;
				NUD_KPresetValue2.Visible = true;
			}
			else
			{
				NUD_KPresetValue2.Enabled = false;
				NUD_KPresetValue2.Visible = false;
			}

			if(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
				btnConfigFlag2 = false;

		}

		//To enable or disable HSC Physical Reset
		private void cmbBx_ResetSel2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The external-reset label is hidden up front, so only the external branch below shows
			// it again.
			lbl_HSC_Physical_Reset2New.Visible = false;
			//To Enable and disable Mxxx and HSC Physical reset based on the selection (External or Internal)
			if(cmbBx_ResetSel2.SelectedIndex == 1)  //Internal Reset Bit
			{
				lbl_Mxxx2.Visible = true;
				lbl_Mxxx2.Enabled = true;
				lbl_Mxxx2.Text = "Internal Reset Bit: M00721";

				lbl_HSC_Physical_Reset2.Visible = false;
			}
			else if(cmbBx_ResetSel2.SelectedIndex == 2)  //External Reset Bit
			{
				lbl_HSC_Physical_Reset2New.Visible = true;
				// Configuration modes 2 and 3 check channel 7 and pick the X5/X6 label, and mode 1
				// checks channel 4 instead. Any other mode skips both blocks and goes straight to
				// the shared labels without setting lbl_HSC_Physical_Reset2.Text.
				if (cmb_ConfigurationModeX2.SelectedIndex == 2 || cmb_ConfigurationModeX2.SelectedIndex == 3) //for Mode B
				{
					#region Hardware Interrupt Validation

					// Every channel number in every ArrayList of HW_IntrptChanelInfo is checked.
					// The whole scan repeats once per HW_IntrptBlockList entry, so an empty block
					// list means no check at all.
					for(int i = 0; i < HW_IntrptBlockList.Count; i++)
					{
						for(int j = 0; j < HW_IntrptChanelInfo.Count; j++)
						{
							ArrayList ChannelInfo = new ArrayList();
							ChannelInfo = (ArrayList)HW_IntrptChanelInfo[j];
							for(int k = 0; k < ChannelInfo.Count; k++)
							{
								// Convert.ToByte throws for values outside 0..255 or for
								// non-numeric text, and nothing here catches that.
								byte ChannelNumber = Convert.ToByte(ChannelInfo[k]);
								if(ChannelNumber == 7)
								{
									if(IsFormOpen)
									{
										MessageBox.Show("Channel 7 is already configured as hardware interrupt,  so this channel can not used for HSC . ","Hardware Interrupt Validation",
											MessageBoxButtons.OK,MessageBoxIcon.Hand);
										// Setting the index back to 0 raises SelectedIndexChanged
										// again. The return that follows skips the label setup and
										// the flag clearing. When IsFormOpen is false, the method
										// returns without reverting the selection.
										cmbBx_ResetSel2.SelectedIndex = 0;
									}
									return;
								}
							}
						}
					}

					#endregion

					// These six product IDs show X5 as the physical reset input; every other
					// ProductID shows X6.
					if(ProductID == 1757 || ProductID == 1758 || ProductID == 1759
						|| ProductID == 1760 || ProductID == 1768 || ProductID == 1769)
					{
						lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset : X5";
					}
					else
						lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset : X6";
					//to Achieve virtual simultaneous functionality .
					if ((cmb_ConfigurationModeX6.SelectedIndex > 0) && (IOWiz_HSCFLBase.ConfirmFlagFLBase6))
					{
						if (IsFormOpen)
						{
							try
							{
								// Yes disables tab X6, zeroes its two combo boxes and calls
								// AddConfigureValueForTab6 before carrying on. No re-enables tab
								// X6 and rolls this combo back from iResetSelection2: a saved 2
								// becomes 0, while 0 or 1 is restored as is. It then returns
								// before the labels are shown.
								DialogResult m = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
								if (m == DialogResult.Yes)
								{
									tabpage_X6.Enabled = false;
									cmbBx_HSInputControl6.SelectedIndex = 0;
									cmb_ConfigurationModeX6.SelectedIndex = 0;
									AddConfigureValueForTab6();
								}
								else
								{
									tabpage_X6.Enabled = true;
									if(iResetSelection2 > 1)
										cmbBx_ResetSel2.SelectedIndex = 0;
									else cmbBx_ResetSel2.SelectedIndex = iResetSelection2;
									return;
								}
							}
							catch (Exception n)
							{
							}
						}
					}
				}
				else if ((cmb_ConfigurationModeX2.SelectedIndex == 1)) //for Mode A
				{
					#region Hardware Interrupt Validation

					for(int i = 0; i < HW_IntrptBlockList.Count; i++)
					{
						for(int j = 0; j < HW_IntrptChanelInfo.Count; j++)
						{
							ArrayList ChannelInfo = new ArrayList();
							ChannelInfo = (ArrayList)HW_IntrptChanelInfo[j];
							for(int k = 0; k < ChannelInfo.Count; k++)
							{
								byte ChannelNumber = Convert.ToByte(ChannelInfo[k]);
								if(ChannelNumber == 4)
								{
									if(IsFormOpen)
									{
										MessageBox.Show("Channel 4 is already configured as hardware interrupt,  so this channel can not used for HSC . ","Hardware Interrupt Validation",
											MessageBoxButtons.OK,MessageBoxIcon.Hand);
										cmbBx_ResetSel2.SelectedIndex = 0;
									}
									return;
								}
							}
						}
					}

					#endregion

					// For mode 1, channel 4 is shared with the X3 tab, so a confirmed X3
					// configuration must be cleared or this choice is rolled back.
					if ((cmb_ConfigurationModeX3.SelectedIndex > 0) && (IOWiz_HSCFLBase.ConfirmFlagFLBase3))
					{
						if (IsFormOpen)
						{
							try
							{

								DialogResult m = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
								if (m == DialogResult.Yes)
								{
									tabpage_X3.Enabled = false;
									cmbBx_HSInputControl3.SelectedIndex = 0;
									cmb_ConfigurationModeX3.SelectedIndex = 0;
									AddConfigureValueForTab3();
								}
								else
								{
									tabpage_X3.Enabled = true;
									if(iResetSelection2 > 1)
										cmbBx_ResetSel2.SelectedIndex = 0;
									else cmbBx_ResetSel2.SelectedIndex = iResetSelection2;
									return;
								}
							}
							catch (Exception n)
							{
							}
						}
					}

					// Reached only when there is no conflict or the user chose Yes, so a rollback
					// leaves the previous label text.
					lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset : X3";
					
				}

				// Shared by all external-reset paths that pass the checks: the M bit label is
				// hidden and the physical-reset labels are shown.
				lbl_HSC_Physical_Reset2New.Text = "PhyResetEdgeSel : M00130";
				lbl_Mxxx2.Visible = false;
				lbl_Mxxx2.Enabled = false;

				lbl_HSC_Physical_Reset2.Visible = true;
				lbl_HSC_Physical_Reset2.Enabled = true;
			}
			else
			{
				// Index 0, -1 or anything above 2 hides both the internal and the physical reset
				// labels.
				lbl_Mxxx2.Visible = false;
				lbl_Mxxx2.Enabled = false;

				lbl_HSC_Physical_Reset2.Visible = false;
				lbl_HSC_Physical_Reset2.Enabled = false;
				
			}

			if(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
				btnConfigFlag2 = false;
		}

	
		/// <summary>
		/// Checking enables the action radio buttons, the preset combo and the K value, and
		/// defaults to the force-output group. Unchecking disables them.
		/// </summary>
		private void chkBx_actionOnPreset2_CheckedChanged(object sender, System.EventArgs e)
		{
			//to enable & select first grpBx on PreSetValue select index change

			if(chkBx_actionOnPreset2.Checked)
			{
				rdbtn_ExecuteLogicCH2.Enabled = true;
				rdbtn_forceOpCH2.Enabled = true;
				grpBx_select2.Enabled= true;
			
				grpBx_executeLadder2.Enabled = false;
				grpBx_forceOP_control2.Enabled = true;

				lbl_presetValue2.Enabled = true;
				cmbBx_PresetValueX2.Enabled = true;
				NUD_KPresetValue2.Enabled = true;
			}
			else
			{
				lbl_presetValue2.Enabled = false;
				cmbBx_PresetValueX2.Enabled = false;

				rdbtn_ExecuteLogicCH2.Enabled = false;
				rdbtn_forceOpCH2.Enabled = false;
				grpBx_select2.Enabled = false;

				grpBx_forceOP_control2.Enabled = false;
				grpBx_executeLadder2.Enabled = false;

				NUD_KPresetValue2.Enabled= false;
			}
			// Forcing rdbtn_forceOpCH2 on and then calling both radio handlers directly syncs the
			// group boxes even when Checked did not change and no event fired. As traced, this
			// leaves grpBx_forceOP_control2 enabled and grpBx_executeLadder2 disabled in both
			// branches, overriding the assignments above.
			rdbtn_forceOpCH2.Checked = true;
			rdbtn_forceOpCH2_CheckedChanged(null,null);
			rdbtn_ExecuteLogicCH2_CheckedChanged(null,null);

			if(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
				btnConfigFlag2 = false;
		}

		/// <summary>
		/// The rate span, both rate-related register labels, the span input and the ms label all
		/// follow the check box together.
		/// </summary>
		private void chkBx_Rate2_CheckedChanged(object sender, System.EventArgs e)
		{

			if(chkBx_Rate2.Checked)
			{
				lbl_RateSpan2.Enabled= true;
				lbl_rateReg2.Enabled = true;
				lbl_pulsesPerScanReg2.Enabled = true;
				NUD_RateSpanReg2.Enabled = true;
				lbl_ms2.Enabled = true;
			}
			else
			{
				lbl_RateSpan2.Enabled= false;
				lbl_rateReg2.Enabled = false;
				lbl_pulsesPerScanReg2.Enabled = false;
				NUD_RateSpanReg2.Enabled = false;
				lbl_ms2.Enabled = false;
			
			}
			if(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
				btnConfigFlag2 = false;
					
		}
		/// <summary>
		/// When forcing output, rbtn_turnOn_preset2 is checked as the default force choice. When
		/// neither radio button is checked, the group boxes are left as they are.
		/// </summary>
		private void rdbtn_forceOpCH2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdbtn_forceOpCH2.Checked)
			{
				grpBx_forceOP_control2.Enabled = true;
				grpBx_executeLadder2.Enabled = false;
				lbl_ForceControl2.Enabled = true;
				rbtn_turnOn_preset2.Checked= true;
				
			}
			else
				if(rdbtn_ExecuteLogicCH2.Checked)
			{
				grpBx_forceOP_control2.Enabled = false;
				grpBx_executeLadder2.Enabled = true;
				lbl_ForceControl2.Enabled = false;				
					
			}
			if(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
				btnConfigFlag2 = false;
		}

		/// <summary>
		/// This mirrors the force-output handler but does not touch lbl_ForceControl2 or
		/// rbtn_turnOn_preset2.
		/// </summary>
		private void rdbtn_ExecuteLogicCH2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdbtn_ExecuteLogicCH2.Checked)
			{
				grpBx_forceOP_control2.Enabled = false;
				grpBx_executeLadder2.Enabled = true;
				
			}
			else
				if(rdbtn_forceOpCH2.Checked)
			{
				grpBx_forceOP_control2.Enabled = true;
				grpBx_executeLadder2.Enabled = false;
			}
			if(btnConfigFlag2 || IOWiz_HSCFLBase.ConfirmFlagFLBase2)
				btnConfigFlag2 = false;
		}

		/// <summary>
		/// The only step here is SetToolTip. Unlike the other handlers, this one does not clear
		/// btnConfigFlag2.
		/// </summary>
		private void cmb_ExecuteLogicBlock2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			SetToolTip();
		}

		#region Configuration Tab4

		/// <summary>
		/// Index 2 shows the enable-bit label and index 1 hides it. For any other index, writing 0
		/// raises SelectedIndexChanged once more only if the index was not already 0 (for example
		/// -1 becomes 0). The repeated run then lands in this same branch with no further change.
		/// </summary>
		private void cmbBx_HSInputControl3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmbBx_HSInputControl3.SelectedIndex == 2)
			{
				lbl_HS_IP_control3.Enabled = true;
				lbl_HS_IP_control3.Visible = true;
			}
			else if(cmbBx_HSInputControl3.SelectedIndex == 1)
			{
				lbl_HS_IP_control3.Enabled = false;
				lbl_HS_IP_control3.Visible = false;
			}
			else 
			{
				cmbBx_HSInputControl3.SelectedIndex = 0;
				lbl_HS_IP_control3.Enabled = false;
				lbl_HS_IP_control3.Visible = false;
			}

			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;
		}

		/// <summary>
		/// Runs when the X3 configuration mode changes. It fixes the register labels, resolves any
		/// conflict with channel X2, and then enables or resets every X3 control according to
		/// whether mode 1 is chosen.
		/// </summary>
		private void ConfigurationModeX3_SelectedIndexChanged(object sender, System.EventArgs e)////Tab4
		{
			// These register and bit texts are constant and are rewritten on every call, whatever
			// the mode.
			lbl_HS_CounterReg3.Text = "High Speed Counter Register : MW0047";
			lbl_HS_IP_control3.Text = "HSC Enable Bit : M00723";
			lbl_rateReg3.Text = "Rate Reg : MW1752";
			lbl_pulsesPerScanReg3.Text = "Pulses Per Scan Reg : MW0756 ";
			lbl_CountingDir3.Text = "Direction Control Bit : M00099";
			lbl_HS_IP_control3.Text = "HSC Enable Bit : M00723";
			// The conflict arises only when X3 goes to mode 1 while selectedindexX3 is 2 or 3 and
			// channel X2 is confirmed. Yes clears X2's configuration and continues.
			if((cmb_ConfigurationModeX3.SelectedIndex == 1) && (selectedindexX3 == 2 || selectedindexX3 == 3) &&(IOWiz_HSCFLBase.ConfirmFlagFLBase2))
			{
				if (IsFormOpen)
				{
					try
					{
						DialogResult m = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation",
							MessageBoxButtons.YesNo);

						if (m == DialogResult.Yes)
						{
							cmbBx_HSInputControl2.SelectedIndex = 0;
							cmb_ConfigurationModeX2.SelectedIndex = 0;
							AddConfigureValueForTab2();

						}
						else
						{
							// The No path sets Secondform and drops X3 back to mode 0. That
							// assignment raises SelectedIndexChanged, and the handler runs its
							// reset branch before this line continues. The path then disables tab
							// X3, restores X2's mode from iHSC_ConfigratnMode2 and returns before
							// the rest of the method.
							Secondform = true;
							cmb_ConfigurationModeX3.SelectedIndex = 0;
							tabpage_X3.Enabled = false;
							cmb_ConfigurationModeX2.SelectedIndex = iHSC_ConfigratnMode2;
							return;
						}
					}
					catch (Exception n)
					{
					}
				}
			}

			// Mode 1 enables edge, direction, reset and preset inputs but keeps cmbBx_Modes3 at 0
			// and disabled. Both preset and reset combos are reset to 0.
			if(cmb_ConfigurationModeX3.SelectedIndex == 1)
			{
				chkBx_Rate3.Enabled = true;
				chkBx_actionOnPreset3.Enabled = true;
	
				lbl_ModeInput3.Text = "";
				lbl_direction3.Text = "";
				
				lbl_edgeSelection3.Enabled = true;
				cmbBx_EdgeSelectionX3.Enabled = true;

				lbl_Mode3.Enabled = false;
				lbl_countingDirection3.Enabled = true;
			
				cmbBx_Modes3.SelectedIndex = 0;
				cmbBx_Modes3.Enabled = false;
				cmbBx_CountingDirectionX3.Enabled = true;
				
				cmbBx_ResetSel3.Enabled = true;
				
				lbl_CountingDir3.Enabled = true;
				cmbBx_PresetValueX3.SelectedIndex = 0;
				cmbBx_PresetValueX3.Enabled = true;
				cmbBx_ResetSel3.SelectedIndex = 0;
				
			
				
			}
			else
			{
				// Any other mode (0 or -1) disables every X3 input and sets each combo box and
				// check box back to its first entry or unchecked state.
				lbl_ModeInput3.Text = "";
				lbl_direction3.Text = "";
				
				lbl_edgeSelection3.Enabled= false;
				lbl_Mode3.Enabled = false;
				lbl_countingDirection3.Enabled = false;
			
				cmbBx_Modes3.SelectedIndex = 0;
				cmbBx_Modes3.Enabled = false;
				cmbBx_CountingDirectionX3.Enabled = false;
				cmbBx_EdgeSelectionX3.Enabled = false;
				
				cmbBx_HSInputControl3.SelectedIndex = 0;
			
				chkBx_Rate3.Enabled = false;
				chkBx_actionOnPreset3.Enabled = false;
				chkBx_actionOnPreset3.Checked = false;
				chkBx_Rate3.Checked = false;

				cmb_ExecuteLogicBlock3.SelectedIndex= 0;

				cmbBx_ResetSel3.SelectedIndex= 0;
				cmbBx_ResetSel3.Enabled = false;
				cmbBx_EdgeSelectionX3.SelectedIndex = 0;
				
				cmbBx_PresetValueX3.SelectedIndex = 0;
				lbl_CountingDir3.Enabled = false;
				cmbBx_CountingDirectionX3.SelectedIndex = 0;
				
			}

			// When the flag or the confirm flag is set, both check boxes are also cleared so a
			// mode change starts from an unconfigured rate and preset.
			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
			{
				chkBx_Rate3.Checked =false;
				chkBx_actionOnPreset3.Checked = false;
				btnConfigFlag3 = false;
				
			}

			// Reset selection is zeroed regardless of mode. Both check-box handlers are then
			// called directly so their dependent controls match even if Checked did not change.
			cmbBx_ResetSel3.SelectedIndex = 0;
			chkBx_actionOnPreset3_CheckedChanged(null,null);
			chkBx_Rate3_CheckedChanged(null,null);
			ComboBoxIndexX2 = cmb_ConfigurationModeX3.SelectedIndex;
			
			
			
		}

		/// <summary>
		/// Configuration mode 1 gives pulse/direction for mode 1 and up/down for mode 2. Under any
		/// other configuration mode the labels are left unchanged.
		/// </summary>
		private void cmbBx_Modes3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmb_ConfigurationModeX3.SelectedIndex == 1)
			{
				if(cmbBx_Modes3.SelectedIndex == 1)
				{
					lbl_ModeInput3.Text = "Pulse Input:X2";
					lbl_direction3.Text="Direction Input:X3";
				}
				else if(cmbBx_Modes3.SelectedIndex == 2)
				{
					lbl_ModeInput3.Text = "Pulse Input:X2-UpCount";
					lbl_direction3.Text = "Pulse Input:X3-DownCount";
				}
				else
				{
					lbl_ModeInput3.Text = "";
					lbl_direction3.Text = "";
				}
			}
			else if(cmb_ConfigurationModeX3.SelectedIndex == 2)
			{
				// Under configuration mode 2, mode indices 1 and 2 both show A/B phase inputs.
				if(cmbBx_Modes3.SelectedIndex == 1
					||cmbBx_Modes3.SelectedIndex == 2)
				{
					lbl_ModeInput3.Text = "A Phase Pulse Input:X2";
					lbl_direction3.Text = "B Phase Pulse Input:X3";
				}
				else
				{
					lbl_ModeInput3.Text = "";
					lbl_direction3.Text = "";
				}
			}

			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;
		}

		/// <summary>
		/// As on the X2 tab, only preset index 1 shows and enables the K value input.
		/// </summary>
		private void cmbBx_PresetValueX3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//To Enable K PreSetValue only when User Selcts either CounterPresetValueX2 or
			//CounterPresetValueX4
			if(cmbBx_PresetValueX3.SelectedIndex == 0)
			{
				NUD_KPresetValue3.Enabled = false;
				NUD_KPresetValue3.Visible = false;
			}	
			else if(cmbBx_PresetValueX3.SelectedIndex == 1)
			{
				NUD_KPresetValue3.Enabled = true;
				NUD_KPresetValue3.Visible = true;
			}
			else
			{
				NUD_KPresetValue3.Enabled = false;
				NUD_KPresetValue3.Visible = false;
			}

			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;

		}

		//To enable or disable HSC Physical Reset
		private void cmbBx_ResetSel3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Hidden first so that only the external branch, after its interrupt check passes,
			// shows it again.
			lbl_HSC_Physical_Reset3New.Visible = false;
			//To Enable and disable Mxxx and HSC Physical reset based on the selection (External or Internal)
			if(cmbBx_ResetSel3.SelectedIndex == 1)
			{
				lbl_Mxxx3.Visible = true;
				lbl_Mxxx3.Enabled = true;
				lbl_Mxxx3.Text = "Internal Reset Bit: M00724";

				lbl_HSC_Physical_Reset3.Visible = false;
			}
			else if(cmbBx_ResetSel3.SelectedIndex == 2)
			{
				#region Hardware Interrupt Validation

				// Channel 3 must not already be a hardware interrupt. On a match, the combo is
				// reverted to 0 and the method returns before any label or flag update.
				for(int i = 0; i < HW_IntrptBlockList.Count; i++)
				{
					for(int j = 0; j < HW_IntrptChanelInfo.Count; j++)
					{
						ArrayList ChannelInfo = new ArrayList();
						ChannelInfo = (ArrayList)HW_IntrptChanelInfo[j];
						for(int k = 0; k < ChannelInfo.Count; k++)
						{
							byte ChannelNumber = Convert.ToByte(ChannelInfo[k]);
							if(ChannelNumber == 3)
							{
								if(IsFormOpen)
								{
									MessageBox.Show("Channel 3 is already configured as hardware interrupt,  so this channel can not used for HSC . ","Hardware Interrupt Validation",
										MessageBoxButtons.OK,MessageBoxIcon.Hand);
									cmbBx_ResetSel3.SelectedIndex = 0;
								}
								return;
							}
						}
					}
				}

				#endregion

				lbl_HSC_Physical_Reset3New.Visible = true;
				lbl_Mxxx3.Visible = false;
				lbl_Mxxx3.Enabled = false;

				lbl_HSC_Physical_Reset3.Visible = true;
				lbl_HSC_Physical_Reset3.Enabled = true;

				// Label texts are set only when an X3 mode is chosen. With mode 0 or -1 the labels
				// are shown with whatever text they already had.
				if ((cmb_ConfigurationModeX3.SelectedIndex != 0) && (cmb_ConfigurationModeX3.SelectedIndex != -1))
				{
					lbl_HSC_Physical_Reset3New.Text = "PhyResetEdgeSel : M00131";
					lbl_HSC_Physical_Reset3.Text = "HSC Physical Reset : X2";
				}
				
				//to Achieve virtual simultaneous functionality .
				if ((cmb_ConfigurationModeX2.SelectedIndex > 0) && (IOWiz_HSCFLBase.ConfirmFlagFLBase2))
				{
					if (IsFormOpen)
					{
						try
						{
							// Yes disables tab X2, zeroes its combo boxes and calls
							// AddConfigureValueForTab2. No restores cmbBx_ResetSel3 from
							// iResetSelection3, using 0 for any saved value above 1, and returns.
							DialogResult m = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
							if (m == DialogResult.Yes)
							{
								tabpage_X2.Enabled = false;
								cmbBx_HSInputControl2.SelectedIndex = 0;
								cmb_ConfigurationModeX2.SelectedIndex = 0;
								AddConfigureValueForTab2();
							}
							else
							{
								tabpage_X2.Enabled = true;
								if(iResetSelection3 > 1)
									cmbBx_ResetSel3.SelectedIndex = 0;
								else cmbBx_ResetSel3.SelectedIndex = iResetSelection3;
								return;
							}
						}
						catch (Exception n)
						{
						}
					}
				}
			}
			else
			{
				// Index 0, -1 or above 2 hides both the internal bit label and the physical reset
				// labels.
				lbl_Mxxx3.Visible = false;
				lbl_Mxxx3.Enabled = false;

				lbl_HSC_Physical_Reset3.Visible = false;
				lbl_HSC_Physical_Reset3.Enabled = false;
				
			}

			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;
		}
		/// <summary>
		/// The rate controls on the X3 tab follow this check box together, as on the X2 tab.
		/// </summary>
		private void chkBx_Rate3_CheckedChanged(object sender, System.EventArgs e)
		{

			if(chkBx_Rate3.Checked)
			{
				lbl_RateSpan3.Enabled= true;
				lbl_rateReg3.Enabled = true;
				lbl_pulsesPerScanReg3.Enabled = true;
				NUD_RateSpanReg3.Enabled = true;
				lbl_ms3.Enabled = true;
			}
			else
			{
				lbl_RateSpan3.Enabled= false;
				lbl_rateReg3.Enabled = false;
				lbl_pulsesPerScanReg3.Enabled = false;
				NUD_RateSpanReg3.Enabled = false;
				lbl_ms3.Enabled = false;
			
			}
			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;
					
		}

		/// <summary>
		/// Checking enables the action radio buttons, preset combo and K value, with the
		/// force-output group enabled. Unchecking disables all of them.
		/// </summary>
		private void chkBx_actionOnPreset3_CheckedChanged(object sender, System.EventArgs e)
		{
			//to enable & select first grpBx on PreSetValue select index change

			if(chkBx_actionOnPreset3.Checked)
			{
				rdbtn_forceOpCH3.Enabled = true;
				rdbtn_ExecuteLogicCH3.Enabled = true;
				grpBx_select3.Enabled= true;
			
				lbl_presetValue3.Enabled = true;
				grpBx_executeLadder3.Enabled = false;
				grpBx_forceOP_control3.Enabled = true;

				NUD_KPresetValue3.Enabled = true;
				cmbBx_PresetValueX3.Enabled = true;
			}
			else
			{
				rdbtn_forceOpCH3.Enabled = false;
				rdbtn_ExecuteLogicCH3.Enabled = false;
				grpBx_select3.Enabled = false;
				lbl_presetValue3.Enabled = false;

				grpBx_executeLadder3.Enabled = false;
				grpBx_forceOP_control3.Enabled = false;

				NUD_KPresetValue3.Enabled = false;
				cmbBx_PresetValueX3.Enabled = false;
			}
			// As on the X2 tab, force output is selected and both radio handlers run directly. In
			// both branches this leaves grpBx_forceOP_control3 enabled and grpBx_executeLadder3
			// disabled.
			rdbtn_forceOpCH3.Checked = true;
			rdbtn_forceOpCH3_CheckedChanged(null,null);
			rdbtn_ExecuteLogicCH3_CheckedChanged(null,null);

			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;
		}

		/// <summary>
		/// Selecting force output also checks rbtn_turnOn_preset3 as the default choice. If neither
		/// radio button is checked, nothing changes.
		/// </summary>
		private void rdbtn_forceOpCH3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdbtn_forceOpCH3.Checked)
			{
				grpBx_forceOP_control3.Enabled = true;
				grpBx_executeLadder3.Enabled = false;
				lbl_ForceControl3.Enabled = true;
				rbtn_turnOn_preset3.Checked= true;
				
			}
			else
				if(rdbtn_ExecuteLogicCH3.Checked)
			{
				grpBx_forceOP_control3.Enabled = false;
				grpBx_executeLadder3.Enabled = true;
				lbl_ForceControl3.Enabled = false;				
					
			}
			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;
		}

		/// <summary>
		/// Mirrors the force-output handler without touching lbl_ForceControl3 or
		/// rbtn_turnOn_preset3.
		/// </summary>
		private void rdbtn_ExecuteLogicCH3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdbtn_ExecuteLogicCH3.Checked)
			{
				grpBx_forceOP_control3.Enabled = false;
				grpBx_executeLadder3.Enabled = true;
				
			}
			else
				if(rdbtn_forceOpCH3.Checked)
			{
				grpBx_forceOP_control3.Enabled = true;
				grpBx_executeLadder3.Enabled = false;
			}
			if(btnConfigFlag3 || IOWiz_HSCFLBase.ConfirmFlagFLBase3)
				btnConfigFlag3 = false;
		}

		/// <summary>
		/// The only step is SetToolTip, and btnConfigFlag3 is left unchanged.
		/// </summary>
		private void cmb_ExecuteLogicBlock3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			SetToolTip();
		}

		#endregion

		#region Configuration Tab5

		/// <summary>
		/// Same rule as the X3 tab: index 2 shows the enable-bit label, and any index other than 1
		/// or 2 is forced back to 0 with the label hidden.
		/// </summary>
		private void cmbBx_HSInputControl4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmbBx_HSInputControl4.SelectedIndex == 2)
			{
				lbl_HS_IP_control4.Enabled = true;
				lbl_HS_IP_control4.Visible = true;
			}
			else if(cmbBx_HSInputControl4.SelectedIndex == 1)
			{
				lbl_HS_IP_control4.Enabled = false;
				lbl_HS_IP_control4.Visible = false;
			}
			else 
			{
				cmbBx_HSInputControl4.SelectedIndex = 0;
				lbl_HS_IP_control4.Enabled = false;
				lbl_HS_IP_control4.Visible = false;
			}

			if(btnConfigFlag4 || IOWiz_HSCFLBase.ConfirmFlagFLBase4)
				btnConfigFlag4 = false;
		}
		#endregion

	}
}
