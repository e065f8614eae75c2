#pragma warning disable 1591

using System;
using System.Collections;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised
    {
        private void ConfigurationModeX5_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg5.Text = "High Speed Counter Register : MW1719";
            lbl_HS_IP_control5.Text = "HSC Enable Bit : M00725";
            lbl_rateReg5.Text = "Rate Reg : MW1764";
            lbl_pulsesPerScanReg5.Text = "Pulses Per Scan Reg : MW1768 ";
            lbl_CountingDir5.Text = "Direction Control Bit : M00101";
            lbl_HS_IP_control5.Text = "HSC Enable Bit : M00406";

            if ((cmb_ConfigurationModeX5.Text == "Single Phase Input"))
            {
                if (((cmb_ConfigurationModeX4.Text == "Single Phase Two Input") || (cmb_ConfigurationModeX4.Text == "Quadrature")) && IOWiz_HSCFLBase.ConfirmFlagFLBase4 && IsFormOpen)
                {
                    try
                    {
                        DialogResult dres = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dres == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl4.SelectedIndex = 0;
                            cmb_ConfigurationModeX4.SelectedIndex = 0;
                            AddConfigureValueForTab4();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX5.SelectedIndex = 0;
                            tabpage_X5.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception) { }

                }
            }
            if ((cmb_ConfigurationModeX5.Text == "Single Phase Input"))
            {
                chkBx_Rate5.Enabled = true;
                chkBx_actionOnPreset5.Enabled = true;
                lbl_ModeInput5.Text = "";
                lbl_direction5.Text = "";
                lbl_edgeSelection5.Enabled = true;
                cmbBx_EdgeSelectionX5.Enabled = true;
                lbl_Mode5.Enabled = false;
                lbl_countingDirection5.Enabled = true;
                cmbBx_Modes5.SelectedIndex = 0;
                cmbBx_Modes5.Enabled = false;
                cmbBx_CountingDirectionX5.Enabled = true;
                cmbBx_ResetSel5.Enabled = true;
                lbl_CountingDir5.Enabled = true;
                cmbBx_PresetValueX5.SelectedIndex = 0;
                cmbBx_PresetValueX5.Enabled = true;
                cmbBx_ResetSel5.SelectedIndex = 0;
            }
            else
            {
                lbl_ModeInput5.Text = "";
                lbl_direction5.Text = "";
                lbl_edgeSelection5.Enabled = false;
                lbl_Mode5.Enabled = false;
                lbl_countingDirection5.Enabled = false;
                cmbBx_Modes5.SelectedIndex = 0;
                cmbBx_Modes5.Enabled = false;
                cmbBx_CountingDirectionX5.Enabled = false;
                cmbBx_EdgeSelectionX5.Enabled = false;
                chkBx_Rate5.Enabled = false;
                chkBx_actionOnPreset5.Enabled = false;
                cmbBx_HSInputControl5.SelectedIndex = 0;
                chkBx_actionOnPreset5.Checked = false;
                chkBx_Rate5.Checked = false;
                cmb_ExecuteLogicBlock5.SelectedIndex = 0;
                cmbBx_ResetSel5.SelectedIndex = 0;
                cmbBx_ResetSel5.Enabled = false;
                cmbBx_EdgeSelectionX5.SelectedIndex = 0;
                cmbBx_PresetValueX5.SelectedIndex = 0;
                lbl_CountingDir5.Enabled = false;
                cmbBx_CountingDirectionX5.SelectedIndex = 0;
            }
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
            {
                chkBx_Rate5.Checked = false;
                chkBx_actionOnPreset5.Checked = false;
                btnConfigFlag5 = false;
            }

            cmbBx_ResetSel5.SelectedIndex = 0;
            chkBx_actionOnPreset5_CheckedChanged(null, null);
            chkBx_Rate5_CheckedChanged(null, null);
            ComboBoxIndexX4 = cmb_ConfigurationModeX5.SelectedIndex;
        }
        private void cmbBx_Modes5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_ConfigurationModeX5.SelectedIndex == 1)
            {
                if (cmbBx_Modes5.SelectedIndex == 1)
                {
                    lbl_ModeInput5.Text = "Pulse Input:X4";
                    lbl_direction5.Text = "Direction Input:X5";
                }
                else
                    if (cmbBx_Modes5.SelectedIndex == 2)
                    {
                        lbl_ModeInput5.Text = "Pulse Input:X4-UpCount";
                        lbl_direction5.Text = "Pulse Input:X5-DownCount";
                    }
                    else
                    {
                        lbl_ModeInput5.Text = "";
                        lbl_direction5.Text = "";
                    }
            }
            else
                if (cmb_ConfigurationModeX5.SelectedIndex == 2)
                {
                    if (cmbBx_Modes5.SelectedIndex == 1 || cmbBx_Modes5.SelectedIndex == 2)
                    {
                        lbl_ModeInput5.Text = "A Phase Pulse Input:X4";
                        lbl_direction5.Text = "B Phase Pulse Input:X5";
                    }
                    else
                    {
                        lbl_ModeInput5.Text = "";
                        lbl_direction5.Text = "";
                    }
                }
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }
        private void cmbBx_PresetValueX5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_PresetValueX5.SelectedIndex == 0)
            {
                NUD_KPresetValue5.Enabled = false;
                NUD_KPresetValue5.Visible = false;
            }
            else
                if (cmbBx_PresetValueX5.SelectedIndex == 1)
                {
                    NUD_KPresetValue5.Enabled = true;
                    NUD_KPresetValue5.Visible = true;
                }
                else
                {
                    NUD_KPresetValue5.Enabled = false;
                    NUD_KPresetValue5.Visible = false;
                }
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }
        private void cmbBx_ResetSel5_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HSC_Physical_Reset5New.Visible = false;

            if (cmbBx_ResetSel5.SelectedIndex == 1)
            {
                lbl_Mxxx5.Visible = true;
                lbl_Mxxx5.Enabled = true;
                lbl_Mxxx5.Text = "Internal Reset Bit: M00407";
                lbl_HSC_Physical_Reset5.Visible = false;
            }
            else
            {
                if (cmbBx_ResetSel5.SelectedIndex == 2)
                {
                    for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                    {
                        for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                        {
                            ArrayList ChnlInfo = new ArrayList();
                            ChnlInfo = (ArrayList)HW_IntrptChanelInfo[j];
                            for (int x = 0; x < ChnlInfo.Count; x++)
                            {
                                Byte ChnlNo = Convert.ToByte(ChnlInfo[x]);
                                if (ChnlNo == 5)
                                {
                                    if (IsFormOpen)
                                    {
                                        MessageBox.Show("Channel 5 is already configured as hardware interrupt,  so this channel can not used for HSC . ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        cmbBx_ResetSel5.SelectedIndex = 0;

                                    }
                                    return;
                                }
                            }
                        }
                    }
                    lbl_HSC_Physical_Reset5New.Visible = true;
                    lbl_Mxxx5.Visible = false;
                    lbl_Mxxx5.Enabled = false;
                    lbl_HSC_Physical_Reset5.Visible = true;
                    lbl_HSC_Physical_Reset5.Enabled = true;
                    if (!(cmb_ConfigurationModeX5.SelectedIndex == 0 || cmb_ConfigurationModeX5.SelectedIndex == -1))
                    {
                        lbl_HSC_Physical_Reset5.Text = "HSC Physical Reset : X4";
                        lbl_HSC_Physical_Reset5New.Text = "PhyResetEdgeSel : M00133";
                    }

                    if ((cmb_ConfigurationModeX4.SelectedIndex > 0 && IOWiz_HSCFLBase.ConfirmFlagFLBase4) && IsFormOpen)
                    {
                        try
                        {
                            DialogResult dres = MessageBox.Show("Channel 5 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                            if (dres == DialogResult.Yes)
                            {
                                tabpage_X4.Enabled = false;
                                cmbBx_HSInputControl4.SelectedIndex = 0;
                                cmb_ConfigurationModeX4.SelectedIndex = 0;
                                AddConfigureValueForTab4();
                            }
                            else
                            {

                                tabpage_X4.Enabled = true;
                                if (iResetSelection5 > 1)
                                    cmbBx_ResetSel5.SelectedIndex = 0;
                                else
                                    cmbBx_ResetSel5.SelectedIndex = iResetSelection5;
                                return;
                            }
                        }
                        catch (Exception) { }
                    }
                }
                else
                {
                    lbl_Mxxx5.Visible = false;
                    lbl_Mxxx5.Enabled = false;
                    lbl_HSC_Physical_Reset5.Visible = false;
                }
            }
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }
        private void chkBx_Rate5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_Rate5.Checked)
            {
                lbl_RateSpan5.Enabled = true;
                lbl_rateReg5.Enabled = true;
                lbl_pulsesPerScanReg5.Enabled = true;
                NUD_RateSpanReg5.Enabled = true;
                lbl_ms5.Enabled = true;
            }
            else
            {
                lbl_RateSpan5.Enabled = false;
                lbl_rateReg5.Enabled = false;
                lbl_pulsesPerScanReg5.Enabled = false;
                NUD_RateSpanReg5.Enabled = false;
                lbl_ms5.Enabled = false;
            }
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }
        private void chkBx_actionOnPreset5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBx_actionOnPreset5.Checked)
            {
                rdbtn_forceOpCH5.Enabled = true;
                rdbtn_ExecuteLogicCH5.Enabled = true;
                grpBx_select5.Enabled = true;
                grpBx_executeLadder5.Enabled = false;
                grpBx_forceOP_control5.Enabled = true;
                lbl_presetValue5.Enabled = true;
                cmbBx_PresetValueX5.Enabled = true;
                NUD_KPresetValue5.Enabled = true;
            }
            else
            {
                rdbtn_ExecuteLogicCH5.Enabled = false;
                rdbtn_forceOpCH5.Enabled = false;
                grpBx_select5.Enabled = false;

                lbl_presetValue5.Enabled = false;
                cmbBx_PresetValueX5.Enabled = false;
                NUD_KPresetValue5.Enabled = false;

                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = false;
            }
            rdbtn_forceOpCH5.Checked = true;
            rdbtn_forceOpCH5_CheckedChanged(null, null);
            rdbtn_ExecuteLogicCH5_CheckedChanged(null, null);
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }
        private void rdbtn_forceOpCH5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_forceOpCH5.Checked)
            {
                grpBx_forceOP_control5.Enabled = true;
                grpBx_executeLadder5.Enabled = false;
                lbl_ForceControl5.Enabled = true;
                rbtn_turnOn_preset5.Checked = true;
            }
            else
                if (rdbtn_ExecuteLogicCH5.Checked)
                {
                    grpBx_forceOP_control5.Enabled = false;
                    grpBx_executeLadder5.Enabled = true;
                    lbl_ForceControl5.Enabled = false;
                }
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }
        private void rdbtn_ExecuteLogicCH5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn_ExecuteLogicCH5.Checked)
            {
                grpBx_forceOP_control5.Enabled = false;
                grpBx_executeLadder5.Enabled = true;
            }
            else
                if (rdbtn_forceOpCH5.Checked)
                {
                    grpBx_forceOP_control5.Enabled = true;
                    grpBx_executeLadder5.Enabled = false;
                }
            if (btnConfigFlag5 || IOWiz_HSCFLBase.ConfirmFlagFLBase5)
                btnConfigFlag5 = false;
        }
        private void cmb_ExecuteLogicBlock5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }
        private void cmbBx_HSInputControl6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBx_HSInputControl6.SelectedIndex == 2)
            {
                lbl_HS_IP_control6.Enabled = true;
                lbl_HS_IP_control6.Visible = true;
            }
            else
                if (cmbBx_HSInputControl6.SelectedIndex == 1)
                {
                    lbl_HS_IP_control6.Enabled = false;
                    lbl_HS_IP_control6.Visible = false;
                }
                else
                {
                    cmbBx_HSInputControl6.SelectedIndex = 0;
                    lbl_HS_IP_control6.Enabled = false;
                    lbl_HS_IP_control6.Visible = false;
                }
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
                btnConfigFlag6 = false;
        }
        private void ConfigurationModeX6_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_HS_CounterReg6.Text = "High Speed Counter Register : MW1725";
            lbl_HS_IP_control6.Text = "HSC Enable Bit : M00252";
            lbl_rateReg6.Text = "Rate Reg : MW1770";
            lbl_pulsesPerScanReg6.Text = "Pulses Per Scan Reg : MW1774 ";
            lbl_CountingDir6.Text = "Direction Control Bit : M00102";
            lbl_HS_IP_control6.Text = "HSC Enable Bit : M00252";

            if (cmb_ConfigurationModeX6.Text == "Quadrature")
                rbtn_LowFreqMode6.Text = "Low Freq Mode(Up to 10KHz)";
            else
                rbtn_LowFreqMode6.Text = "Low Freq Mode(Up to 25KHz)";

            if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input" || cmb_ConfigurationModeX6.Text == "Quadrature")
            {
                for (int i = 0; i < HW_IntrptBlockList.Count; i++)
                {
                    for (int j = 0; j < HW_IntrptChanelInfo.Count; j++)
                    {
                        ArrayList ChnlInfo = new ArrayList();
                        ChnlInfo = (ArrayList)HW_IntrptChanelInfo[j];
                        for (int x = 0; x < ChnlInfo.Count; x++)
                        {
                            Byte ChnlNo = Convert.ToByte(ChnlInfo[x]);
                            if (ChnlNo == 8)
                            {
                                if (IsFormOpen)
                                {
                                    MessageBox.Show("Channel 8 is already configured as hardware interrupt, so this channel can not used for HSC. ", "Hardware Interrupt Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cmb_ConfigurationModeX6.SelectedIndex = 0;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            if (cmb_ConfigurationModeX6.Text == "Single Phase Two Input")
            {
                if ((cmb_ConfigurationModeX7.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase7) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dres = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dres == DialogResult.Yes)
                        {
                            ComboBoxIndexX6 = 0;
                            cmbBx_HSInputControl7.SelectedIndex = 0;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            if (btnConfigFlag6)
                                tabpage_X7.Enabled = false;
                            AddConfigureValueForTab7();
                        }
                        else
                        {
                            tabpage_X7.Enabled = true;
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            return;
                        }
                    }
                    catch (Exception) { }
                }
                if ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && ((cmbBx_ResetSel2.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dres = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dres == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception) { }
                }
                lbl_Mode6.Enabled = true;
                lbl_countingDirection6.Enabled = false;
                cmbBx_Modes6.Enabled = true;
                cmbBx_Modes6.Items.Clear();
                cmbBx_Modes6.Items.Add("- - Select - -");
                cmbBx_Modes6.Items.Add("U/D Dir Mode");
                cmbBx_Modes6.Items.Add("U/D Mode");
                cmbBx_Modes6.SelectedIndex = 1;
                lbl_ModeInput6.Text = "";
                lbl_edgeSelection6.Enabled = true;
                lbl_direction6.Text = "";
                lbl_ModeInput6.Enabled = true;
                lbl_direction6.Enabled = true;

                if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6";
                    lbl_direction6.Text = "Direction Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "Pulse Input:X6-UpCount";
                    lbl_direction6.Text = "Pulse Input:X7-DownCount";
                }
                cmbBx_CountingDirectionX6.SelectedIndex = 0;
                cmbBx_CountingDirectionX6.Enabled = false;
                cmbBx_EdgeSelectionX6.Enabled = true;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = false;
            }
            else if (cmb_ConfigurationModeX6.Text == "Quadrature")
            {
                if (ProductID != 996 && ProductID != 995 && ProductID != 994 && ProductID != 993 && ProductID != 997 && ProductID != 998)
                {
                    if (rbtn_HighFreqMode6.Checked && IsFormOpen)
                    {
                        MessageBox.Show("High frequency quadrature mode is not supported for this channel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (IOWiz_HSCFLBase.ConfirmFlagFLBase6 && iHSC_ConfigratnMode6 != 3)
                            cmb_ConfigurationModeX6.SelectedIndex = iHSC_ConfigratnMode6;
                        else
                        {
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            btn_Reset_Click_Tab6();
                        }
                        return;
                    }
                }

                if ((cmb_ConfigurationModeX7.Text == "Single Phase Input" && IOWiz_HSCFLBase.ConfirmFlagFLBase7) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dres = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dres == DialogResult.Yes)
                        {
                            ComboBoxIndexX6 = 0;
                            cmbBx_HSInputControl7.SelectedIndex = 0;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            if (btnConfigFlag6)
                                tabpage_X7.Enabled = false;
                            AddConfigureValueForTab7();
                        }
                        else
                        {
                            tabpage_X7.Enabled = true;
                            Secondform = true;
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            return;
                        }
                    }
                    catch (Exception) { }
                }
                if ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && ((cmbBx_ResetSel2.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dres = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dres == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            Secondform = true;                        
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception) { }
                }
                lbl_Mode6.Enabled = true;

                lbl_edgeSelection6.Enabled = false;
                lbl_countingDirection6.Enabled = false;
                cmbBx_Modes6.Enabled = true;
                cmbBx_Modes6.Items.Clear();
                cmbBx_Modes6.Items.Add("- - Select - -");
                cmbBx_Modes6.Items.Add("1 Time Frequency Mode");
                cmbBx_Modes6.Items.Add("2 Time Frequency Mode");
                cmbBx_Modes6.Items.Add("4 Time Frequency Mode");
                cmbBx_Modes6.SelectedIndex = 1;
                lbl_ModeInput6.Text = "";
                lbl_direction6.Text = "";

                if (cmbBx_Modes6.SelectedIndex == 1)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 2)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                else if (cmbBx_Modes6.SelectedIndex == 3)
                {
                    lbl_ModeInput6.Text = "A Phase Pulse Input:X6";
                    lbl_direction6.Text = "B Phase Pulse Input:X7";
                }
                cmbBx_CountingDirectionX6.SelectedIndex = 0;
                cmbBx_CountingDirectionX6.Enabled = false;
                cmbBx_EdgeSelectionX6.SelectedIndex = 0;
                cmbBx_EdgeSelectionX6.Enabled = false;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = false;
            }
            else if ((cmb_ConfigurationModeX6.Text == "Single Phase Input"))
            {
                if ((cmb_ConfigurationModeX2.Text == "Single Phase Two Input" || cmb_ConfigurationModeX2.Text == "Quadrature") && ((cmbBx_ResetSel2.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase2) && IsFormOpen)
                {
                    try
                    {
                        DialogResult dres = MessageBox.Show("Channel 3 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dres == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl2.SelectedIndex = 0;
                            cmb_ConfigurationModeX2.SelectedIndex = 0;
                            tabpage_X2.Enabled = false;
                            AddConfigureValueForTab2();
                        }
                        else
                        {
                            Secondform = true;                         
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception) { }
                }
                if ((cmbBx_ResetSel7.SelectedIndex == 2) && IOWiz_HSCFLBase.ConfirmFlagFLBase7 && IsFormOpen)
                {
                    try
                    {
                        DialogResult dres = MessageBox.Show("Channel 8 is already configured,Do you want to reset it?", "Confirmation", MessageBoxButtons.YesNo);
                        if (dres == DialogResult.Yes)
                        {
                            cmbBx_HSInputControl7.SelectedIndex = 0;
                            cmb_ConfigurationModeX7.SelectedIndex = 0;
                            AddConfigureValueForTab7();
                        }
                        else
                        {
                            Secondform = true;                          
                            cmb_ConfigurationModeX6.SelectedIndex = 0;
                            tabpage_X6.Enabled = false;
                            return;
                        }
                    }
                    catch (Exception) { }
                }
                lbl_ModeInput6.Text = "";
                lbl_direction6.Text = "";
                lbl_edgeSelection6.Enabled = true;
                cmbBx_EdgeSelectionX6.Enabled = true;
                lbl_Mode6.Enabled = false;
                lbl_countingDirection6.Enabled = true;
                cmbBx_Modes6.SelectedIndex = 0;
                cmbBx_Modes6.Enabled = false;
                cmbBx_CountingDirectionX6.Enabled = true;
                chkBx_Rate6.Enabled = true;
                chkBx_actionOnPreset6.Enabled = true;
                cmbBx_ResetSel6.Enabled = true;
                lbl_CountingDir6.Enabled = true;
                cmbBx_PresetValueX6.SelectedIndex = 0;
                cmbBx_PresetValueX6.Enabled = true;
                cmbBx_ResetSel6.SelectedIndex = 0;
            }
            else
            {
                lbl_ModeInput6.Text = "";
                lbl_direction6.Text = "";
                lbl_edgeSelection6.Enabled = false;
                lbl_Mode6.Enabled = false;
                lbl_countingDirection6.Enabled = false;
                cmbBx_Modes6.SelectedIndex = 0;
                cmbBx_Modes6.Enabled = false;
                cmbBx_CountingDirectionX6.Enabled = false;
                cmbBx_EdgeSelectionX6.Enabled = false;
                chkBx_Rate6.Enabled = false;
                chkBx_actionOnPreset6.Enabled = false;
                cmbBx_HSInputControl6.SelectedIndex = 0;
                chkBx_actionOnPreset6.Checked = false;
                chkBx_Rate6.Checked = false;
                cmb_ExecuteLogicBlock6.SelectedIndex = 0;
                cmbBx_ResetSel6.SelectedIndex = 0;
                cmbBx_ResetSel6.Enabled = false;
                cmbBx_EdgeSelectionX6.SelectedIndex = 0;
                cmbBx_PresetValueX6.SelectedIndex = 0;
                lbl_CountingDir6.Enabled = false;
                cmbBx_CountingDirectionX6.SelectedIndex = 0;
            }
            if (btnConfigFlag6 || IOWiz_HSCFLBase.ConfirmFlagFLBase6)
            {
                chkBx_Rate6.Checked = false;
                chkBx_actionOnPreset6.Checked = false;
                btnConfigFlag6 = false;
            }
            cmbBx_ResetSel6.SelectedIndex = 0;
            chkBx_actionOnPreset6_CheckedChanged(null, null);
            chkBx_Rate6_CheckedChanged(null, null);
            selectedindexX7 = cmb_ConfigurationModeX6.SelectedIndex;
        }
    }
}

#pragma warning restore 1591
