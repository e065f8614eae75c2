/*
 * Handles the edit events of two counter channel tabs, X1 and X2, on a partial Form. Each
 * configuration-mode handler writes fixed register labels and checks for conflicts with other
 * channels. It then enables or resets the dependent controls and calls the rate and
 * action-on-preset handlers directly so those controls match. Conflicts are found by reading other
 * channels' combo boxes, the static confirm flags on IOWiz_HSCFLBase, and the hardware-interrupt
 * channel numbers in HW_IntrptChanelInfo. A Yes reset clears the other channel and calls its
 * AddConfigureValueForTab method; a No reverts this channel to index 0 and returns.
 */
namespace ExpansionConfiguration
{
    #region Common Headers
    using System;
    using System.Windows.Forms;
    using System.Collections;
    #endregion

    public partial class FrmHSC_FLBaseCustomised:Form
    {	
       /// <summary>		
		/// cmbBx_ConfigurationModeX1 SelectedIndex Changed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>		
		private void ConfigurationModeX1_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// The register and bit labels for channel 1 are fixed strings, rewritten on every mode
			// change whatever mode is chosen.
			lbl_HS_CounterReg1.Text = "High Speed Counter Register : MW0021";           
			lbl_HS_IP_control1.Text = "HSC Enable Bit : M00400";	
			lbl_rateReg1.Text = "Rate Reg : MW1740";
			lbl_pulsesPerScanReg1.Text = "Pulses Per Scan Reg : MW1744 ";
			lbl_CountingDir1.Text = "Direction Control Bit : M00097";
			lbl_HS_IP_control1.Text	= "HSC Enable Bit : M00400";	

			// Only the Low Freq Mode caption depends on the mode: Quadrature shows the 10KHz
			// limit, and every other text, including an empty one, shows 25KHz.
			if(cmb_ConfigurationModeX1.Text == "Quadrature")
			{	
				rbtn_LowFreqMode1.Text="Low Freq Mode(Up to 10KHz)";
			}
			else
			{
				rbtn_LowFreqMode1.Text="Low Freq Mode(Up to 25KHz)";
			}

			// A Single Phase Input here conflicts with X0 in a two-input or quadrature mode. The
			// prompt appears only when X0 is confirmed through IOWiz_HSCFLBase.ConfirmFlagFLBase0
			// and IsFormOpen is true; otherwise X0 is left as it is without asking.
			if(cmb_ConfigurationModeX1.Text == "Single Phase Input")
			{
				if(((cmb_ConfigurationModeX0.Text == "Single Phase Two Input")||(cmb_ConfigurationModeX0.Text == "Quadrature")) && IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true && IsFormOpen == true)
				{
					try
					{
						System.Windows.Forms.DialogResult chanel1Result = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel1Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							// Yes clears X0: its input control and mode go back to index 0, then
							// AddConfigureValueForTab0 runs against that reset state. Setting
							// SelectedIndex raises the combo box's SelectedIndexChanged event when
							// the index actually changes, so handlers attached to X0 run before
							// the next line.
							cmbBx_HSInputControl.SelectedIndex = 0;

							cmb_ConfigurationModeX0.SelectedIndex = 0;
							AddConfigureValueForTab0();
						}
						else				
						{
							// No keeps X0 and undoes this change: Secondform is set before the
							// mode returns to index 0, and the tab is disabled. The early return
							// skips the checkbox sync and the ComboBoxIndexXo update at the end.
							Secondform = true;
							cmb_ConfigurationModeX1.SelectedIndex = 0;
							this.tabPage_X1.Enabled = false;
							return;
						}
					}
					catch(Exception)
					{
					}
				}
			}
			
			// Single Phase Input enables edge selection, counting direction, reset and preset, but
			// pins the mode list at index 0 and disables it.
			if(cmb_ConfigurationModeX1.Text == "Single Phase Input")
			{
				chkBx_Rate1.Enabled = true;
				chkBx_actionOnPreset1.Enabled = true;
				lbl_ModeInput1.Text = "";
				lbl_direction1.Text=""; 
				lbl_edgeSelection1.Enabled = true;
				cmbBx_EdgeSelectionX1.Enabled = true;
				lbl_Mode1.Enabled = false;
				lbl_countingDirection1.Enabled = true;
				cmbBx_Modes1.SelectedIndex =0;
				cmbBx_Modes1.Enabled = false;
				cmbBx_CountingDirectionX1.Enabled= true;
				cmbBx_ResetSel1.Enabled = true;
				lbl_CountingDir1.Enabled = true;
				cmbBx_PresetValueX1.SelectedIndex=0;
				cmbBx_PresetValueX1.Enabled = true;
				cmbBx_ResetSel1.SelectedIndex = 0;
			}
				
			else
			{
				lbl_ModeInput1.Text = "";
				lbl_direction1.Text=""; 
				lbl_edgeSelection1.Enabled = false;
				lbl_Mode1.Enabled= false;
				lbl_countingDirection1.Enabled = false;
				cmbBx_Modes1.SelectedIndex=0;
				cmbBx_Modes1.Enabled = false;
				cmbBx_CountingDirectionX1.Enabled= false;
				cmbBx_EdgeSelectionX1.Enabled = false;			
				chkBx_Rate1.Enabled = false;
				chkBx_actionOnPreset1.Enabled = false;
				cmbBx_HSInputControl1.SelectedIndex=0;
				chkBx_actionOnPreset1.Checked = false;
				chkBx_Rate1.Checked = false;
				cmb_ExecuteLogicBlock1.SelectedIndex = 0;
				cmbBx_ResetSel1.SelectedIndex = 0;
				cmbBx_ResetSel1.Enabled = false;
				cmbBx_EdgeSelectionX1.SelectedIndex = 0;
				cmbBx_PresetValueX1.SelectedIndex=0;
				lbl_CountingDir1.Enabled = false;
				cmbBx_CountingDirectionX1.SelectedIndex=0;
			}
			// When a configure flag is pending or the channel is not yet confirmed, the rate and
			// action-on-preset boxes are cleared. Either way btnConfigFlag1 ends false: it is
			// cleared when true and was already false when the condition failed.
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				chkBx_Rate1.Checked = false;
				chkBx_actionOnPreset1.Checked = false;
				btnConfigFlag1 = false;
			}
            // The reset selection returns to index 0 on every path that reaches here, which raises
            // cmbBx_ResetSel1's SelectedIndexChanged when it was non-zero.
            cmbBx_ResetSel1.SelectedIndex = 0;
			
			// CheckedChanged fires only when Checked actually changes, so both handlers are called
			// directly with null arguments to bring their dependent controls in line with the
			// current state; neither reads sender or e.
			chkBx_actionOnPreset1_CheckedChanged(null,null);
			chkBx_Rate1_CheckedChanged(null,null);
			// The chosen mode index is stored in ComboBoxIndexXo only after the rest of the update
			// has run.
			ComboBoxIndexXo = cmb_ConfigurationModeX1.SelectedIndex; 
		}
		/// <summary>
		/// cmbBx_mode1 SelectedIndexChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbBx_Modes1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only configuration indices 1 and 2 change the input labels; for index 0 or -1 they
			// keep their previous text. Under index 1, mode 1 pairs a pulse input with a direction
			// input and mode 2 pairs an up pulse with a down pulse.
			if(cmb_ConfigurationModeX1.SelectedIndex==1)
			{
				if(cmbBx_Modes1.SelectedIndex == 1)
				{			
					lbl_ModeInput1.Text = "Pulse Input:X0";
					lbl_direction1.Text = "Direction Input:X1";
				}
				else if(cmbBx_Modes1.SelectedIndex == 2)
				{
					lbl_ModeInput1.Text = "Pulse Input:X0-UpCount";
					lbl_direction1.Text = "Pulse Input:X1-DownCount";
				}
				else
				{
					lbl_ModeInput1.Text = "";
					lbl_direction1.Text = "";
				}
			}
			else if(cmb_ConfigurationModeX1.SelectedIndex==2)
			{
				// Under configuration index 2, modes 1 and 2 show the same A and B phase captions,
				// and any other mode blanks them.
				if((cmbBx_Modes1.SelectedIndex == 1)||(cmbBx_Modes1.SelectedIndex == 2))
				{			
					lbl_ModeInput1.Text = "A Phase Pulse Input:X0";
					lbl_direction1.Text = "B Phase Pulse Input:X1";
				}
				else
				{
					lbl_ModeInput1.Text = "";
					lbl_direction1.Text = "";
				}
			}
			// This block only ever leaves btnConfigFlag1 false: it clears it when true, and
			// otherwise it was already false.
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				btnConfigFlag1 = false;
			}
		}
		/// <summary>
		/// cmbBx_PresetValue1 SelectedIndexChanged Event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>		
		private void cmbBx_PresetValueX1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The constant preset box is shown and enabled only for preset index 1; index 0, -1
			// and any later index hide and disable it.
			if(cmbBx_PresetValueX1.SelectedIndex == 0)
			{
				this.NUD_KPresetValue1.Enabled = false;	
				NUD_KPresetValue1.Visible = false;
			}
			else if(cmbBx_PresetValueX1.SelectedIndex == 1)
			{
				this.NUD_KPresetValue1.Enabled = true;	
				NUD_KPresetValue1.Visible =true;
			}
			else
			{
				this.NUD_KPresetValue1.Enabled = false;	
				NUD_KPresetValue1.Visible = false;
			}
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				btnConfigFlag1 = false;
			}
		}
		/// <summary>
		/// Shows the labels for the chosen reset source. Index 1 is the internal reset bit. Index 2
		/// is a physical input, which is refused when channel 1 is already a hardware interrupt and
		/// may clear a conflicting X0. Any other index hides the reset labels.
		/// </summary>
		private void cmbBx_ResetSel1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The physical edge-select label is hidden first so that every path except a completed
            // index 2 leaves it hidden, early returns included.
            this.lbl_HSC_Physical_Reset1New.Visible = false;
            if (cmbBx_ResetSel1.SelectedIndex == 1)
			{
				lbl_Mxxx1.Visible = true;
				lbl_Mxxx1.Enabled = true;
                lbl_Mxxx1.Text = "Internal Reset Bit: M00401";
				lbl_HSC_Physical_Reset1.Visible = false;
			}
			else if(cmbBx_ResetSel1.SelectedIndex == 2)
			{
                // The outer loop does not index HW_IntrptBlockList; it only repeats the inner scan
                // once per block. An empty block list therefore skips the hardware-interrupt check
                // and lets index 2 through.
                for (int j = 0; j < HW_IntrptBlockList.Count; j++)
				{
                    for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
					{                        
                        ArrayList m_arrLstChannel = new ArrayList();
                        // Each entry of HW_IntrptChanelInfo must be an ArrayList or the cast
                        // throws, and each element must convert to a byte in 0 to 255 for
                        // Convert.ToByte.
                        m_arrLstChannel = (ArrayList)HW_IntrptChanelInfo[i];					                        
                        for (int k = 0; k < m_arrLstChannel.Count; k++)
						{
                            byte hwInterruptSel = Convert.ToByte(m_arrLstChannel[k]);                            
                            // A stored value of 1 means channel 1 is taken by a hardware
                            // interrupt. With the form open, the user is told and the selection is
                            // set back to 0, which raises SelectedIndexChanged again; with
                            // IsFormOpen false, the selection is kept. Both paths return before
                            // the labels below are shown.
                            if (hwInterruptSel == 1)
							{
                                if (IsFormOpen == true)
								{
                                    MessageBox.Show("Channel 1 is already configured as hardware interrupt,  " +
                                    "so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);										
									cmbBx_ResetSel1.SelectedIndex = 0;
								}
								return;
							}
						}
					}
				}

                lbl_HSC_Physical_Reset1New.Visible = true;
				lbl_Mxxx1.Visible = false;
				lbl_Mxxx1.Enabled = false;
				lbl_HSC_Physical_Reset1.Visible = true;
				// The physical reset captions are written only when X1 has a mode, that is a
				// selected index other than 0 or -1; otherwise the labels appear with their
				// previous text.
				if(cmb_ConfigurationModeX1.SelectedIndex != 0 && cmb_ConfigurationModeX1.SelectedIndex != -1)
				{	
					lbl_HSC_Physical_Reset1.Text = "HSC Physical Reset : X0";
                    lbl_HSC_Physical_Reset1New.Text = "PhyResetEdgeSel : M00129";
				}
				// A physical reset on this channel conflicts with any configured X0 mode (index
				// above 0) that is confirmed through ConfirmFlagFLBase0 while the form is open.
				if(cmb_ConfigurationModeX0.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase0 == true && IsFormOpen == true)
				{
					try
					{
						System.Windows.Forms.DialogResult chanel1Result = MessageBox.Show("Channel 1 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel1Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							// Yes disables the X0 tab, resets its input control and mode to index
							// 0, and refreshes it through AddConfigureValueForTab0.
							this.tabpage_X0.Enabled = false;
							cmbBx_HSInputControl.SelectedIndex = 0;
							
							cmb_ConfigurationModeX0.SelectedIndex = 0;							
							AddConfigureValueForTab0();
						}
						else				
						{
							this.tabpage_X0.Enabled = true;
                            // No keeps X0 and restores the earlier reset choice from
                            // iResetSelection1, capped so that 2 or more falls back to 0: 1 gives
                            // 1, 2 gives 0. The return skips the btnConfigFlag1 update.
                            if (iResetSelection1 > 1)
                                cmbBx_ResetSel1.SelectedIndex = 0;
                            else
                                cmbBx_ResetSel1.SelectedIndex = iResetSelection1;
							return;
						}
					}
					catch(Exception)
					{
					}
				}
			}
			else
			{	
				// Index 0 or -1 hides both reset captions; the edge-select label was already
				// hidden at the top.
				lbl_Mxxx1.Visible = false;	
				lbl_Mxxx1.Enabled = false;
				lbl_HSC_Physical_Reset1.Visible = false;
			}
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				btnConfigFlag1 = false;
			}
		}
		/// <summary>
		/// chkBx_Rate1 CheckedChanged Event Handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkBx_Rate1_CheckedChanged(object sender, System.EventArgs e)
		{
			// The rate span, register labels and millisecond caption are enabled or disabled with
			// the checkbox; their values are not touched.
			if(chkBx_Rate1.Checked == true)
			{	
				lbl_RateSpan1.Enabled = true;
				lbl_rateReg1.Enabled = true;
				lbl_pulsesPerScanReg1.Enabled = true;
				NUD_RateSpanReg1.Enabled =true;		
				lbl_ms1.Enabled = true;	
			}
			else
			{	
				lbl_RateSpan1.Enabled = false;
				lbl_rateReg1.Enabled = false;
				lbl_pulsesPerScanReg1.Enabled = false;
				NUD_RateSpanReg1.Enabled =false;	
				lbl_ms1.Enabled = false;		
			}
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				btnConfigFlag1 = false;
			}
		}
		/// <summary>
		/// chkBx_actionOnPreset1 Checked Changed Event Handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkBx_actionOnPreset1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking enables the force-output and execute-logic choices and the preset controls.
			// Force output is preselected, and the execute-ladder group stays disabled until that
			// radio is picked.
			if(chkBx_actionOnPreset1.Checked == true)
			{
				rdbtn_forceOpCH1.Enabled = true;
				rdbtn_ExecuteLogicCH1.Enabled = true;
				rdbtn_forceOpCH1.Checked = true;
				grpBx_select1.Enabled = true;
				grpBx_executeLadder1.Enabled = false;
				grpBx_forceOP_control1.Enabled = true;
				lbl_presetValue1.Enabled = true;
				cmbBx_PresetValueX1.Enabled = true;
				NUD_KPresetValue1.Enabled = true;
			}
			else
			{	
				rdbtn_forceOpCH1.Enabled = false;
				rdbtn_ExecuteLogicCH1.Enabled = false;
				rdbtn_forceOpCH1.Enabled = false;
				grpBx_select1.Enabled = false;
				lbl_presetValue1.Enabled = false;
				cmbBx_PresetValueX1.Enabled = false;
				grpBx_forceOP_control1.Enabled = false;
				grpBx_executeLadder1.Enabled = false;
				NUD_KPresetValue1.Enabled = false;
			}
			// Force output is checked in both branches. Both radio handlers are then called
			// directly, because CheckedChanged fires only on a change, so the group boxes are
			// updated even when force output was already checked.
			this.rdbtn_forceOpCH1.Checked = true;
			rdbtn_forceOpCH1_CheckedChanged(null,null);
			rdbtn_ExecuteLogicCH1_CheckedChanged(null,null);
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				btnConfigFlag1 = false;
			}
		}
		/// <summary>
		/// rdbtn_forceOpCH1 Checked Changed Event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbtn_forceOpCH1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Force output takes priority: when it is checked, the force group is enabled and the
			// turn-on preset option is chosen. The execute group is enabled only when execute
			// logic is checked instead. With neither checked, only the flag below can change.
			if(rdbtn_forceOpCH1.Checked == true)
			{
				grpBx_forceOP_control1.Enabled = true;
				grpBx_executeLadder1.Enabled = false;
				lbl_ForceControl1.Enabled = true;
				rbtn_turnOn_preset1.Checked = true;
			}
			else if(rdbtn_ExecuteLogicCH1.Checked == true)
			{
				grpBx_forceOP_control1.Enabled = false;
				grpBx_executeLadder1.Enabled = true;
				lbl_ForceControl1.Enabled = false;
			}
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				btnConfigFlag1 = false;
			}
		}
		/// <summary>
		/// rdbtn_ExecuteLogicCH1 Checked Changed Event Handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbtn_ExecuteLogicCH1_CheckedChanged(object sender, System.EventArgs e)
		{
			// This mirrors the force-output handler with execute logic tested first, but it leaves
			// lbl_ForceControl1 and the preset option as they are.
			if(rdbtn_ExecuteLogicCH1.Checked == true)
			{
				grpBx_forceOP_control1.Enabled = false;
				grpBx_executeLadder1.Enabled = true;
			}
			else if(rdbtn_forceOpCH1.Checked == true)
			{
				grpBx_forceOP_control1.Enabled = true;
				grpBx_executeLadder1.Enabled = false;
			}
			if (btnConfigFlag1 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase1 == false)
			{
				btnConfigFlag1 = false;
			}
		}
		/// <summary>
		/// ExecuteLogicBlock1 SelectedIndexChanged Event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_ExecuteLogicBlock1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only SetToolTip runs here; btnConfigFlag1 is not touched.
			SetToolTip();		
		}	
		/// <summary>
		/// cmbBx_HSInputControl2 SelectedIndexChanged Event Handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbBx_HSInputControl2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 2 shows the HSC enable-bit label and index 1 hides it. Any other index,
			// including -1, is forced to 0 and hides it. If this handler is attached to that combo
			// box, the forced change re-enters it once with index 0, which changes nothing
			// further.
			if(cmbBx_HSInputControl2.SelectedIndex == 2)
			{
				lbl_HS_IP_control2.Enabled = true;
				lbl_HS_IP_control2.Visible = true;
			}
			else if(cmbBx_HSInputControl2.SelectedIndex == 1)
			{							
				lbl_HS_IP_control2.Enabled = false;
				lbl_HS_IP_control2.Visible = false;
			}
			else
			{
				cmbBx_HSInputControl2.SelectedIndex = 0;
				lbl_HS_IP_control2.Enabled = false;
				lbl_HS_IP_control2.Visible = false;
			}
			// btnConfigFlag2 always ends false after this block, for the same reason as in the
			// channel 1 handlers.
			if (btnConfigFlag2 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase2 == false)
			{
				btnConfigFlag2 = false;
			}
		}
		/// <summary>		
		/// cmbBx_ConfigurationModeX2 SelectedIndex Changed Event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ConfigurationModeX2_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
		
			// Channel 2's register and bit labels are fixed strings written before any check, so
			// they stay set even when a later check returns early.
			lbl_HS_CounterReg2.Text = "High Speed Counter Register : MW0041";           
			lbl_HS_IP_control2.Text	= "HSC Enable Bit : M00720";	
			lbl_rateReg2.Text = "Rate Reg : MW1746";
			lbl_pulsesPerScanReg2.Text = "Pulses Per Scan Reg : MW1750 ";
			lbl_CountingDir2.Text = "Direction Control Bit : M00098";
			lbl_HS_IP_control2.Text	= "HSC Enable Bit : M00720";	
            
            if (cmb_ConfigurationModeX2.Text == "Quadrature")
			{	
				rbtn_LowFreqMode2.Text="Low Freq Mode(Up to 10KHz)";
			}
			else
			{
				rbtn_LowFreqMode2.Text="Low Freq Mode(Up to 25KHz)";
            }

            // Two-input and quadrature modes are refused when HW_IntrptChanelInfo holds channel 4
            // as a hardware interrupt. As in the channel 1 reset check, an empty
            // HW_IntrptBlockList skips the scan.
            if (cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature")
            {            
                for (int j = 0; j < HW_IntrptBlockList.Count; j++)
                {
                    for (int i = 0; i < HW_IntrptChanelInfo.Count; i++)
                    {
                       
                        ArrayList m_arrLstChannel = new ArrayList();
                        m_arrLstChannel = (ArrayList)HW_IntrptChanelInfo[i];
                       
                        for (int k = 0; k < m_arrLstChannel.Count; k++)
                        {
                            byte hwInterruptSel = Convert.ToByte(m_arrLstChannel[k]);
                          
                            // A value of 4 blocks the mode. With the form open, the user is warned
                            // and the mode goes back to index 0; with IsFormOpen false, the mode
                            // stays. Either way the handler returns before the conflict checks and
                            // control updates.
                            if (hwInterruptSel == 4)
                            {
                                if (IsFormOpen == true)
                                {
                                    MessageBox.Show("Channel 4 is already configured as hardware interrupt, " +
                                    "so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmb_ConfigurationModeX2.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            
            // Single Phase Two Input is checked first against a confirmed Single Phase Input on
            // X3, then against a confirmed two-input or quadrature X6 that uses physical reset
            // (ResetSel6 index 2). Each conflict is asked about only while IsFormOpen is true.
            if(cmb_ConfigurationModeX2.Text == "Single Phase Two Input")
			{	
				if((cmb_ConfigurationModeX3.Text == "Single Phase Input") && IOWiz_HSCFLBase.ConfirmFlagFLBase3== true && IsFormOpen == true)
				{
					try
					{
						System.Windows.Forms.DialogResult chanel4Result = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel4Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							// Yes zeroes ComboBoxIndexX2 and resets X3's input control and mode.
							// It disables X3's tab only when btnConfigFlag2 is set, then refreshes
							// X3 through AddConfigureValueForTab3.
							this.ComboBoxIndexX2 = 0;
							cmbBx_HSInputControl3.SelectedIndex = 0;
							cmb_ConfigurationModeX3.SelectedIndex = 0;
							if(btnConfigFlag2 == true)							
								((TabPage)this.tabpage_X3).Enabled = false;
							AddConfigureValueForTab3();	
						}
						else				
						{
							((TabPage)this.tabpage_X3).Enabled = true;
							// No enables X3's tab, sets Secondform, returns this mode to index 0
							// and returns before the X6 check and the control updates.
							Secondform = true;
							cmb_ConfigurationModeX2.SelectedIndex = 0;
							return;
						}
					}
					catch(Exception)
					{
					}
				}
				if(((cmb_ConfigurationModeX6.Text == "Single Phase Two Input")||(cmb_ConfigurationModeX6.Text == "Quadrature")) && IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true &&(cmbBx_ResetSel6.SelectedIndex==2) && IsFormOpen == true)
				{		
					try
					{
						System.Windows.Forms.DialogResult chanel7Result = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel7Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							// Yes resets X6's input control and mode and refreshes it with
							// AddConfigureValueForTab6; no tab is disabled in this case.
							cmbBx_HSInputControl6.SelectedIndex = 0;
							cmb_ConfigurationModeX6.SelectedIndex = 0;
							AddConfigureValueForTab6();	
						}
						else				
						{
							// No sets Secondform, returns X2 to index 0 and disables X2's own tab
							// before returning, whereas the X3 case re-enables X3's tab.
							Secondform = true;
							cmb_ConfigurationModeX2.SelectedIndex = 0;
							((TabPage)this.tabpage_X2).Enabled = false;
							return;
						}
					}
					catch(Exception)
					{
					}
				}
				lbl_Mode2.Enabled = true;
				lbl_countingDirection2.Enabled = false;
				cmbBx_Modes2.Enabled = true;
				// The mode list is rebuilt for two-input counting: a placeholder at 0, direction
				// mode at 1 and up/down mode at 2. Clearing the items drops the selection, so
				// index 1 is selected again straight after.
				cmbBx_Modes2.Items.Clear();
				cmbBx_Modes2.Items.Add("- - Select - -");
				cmbBx_Modes2.Items.Add("U/D Dir Mode");
				cmbBx_Modes2.Items.Add("U/D Mode");
				cmbBx_Modes2.SelectedIndex =1;
				lbl_ModeInput2.Text = "";
				lbl_edgeSelection2.Enabled = true;
				lbl_direction2.Text = "";
				lbl_ModeInput2.Enabled = true;
				lbl_direction2.Enabled = true;
				// Since index 1 was just selected, the first branch sets the pulse and direction
				// captions unless a handler on cmbBx_Modes2 changed the index in between.
				if(cmbBx_Modes2.SelectedIndex == 1)
				{			
					lbl_ModeInput2.Text = "Pulse Input:X2";
					lbl_direction2.Text = "Direction Input:X3";
				}
				else if(cmbBx_Modes2.SelectedIndex == 2)
				{
					lbl_ModeInput2.Text = "Pulse Input:X2-UpCount";
					lbl_direction2.Text = "Pulse Input:X3-DownCount";
				}
				// In this mode counting direction is fixed at index 0 and disabled, while edge
				// selection, rate, action-on-preset and reset stay available.
				cmbBx_CountingDirectionX2.SelectedIndex =0;
				cmbBx_CountingDirectionX2.Enabled= false;
				cmbBx_EdgeSelectionX2.Enabled = true;
				chkBx_Rate2.Enabled = true;
				chkBx_actionOnPreset2.Enabled = true;
				cmbBx_ResetSel2.Enabled = true;
				lbl_CountingDir2.Enabled = false;
			}
			else if(cmb_ConfigurationModeX2.Text == "Quadrature")
			{
				// Quadrature repeats the same two conflict checks and responses as Single Phase
				// Two Input.
				if((cmb_ConfigurationModeX3.Text == "Single Phase Input") && IOWiz_HSCFLBase.ConfirmFlagFLBase3== true && IsFormOpen == true)
				{
					try
					{
						System.Windows.Forms.DialogResult chanel4Result = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel4Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							this.ComboBoxIndexX2 = 0;
							cmbBx_HSInputControl3.SelectedIndex = 0;
							cmb_ConfigurationModeX3.SelectedIndex = 0;
							if(btnConfigFlag2 == true)								
								((TabPage)this.tabpage_X3).Enabled = false;
							AddConfigureValueForTab3();	
						}
						else				
						{
							((TabPage)this.tabpage_X3).Enabled = true;
							Secondform = true;
							cmb_ConfigurationModeX2.SelectedIndex = 0;
							return;
						}
					}
					catch(Exception)
					{
					}
				}
				if(((cmb_ConfigurationModeX6.Text == "Single Phase Two Input")||(cmb_ConfigurationModeX6.Text == "Quadrature")) && IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true &&(cmbBx_ResetSel6.SelectedIndex==2) && IsFormOpen == true)
				{		
					try
					{
						System.Windows.Forms.DialogResult chanel7Result = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel7Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							cmbBx_HSInputControl6.SelectedIndex = 0;
							cmb_ConfigurationModeX6.SelectedIndex = 0;
							AddConfigureValueForTab6();
						}
						else				
						{
							Secondform = true;
							cmb_ConfigurationModeX2.SelectedIndex = 0;
							((TabPage)this.tabpage_X2).Enabled = false;
							return;
						}
					}
					catch(Exception)
					{
					}
				}
				lbl_Mode2.Enabled = true;
				lbl_edgeSelection2.Enabled = false;
				lbl_countingDirection2.Enabled = false;
				cmbBx_Modes2.Enabled = true;
				// Quadrature lists 1, 2 and 4 time frequency modes after the placeholder and
				// selects index 1; each caption branch names X2 as phase A and X3 as phase B.
				cmbBx_Modes2.Items.Clear();
				cmbBx_Modes2.Items.Add("- - Select - -");
				cmbBx_Modes2.Items.Add("1 Time Frequency Mode");
				cmbBx_Modes2.Items.Add("2 Time Frequency Mode");
				cmbBx_Modes2.Items.Add("4 Time Frequency Mode");
				cmbBx_Modes2.SelectedIndex =1;
				lbl_ModeInput2.Text = "";
				lbl_direction2.Text = "";
				if(cmbBx_Modes2.SelectedIndex == 1)
				{			
					lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
					lbl_direction2.Text = "B Phase Pulse Input:X3";
				}
				else if(cmbBx_Modes.SelectedIndex == 2)
				{			
					lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
					lbl_direction2.Text = "B Phase Pulse Input:X3";
				}
				else if(cmbBx_Modes.SelectedIndex == 3)
				{			
					lbl_ModeInput2.Text = "A Phase Pulse Input:X2";
					lbl_direction2.Text = "B Phase Pulse Input:X3";
				}
				cmbBx_CountingDirectionX2.SelectedIndex =0;
				cmbBx_CountingDirectionX2.Enabled= false;
				// Quadrature fixes both counting direction and edge selection at index 0 and
				// disables them.
				cmbBx_EdgeSelectionX2.SelectedIndex = 0;
				cmbBx_EdgeSelectionX2.Enabled = false;
				chkBx_Rate2.Enabled = true;
				chkBx_actionOnPreset2.Enabled = true;
				cmbBx_ResetSel2.Enabled = true;
				lbl_CountingDir2.Enabled = false;
			}
			else if(cmb_ConfigurationModeX2.Text == "Single Phase Input")
			{
                // Single Phase Input checks the X6 conflict, then a confirmed X3 that uses
                // physical reset (ResetSel3 index 2). That second prompt names channel 4 and
                // resets X3 in the same way, but does not touch ComboBoxIndexX2 or X3's tab.
                if ((cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature") && IOWiz_HSCFLBase.ConfirmFlagFLBase6 == true && (cmbBx_ResetSel6.SelectedIndex == 2) && IsFormOpen == true)
				{		
					try
					{
						System.Windows.Forms.DialogResult chanel7Result = MessageBox.Show("Channel 7 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel7Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							cmbBx_HSInputControl6.SelectedIndex = 0;
							cmb_ConfigurationModeX6.SelectedIndex = 0;
							AddConfigureValueForTab6();
						}
						else				
						{
							Secondform = true;
							cmb_ConfigurationModeX2.SelectedIndex = 0;
							((TabPage)this.tabpage_X2).Enabled = false;
							return;
						}
					}
					catch(Exception)
					{
					}
				}

				if((cmbBx_ResetSel3.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase3 == true && IsFormOpen == true)
				{		
					try
					{
						System.Windows.Forms.DialogResult chanel7Result = MessageBox.Show("Channel 4 is already configured,Do you want to reset it?","Confirmation",MessageBoxButtons.YesNo);
						if(chanel7Result == System.Windows.Forms.DialogResult.Yes)
						{ 
							cmbBx_HSInputControl3.SelectedIndex = 0;
							cmb_ConfigurationModeX3.SelectedIndex = 0;
							AddConfigureValueForTab3();
						}
						else				
						{
							Secondform = true;
							cmb_ConfigurationModeX2.SelectedIndex = 0;
							((TabPage)this.tabpage_X2).Enabled = false;
							return;
						}
					}
					catch(Exception)
					{
                    }
				}
				// Single Phase Input enables edge selection and counting direction, pins the mode
				// list at index 0 and disables it, and resets the preset and reset selections to
				// 0.
				lbl_ModeInput2.Text = "";
				lbl_direction2.Text = "";
				lbl_edgeSelection2.Enabled = true;
				cmbBx_EdgeSelectionX2.Enabled = true;
				lbl_Mode2.Enabled= false;
				lbl_countingDirection2.Enabled = true;
				cmbBx_Modes2.SelectedIndex =0;
				cmbBx_Modes2.Enabled = false;
				cmbBx_CountingDirectionX2.Enabled= true;
				chkBx_Rate2.Enabled = true;
				chkBx_actionOnPreset2.Enabled = true;
				cmbBx_ResetSel2.Enabled = true;
				lbl_CountingDir2.Enabled = true;
				cmbBx_PresetValueX2.SelectedIndex = 0;
				cmbBx_PresetValueX2.Enabled = true;
				cmbBx_ResetSel2.SelectedIndex = 0;
			}
			else
			{
				// Any other mode disables the channel-2 options and returns the option combo boxes
				// to index 0 and both checkboxes to unchecked.
				lbl_ModeInput2.Text = "";
				lbl_direction2.Text=""; 
				lbl_edgeSelection2.Enabled = false;
				lbl_Mode2.Enabled= false;
				lbl_countingDirection2.Enabled = false;					
				cmbBx_Modes2.SelectedIndex=0;
				cmbBx_Modes2.Enabled = false;
				cmbBx_CountingDirectionX2.Enabled= false;					
				cmbBx_EdgeSelectionX2.Enabled = false;
				chkBx_Rate2.Enabled = false;
				chkBx_actionOnPreset2.Enabled = false;
				cmbBx_HSInputControl2.SelectedIndex = 0;
				chkBx_actionOnPreset2.Checked = false;
				chkBx_Rate2.Checked = false;
				cmb_ExecuteLogicBlock2.SelectedIndex = 0;
				cmbBx_ResetSel2.SelectedIndex = 0;
				cmbBx_ResetSel2.Enabled = false;
				cmbBx_EdgeSelectionX2.SelectedIndex=0;
				cmbBx_PresetValueX2.SelectedIndex = 0;
				lbl_CountingDir2.Enabled = false;
				cmbBx_CountingDirectionX2.SelectedIndex=0;
			}
			// When a configure flag is pending or the channel is unconfirmed, rate and
			// action-on-preset are cleared; btnConfigFlag2 then ends false on both paths.
			if (btnConfigFlag2 == true || IOWiz_HSCFLBase.ConfirmFlagFLBase2 == false)
			{
				chkBx_Rate2.Checked = false;
				chkBx_actionOnPreset2.Checked = false;
				btnConfigFlag2 = false;
			}
			// As for channel 1, the reset selection is zeroed and both checkbox handlers are
			// called directly so they run even when Checked did not change. The mode index is then
			// stored in selectedindexX3.
			cmbBx_ResetSel2.SelectedIndex = 0;
			chkBx_actionOnPreset2_CheckedChanged(null,null);
			chkBx_Rate2_CheckedChanged(null,null);
			selectedindexX3=cmb_ConfigurationModeX2.SelectedIndex;
		}
	}
}
