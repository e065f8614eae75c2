using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.NUD_KPresetValue6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_CountingDir7 = new System.Windows.Forms.Label();
            this.NUD_RateSpanReg7 = new System.Windows.Forms.NumericUpDown();
            this.chkBx_Rate7 = new System.Windows.Forms.CheckBox();
            this.lbl_HSC_Physical_Reset7 = new System.Windows.Forms.Label();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.lbl_pulsesPerScanReg7 = new System.Windows.Forms.Label();
            this.lbl_rateReg7 = new System.Windows.Forms.Label();
            this.lbl_ms7 = new System.Windows.Forms.Label();
            this.lbl_RateSpan7 = new System.Windows.Forms.Label();
            this.lbl_RateCal7 = new System.Windows.Forms.Label();
            this.tabpage_X6 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX6 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset6New = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode6 = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode6 = new System.Windows.Forms.RadioButton();
            this.lbl_CountingDir6 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset6 = new System.Windows.Forms.Label();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg6 = new System.Windows.Forms.Label();
            this.lbl_rateReg6 = new System.Windows.Forms.Label();
            this.lbl_ms6 = new System.Windows.Forms.Label();
            this.lbl_RateSpan6 = new System.Windows.Forms.Label();
            this.chkBx_Rate6 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal6 = new System.Windows.Forms.Label();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.cmbBx_PresetValueX6 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue6 = new System.Windows.Forms.Label();
            this.grpBx_select6 = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl6 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH6 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH6 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder6 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock6 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock6 = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control6 = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset6 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset6 = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset6 = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset6 = new System.Windows.Forms.Label();
            this.lbl_direction6 = new System.Windows.Forms.Label();
            this.lbl_ModeInput6 = new System.Windows.Forms.Label();
            this.lbl_Mxxx6 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control6 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl6 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes6 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode6 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel6 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel6 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg6 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX6 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode6 = new System.Windows.Forms.Label();
            this.lbl_countingDirection6 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX6 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection6 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl6 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX6 = new System.Windows.Forms.ComboBox();
            this.grpBx_ConfigureX7 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset7New = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode7 = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode7 = new System.Windows.Forms.RadioButton();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue7 = new System.Windows.Forms.NumericUpDown();
            this.cmbBx_PresetValueX7 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue7 = new System.Windows.Forms.Label();
            this.grpBx_select7 = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl7 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH7 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH7 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder7 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock7 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock7 = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control7 = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset7 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset7 = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset7 = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset7 = new System.Windows.Forms.Label();
            this.lbl_direction7 = new System.Windows.Forms.Label();
            this.lbl_ModeInput7 = new System.Windows.Forms.Label();
            this.lbl_Mxxx7 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control7 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl7 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes7 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode7 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel7 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel7 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg7 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX7 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode7 = new System.Windows.Forms.Label();
            this.lbl_countingDirection7 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX7 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection7 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl7 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX7 = new System.Windows.Forms.ComboBox();
            this.tabpage_X7 = new System.Windows.Forms.TabPage();
            this.cmbBx_EdgeSelectionX3 = new System.Windows.Forms.ComboBox();
            this.lbl_direction2 = new System.Windows.Forms.Label();
            this.lbl_ModeInput2 = new System.Windows.Forms.Label();
            this.lbl_Mxxx2 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control2 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl2 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes2 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode2 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel2 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel2 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg2 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX2 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode2 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.chkBx_actionOnPreset2 = new System.Windows.Forms.CheckBox();
            this.rbtn_turnOff_preset2 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset2 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock2 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock2 = new System.Windows.Forms.ComboBox();
            this.lbl_actionOnPreset2 = new System.Windows.Forms.Label();
            this.lbl_ForceControl2 = new System.Windows.Forms.Label();
            this.lbl_countingDirection2 = new System.Windows.Forms.Label();
            this.toolTip_HSCFLBase = new System.Windows.Forms.ToolTip(this.components);
            this.btn_Configure = new System.Windows.Forms.Button();
            this.lbl_pulsesPerScanReg4 = new System.Windows.Forms.Label();
            this.lbl_rateReg4 = new System.Windows.Forms.Label();
            this.lbl_ms4 = new System.Windows.Forms.Label();
            this.lbl_RateSpan4 = new System.Windows.Forms.Label();
            this.chkBx_Rate4 = new System.Windows.Forms.CheckBox();
            this.lbl_CountingDir4 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset4 = new System.Windows.Forms.Label();
            this.NUD_RateSpanReg4 = new System.Windows.Forms.NumericUpDown();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.lbl_RateCal4 = new System.Windows.Forms.Label();
            this.grpBx_ConfigureX4 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset4New = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode4 = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode4 = new System.Windows.Forms.RadioButton();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue4 = new System.Windows.Forms.NumericUpDown();
            this.cmbBx_PresetValueX4 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue4 = new System.Windows.Forms.Label();
            this.grpBx_select4 = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl4 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH4 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH4 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock4 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock4 = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control4 = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset4 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset4 = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset4 = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset4 = new System.Windows.Forms.Label();
            this.lbl_direction4 = new System.Windows.Forms.Label();
            this.lbl_ModeInput4 = new System.Windows.Forms.Label();
            this.lbl_Mxxx4 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control4 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl4 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes4 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode4 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel4 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel4 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg4 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX4 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode4 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.lbl_countingDirection4 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX4 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection4 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl4 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX4 = new System.Windows.Forms.ComboBox();
            this.tabpage_X4 = new System.Windows.Forms.TabPage();
            this.lbl_CountingDir3 = new System.Windows.Forms.Label();
            this.grpBx_ConfigureX3 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset3New = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode3 = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode3 = new System.Windows.Forms.RadioButton();
            this.lbl_HSC_Physical_Reset3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg3 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg3 = new System.Windows.Forms.Label();
            this.lbl_rateReg3 = new System.Windows.Forms.Label();
            this.lbl_ms3 = new System.Windows.Forms.Label();
            this.lbl_RateSpan3 = new System.Windows.Forms.Label();
            this.chkBx_Rate3 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal3 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue3 = new System.Windows.Forms.NumericUpDown();
            this.cmbBx_PresetValueX3 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue3 = new System.Windows.Forms.Label();
            this.grpBx_select3 = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl3 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH3 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH3 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock3 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock3 = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control3 = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset3 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset3 = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset3 = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset3 = new System.Windows.Forms.Label();
            this.lbl_direction3 = new System.Windows.Forms.Label();
            this.lbl_ModeInput3 = new System.Windows.Forms.Label();
            this.lbl_Mxxx3 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control3 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl3 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes3 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode3 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel3 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel3 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg3 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX3 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode3 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lbl_countingDirection3 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX3 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection3 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl3 = new System.Windows.Forms.Label();
            this.tabpage_X3 = new System.Windows.Forms.TabPage();
            this.lbl_edgeSelection2 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl2 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX2 = new System.Windows.Forms.ComboBox();
            this.cmbBx_CountingDirectionX2 = new System.Windows.Forms.ComboBox();
            this.rdbtn_ExecuteLogicCH2 = new System.Windows.Forms.RadioButton();
            this.grpBx_select2 = new System.Windows.Forms.GroupBox();
            this.rdbtn_forceOpCH2 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder2 = new System.Windows.Forms.GroupBox();
            this.grpBx_forceOP_control2 = new System.Windows.Forms.GroupBox();
            this.tabPage_X1 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX1 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset1New = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode1 = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode1 = new System.Windows.Forms.RadioButton();
            this.lbl_CountingDir1 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg1 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg1 = new System.Windows.Forms.Label();
            this.lbl_rateReg1 = new System.Windows.Forms.Label();
            this.lbl_ms1 = new System.Windows.Forms.Label();
            this.lbl_RateSpan1 = new System.Windows.Forms.Label();
            this.chkBx_Rate1 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue1 = new System.Windows.Forms.NumericUpDown();
            this.cmbBx_PresetValueX1 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue1 = new System.Windows.Forms.Label();
            this.grpBx_select1 = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl1 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH1 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH1 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock1 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock1 = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control1 = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset1 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset1 = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset1 = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset1 = new System.Windows.Forms.Label();
            this.lbl_direction1 = new System.Windows.Forms.Label();
            this.lbl_ModeInput1 = new System.Windows.Forms.Label();
            this.lbl_Mxxx1 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control1 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl1 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes1 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode1 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel1 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel1 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg1 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX1 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl_countingDirection1 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX1 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection1 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl1 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX1 = new System.Windows.Forms.ComboBox();
            this.TBC_ChannelNo = new System.Windows.Forms.TabControl();
            this.tabpage_X0 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX0 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_ResetNew = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode = new System.Windows.Forms.RadioButton();
            this.lbl_CountingDir = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg = new System.Windows.Forms.Label();
            this.lbl_rateReg = new System.Windows.Forms.Label();
            this.lbl_ms = new System.Windows.Forms.Label();
            this.lbl_RateSpan = new System.Windows.Forms.Label();
            this.chkBx_Rate = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue = new System.Windows.Forms.NumericUpDown();
            this.cmbBx_PresetValueX0 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue = new System.Windows.Forms.Label();
            this.grpBx_select = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl0 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH0 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH0 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset = new System.Windows.Forms.Label();
            this.lbl_direction = new System.Windows.Forms.Label();
            this.lbl_ModeInput = new System.Windows.Forms.Label();
            this.lbl_Mxxx = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes = new System.Windows.Forms.ComboBox();
            this.lbl_Mode = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg = new System.Windows.Forms.Label();
            this.HighspeedInputModeLabel = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX0 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode = new System.Windows.Forms.Label();
            this.PresetvalueX0 = new System.Windows.Forms.Label();
            this.lbl_countingDirection = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX0 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX0 = new System.Windows.Forms.ComboBox();
            this.tabpage_X2 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX2 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset2New = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode2 = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode2 = new System.Windows.Forms.RadioButton();
            this.lbl_CountingDir2 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset2 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg2 = new System.Windows.Forms.Label();
            this.lbl_rateReg2 = new System.Windows.Forms.Label();
            this.lbl_ms2 = new System.Windows.Forms.Label();
            this.lbl_RateSpan2 = new System.Windows.Forms.Label();
            this.chkBx_Rate2 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal2 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue2 = new System.Windows.Forms.NumericUpDown();
            this.cmbBx_PresetValueX2 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue2 = new System.Windows.Forms.Label();
            this.tabpage_X5 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX5 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset5New = new System.Windows.Forms.Label();
            this.rbtn_HighFreqMode5 = new System.Windows.Forms.RadioButton();
            this.rbtn_LowFreqMode5 = new System.Windows.Forms.RadioButton();
            this.lbl_CountingDir5 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset5 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg5 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg5 = new System.Windows.Forms.Label();
            this.lbl_rateReg5 = new System.Windows.Forms.Label();
            this.lbl_ms5 = new System.Windows.Forms.Label();
            this.lbl_RateSpan5 = new System.Windows.Forms.Label();
            this.chkBx_Rate5 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal5 = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue5 = new System.Windows.Forms.NumericUpDown();
            this.cmbBx_PresetValueX5 = new System.Windows.Forms.ComboBox();
            this.lbl_presetValue5 = new System.Windows.Forms.Label();
            this.grpBx_select5 = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl5 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH5 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH5 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder5 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock5 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock5 = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control5 = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset5 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset5 = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset5 = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset5 = new System.Windows.Forms.Label();
            this.lbl_direction5 = new System.Windows.Forms.Label();
            this.lbl_ModeInput5 = new System.Windows.Forms.Label();
            this.lbl_Mxxx5 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control5 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl5 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes5 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode5 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel5 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel5 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg5 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX5 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode5 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.lbl_countingDirection5 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX5 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection5 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl5 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX5 = new System.Windows.Forms.ComboBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg7)).BeginInit();
            this.groupBox36.SuspendLayout();
            this.tabpage_X6.SuspendLayout();
            this.grpBx_ConfigureX6.SuspendLayout();
            this.groupBox30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg6)).BeginInit();
            this.groupBox31.SuspendLayout();
            this.grpBx_select6.SuspendLayout();
            this.grpBx_executeLadder6.SuspendLayout();
            this.grpBx_forceOP_control6.SuspendLayout();
            this.grpBx_ConfigureX7.SuspendLayout();
            this.groupBox37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue7)).BeginInit();
            this.grpBx_select7.SuspendLayout();
            this.grpBx_executeLadder7.SuspendLayout();
            this.grpBx_forceOP_control7.SuspendLayout();
            this.tabpage_X7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg4)).BeginInit();
            this.groupBox18.SuspendLayout();
            this.grpBx_ConfigureX4.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue4)).BeginInit();
            this.grpBx_select4.SuspendLayout();
            this.grpBx_executeLadder4.SuspendLayout();
            this.grpBx_forceOP_control4.SuspendLayout();
            this.tabpage_X4.SuspendLayout();
            this.grpBx_ConfigureX3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg3)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue3)).BeginInit();
            this.grpBx_select3.SuspendLayout();
            this.grpBx_executeLadder3.SuspendLayout();
            this.grpBx_forceOP_control3.SuspendLayout();
            this.tabpage_X3.SuspendLayout();
            this.grpBx_select2.SuspendLayout();
            this.grpBx_executeLadder2.SuspendLayout();
            this.grpBx_forceOP_control2.SuspendLayout();
            this.tabPage_X1.SuspendLayout();
            this.grpBx_ConfigureX1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg1)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue1)).BeginInit();
            this.grpBx_select1.SuspendLayout();
            this.grpBx_executeLadder1.SuspendLayout();
            this.grpBx_forceOP_control1.SuspendLayout();
            this.TBC_ChannelNo.SuspendLayout();
            this.tabpage_X0.SuspendLayout();
            this.grpBx_ConfigureX0.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue)).BeginInit();
            this.grpBx_select.SuspendLayout();
            this.grpBx_executeLadder.SuspendLayout();
            this.grpBx_forceOP_control.SuspendLayout();
            this.tabpage_X2.SuspendLayout();
            this.grpBx_ConfigureX2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg2)).BeginInit();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue2)).BeginInit();
            this.tabpage_X5.SuspendLayout();
            this.grpBx_ConfigureX5.SuspendLayout();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg5)).BeginInit();
            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue5)).BeginInit();
            this.grpBx_select5.SuspendLayout();
            this.grpBx_executeLadder5.SuspendLayout();
            this.grpBx_forceOP_control5.SuspendLayout();
            this.SuspendLayout();
            // 
            // NUD_KPresetValue6
            // 
            this.NUD_KPresetValue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue6.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_KPresetValue6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_KPresetValue6.Name = "NUD_KPresetValue6";
            this.NUD_KPresetValue6.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue6.TabIndex = 67;
            // 
            // lbl_CountingDir7
            // 
            this.lbl_CountingDir7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir7.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir7.Name = "lbl_CountingDir7";
            this.lbl_CountingDir7.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir7.TabIndex = 69;
            this.lbl_CountingDir7.Text = "Direction Control Bit : Mxxxxx";
            // 
            // NUD_RateSpanReg7
            // 
            this.NUD_RateSpanReg7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg7.Location = new System.Drawing.Point(200, 53);
            this.NUD_RateSpanReg7.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_RateSpanReg7.Name = "NUD_RateSpanReg7";
            this.NUD_RateSpanReg7.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg7.TabIndex = 68;
            // 
            // chkBx_Rate7
            // 
            this.chkBx_Rate7.AutoSize = true;
            this.chkBx_Rate7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate7.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate7.Name = "chkBx_Rate7";
            this.chkBx_Rate7.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate7.TabIndex = 53;
            this.chkBx_Rate7.UseVisualStyleBackColor = true;
            this.chkBx_Rate7.CheckedChanged += new System.EventHandler(this.chkBx_Rate7_CheckedChanged);
            // 
            // lbl_HSC_Physical_Reset7
            // 
            this.lbl_HSC_Physical_Reset7.AutoSize = true;
            this.lbl_HSC_Physical_Reset7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset7.Location = new System.Drawing.Point(356, 225);
            this.lbl_HSC_Physical_Reset7.Name = "lbl_HSC_Physical_Reset7";
            this.lbl_HSC_Physical_Reset7.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset7.TabIndex = 64;
            this.lbl_HSC_Physical_Reset7.Text = "HSC Physical Reset: Xx";
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.NUD_RateSpanReg7);
            this.groupBox36.Controls.Add(this.lbl_pulsesPerScanReg7);
            this.groupBox36.Controls.Add(this.lbl_rateReg7);
            this.groupBox36.Controls.Add(this.lbl_ms7);
            this.groupBox36.Controls.Add(this.lbl_RateSpan7);
            this.groupBox36.Controls.Add(this.chkBx_Rate7);
            this.groupBox36.Controls.Add(this.lbl_RateCal7);
            this.groupBox36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox36.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox36.Location = new System.Drawing.Point(15, 258);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(471, 84);
            this.groupBox36.TabIndex = 54;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "Rate Configuration";
            // 
            // lbl_pulsesPerScanReg7
            // 
            this.lbl_pulsesPerScanReg7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg7.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg7.Name = "lbl_pulsesPerScanReg7";
            this.lbl_pulsesPerScanReg7.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg7.TabIndex = 67;
            this.lbl_pulsesPerScanReg7.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg7
            // 
            this.lbl_rateReg7.AutoSize = true;
            this.lbl_rateReg7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg7.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg7.Name = "lbl_rateReg7";
            this.lbl_rateReg7.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg7.TabIndex = 66;
            this.lbl_rateReg7.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms7
            // 
            this.lbl_ms7.AutoSize = true;
            this.lbl_ms7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms7.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms7.Name = "lbl_ms7";
            this.lbl_ms7.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms7.TabIndex = 57;
            this.lbl_ms7.Text = "ms";
            // 
            // lbl_RateSpan7
            // 
            this.lbl_RateSpan7.AutoSize = true;
            this.lbl_RateSpan7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan7.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan7.Name = "lbl_RateSpan7";
            this.lbl_RateSpan7.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan7.TabIndex = 54;
            this.lbl_RateSpan7.Text = "Rate Span Register";
            // 
            // lbl_RateCal7
            // 
            this.lbl_RateCal7.AutoSize = true;
            this.lbl_RateCal7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal7.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal7.Name = "lbl_RateCal7";
            this.lbl_RateCal7.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal7.TabIndex = 52;
            this.lbl_RateCal7.Text = "Rate Calculation";
            // 
            // tabpage_X6
            // 
            this.tabpage_X6.Controls.Add(this.grpBx_ConfigureX6);
            this.tabpage_X6.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X6.Name = "tabpage_X6";
            this.tabpage_X6.Size = new System.Drawing.Size(514, 596);
            this.tabpage_X6.TabIndex = 6;
            this.tabpage_X6.Text = "X6";
            this.tabpage_X6.UseVisualStyleBackColor = true;
            // 
            // grpBx_ConfigureX6
            // 
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_HSC_Physical_Reset6New);
            this.grpBx_ConfigureX6.Controls.Add(this.rbtn_HighFreqMode6);
            this.grpBx_ConfigureX6.Controls.Add(this.rbtn_LowFreqMode6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_CountingDir6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_HSC_Physical_Reset6);
            this.grpBx_ConfigureX6.Controls.Add(this.groupBox30);
            this.grpBx_ConfigureX6.Controls.Add(this.groupBox31);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_direction6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_ModeInput6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_Mxxx6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_HS_IP_control6);
            this.grpBx_ConfigureX6.Controls.Add(this.cmbBx_HSInputControl6);
            this.grpBx_ConfigureX6.Controls.Add(this.cmbBx_Modes6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_Mode6);
            this.grpBx_ConfigureX6.Controls.Add(this.cmbBx_ResetSel6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_ResetSel6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_HS_CounterReg6);
            this.grpBx_ConfigureX6.Controls.Add(this.cmb_ConfigurationModeX6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_ConfigMode6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_countingDirection6);
            this.grpBx_ConfigureX6.Controls.Add(this.cmbBx_CountingDirectionX6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_edgeSelection6);
            this.grpBx_ConfigureX6.Controls.Add(this.lbl_HS_Input_EnbleControl6);
            this.grpBx_ConfigureX6.Controls.Add(this.cmbBx_EdgeSelectionX6);
            this.grpBx_ConfigureX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX6.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX6.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX6.Name = "grpBx_ConfigureX6";
            this.grpBx_ConfigureX6.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX6.TabIndex = 4;
            this.grpBx_ConfigureX6.TabStop = false;
            this.grpBx_ConfigureX6.Text = "Configure Channel 7";
            // 
            // lbl_HSC_Physical_Reset6New
            // 
            this.lbl_HSC_Physical_Reset6New.AutoSize = true;
            this.lbl_HSC_Physical_Reset6New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset6New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset6New.Location = new System.Drawing.Point(356, 247);
            this.lbl_HSC_Physical_Reset6New.Name = "lbl_HSC_Physical_Reset6New";
            this.lbl_HSC_Physical_Reset6New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset6New.TabIndex = 77;
            this.lbl_HSC_Physical_Reset6New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // rbtn_HighFreqMode6
            // 
            this.rbtn_HighFreqMode6.AutoSize = true;
            this.rbtn_HighFreqMode6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_HighFreqMode6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode6.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode6.Name = "rbtn_HighFreqMode6";
            this.rbtn_HighFreqMode6.Size = new System.Drawing.Size(174, 17);
            this.rbtn_HighFreqMode6.TabIndex = 76;
            this.rbtn_HighFreqMode6.TabStop = true;
            this.rbtn_HighFreqMode6.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode6.UseVisualStyleBackColor = true;
            this.rbtn_HighFreqMode6.CheckedChanged += new System.EventHandler(this.rbtn_HighFreqMode6_CheckedChanged);
            // 
            // rbtn_LowFreqMode6
            // 
            this.rbtn_LowFreqMode6.AutoSize = true;
            this.rbtn_LowFreqMode6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_LowFreqMode6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode6.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode6.Name = "rbtn_LowFreqMode6";
            this.rbtn_LowFreqMode6.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode6.TabIndex = 75;
            this.rbtn_LowFreqMode6.TabStop = true;
            this.rbtn_LowFreqMode6.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode6.UseVisualStyleBackColor = true;
            // 
            // lbl_CountingDir6
            // 
            this.lbl_CountingDir6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir6.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir6.Name = "lbl_CountingDir6";
            this.lbl_CountingDir6.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir6.TabIndex = 65;
            this.lbl_CountingDir6.Text = "Direction Control Bit : Mxxxxx";
            // 
            // lbl_HSC_Physical_Reset6
            // 
            this.lbl_HSC_Physical_Reset6.AutoSize = true;
            this.lbl_HSC_Physical_Reset6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset6.Location = new System.Drawing.Point(357, 229);
            this.lbl_HSC_Physical_Reset6.Name = "lbl_HSC_Physical_Reset6";
            this.lbl_HSC_Physical_Reset6.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset6.TabIndex = 64;
            this.lbl_HSC_Physical_Reset6.Text = "HSC Physical Reset: Xx";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.NUD_RateSpanReg6);
            this.groupBox30.Controls.Add(this.lbl_pulsesPerScanReg6);
            this.groupBox30.Controls.Add(this.lbl_rateReg6);
            this.groupBox30.Controls.Add(this.lbl_ms6);
            this.groupBox30.Controls.Add(this.lbl_RateSpan6);
            this.groupBox30.Controls.Add(this.chkBx_Rate6);
            this.groupBox30.Controls.Add(this.lbl_RateCal6);
            this.groupBox30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox30.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox30.Location = new System.Drawing.Point(15, 258);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(471, 84);
            this.groupBox30.TabIndex = 60;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg6
            // 
            this.NUD_RateSpanReg6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg6.Location = new System.Drawing.Point(200, 53);
            this.NUD_RateSpanReg6.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_RateSpanReg6.Name = "NUD_RateSpanReg6";
            this.NUD_RateSpanReg6.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg6.TabIndex = 67;
            // 
            // lbl_pulsesPerScanReg6
            // 
            this.lbl_pulsesPerScanReg6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg6.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg6.Name = "lbl_pulsesPerScanReg6";
            this.lbl_pulsesPerScanReg6.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg6.TabIndex = 65;
            this.lbl_pulsesPerScanReg6.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg6
            // 
            this.lbl_rateReg6.AutoSize = true;
            this.lbl_rateReg6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg6.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg6.Name = "lbl_rateReg6";
            this.lbl_rateReg6.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg6.TabIndex = 64;
            this.lbl_rateReg6.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms6
            // 
            this.lbl_ms6.AutoSize = true;
            this.lbl_ms6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms6.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms6.Name = "lbl_ms6";
            this.lbl_ms6.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms6.TabIndex = 63;
            this.lbl_ms6.Text = "ms";
            // 
            // lbl_RateSpan6
            // 
            this.lbl_RateSpan6.AutoSize = true;
            this.lbl_RateSpan6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan6.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan6.Name = "lbl_RateSpan6";
            this.lbl_RateSpan6.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan6.TabIndex = 60;
            this.lbl_RateSpan6.Text = "Rate Span Register";
            // 
            // chkBx_Rate6
            // 
            this.chkBx_Rate6.AutoSize = true;
            this.chkBx_Rate6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate6.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate6.Name = "chkBx_Rate6";
            this.chkBx_Rate6.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate6.TabIndex = 59;
            this.chkBx_Rate6.UseVisualStyleBackColor = true;
            this.chkBx_Rate6.CheckedChanged += new System.EventHandler(this.chkBx_Rate6_CheckedChanged);
            // 
            // lbl_RateCal6
            // 
            this.lbl_RateCal6.AutoSize = true;
            this.lbl_RateCal6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal6.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal6.Name = "lbl_RateCal6";
            this.lbl_RateCal6.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal6.TabIndex = 58;
            this.lbl_RateCal6.Text = "Rate Calculation";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.NUD_KPresetValue6);
            this.groupBox31.Controls.Add(this.cmbBx_PresetValueX6);
            this.groupBox31.Controls.Add(this.lbl_presetValue6);
            this.groupBox31.Controls.Add(this.grpBx_select6);
            this.groupBox31.Controls.Add(this.chkBx_actionOnPreset6);
            this.groupBox31.Controls.Add(this.lbl_actionOnPreset6);
            this.groupBox31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox31.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox31.Location = new System.Drawing.Point(15, 346);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(471, 229);
            this.groupBox31.TabIndex = 59;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "Preset Configuration";
            // 
            // cmbBx_PresetValueX6
            // 
            this.cmbBx_PresetValueX6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX6.FormattingEnabled = true;
            this.cmbBx_PresetValueX6.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX6.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW1727"});
            this.cmbBx_PresetValueX6.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX6.Name = "cmbBx_PresetValueX6";
            this.cmbBx_PresetValueX6.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX6.TabIndex = 48;
            this.cmbBx_PresetValueX6.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX6_SelectedIndexChanged);
            // 
            // lbl_presetValue6
            // 
            this.lbl_presetValue6.AutoSize = true;
            this.lbl_presetValue6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue6.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue6.Name = "lbl_presetValue6";
            this.lbl_presetValue6.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue6.TabIndex = 47;
            this.lbl_presetValue6.Text = "Preset Value";
            // 
            // grpBx_select6
            // 
            this.grpBx_select6.Controls.Add(this.lbl_ForceControl6);
            this.grpBx_select6.Controls.Add(this.rdbtn_ExecuteLogicCH6);
            this.grpBx_select6.Controls.Add(this.rdbtn_forceOpCH6);
            this.grpBx_select6.Controls.Add(this.grpBx_executeLadder6);
            this.grpBx_select6.Controls.Add(this.grpBx_forceOP_control6);
            this.grpBx_select6.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpBx_select6.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select6.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select6.Name = "grpBx_select6";
            this.grpBx_select6.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select6.TabIndex = 46;
            this.grpBx_select6.TabStop = false;
            // 
            // lbl_ForceControl6
            // 
            this.lbl_ForceControl6.AutoSize = true;
            this.lbl_ForceControl6.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl6.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl6.Name = "lbl_ForceControl6";
            this.lbl_ForceControl6.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl6.TabIndex = 51;
            this.lbl_ForceControl6.Text = "Y6";
            // 
            // rdbtn_ExecuteLogicCH6
            // 
            this.rdbtn_ExecuteLogicCH6.AutoSize = true;
            this.rdbtn_ExecuteLogicCH6.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_ExecuteLogicCH6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH6.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH6.Name = "rdbtn_ExecuteLogicCH6";
            this.rdbtn_ExecuteLogicCH6.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH6.TabIndex = 50;
            this.rdbtn_ExecuteLogicCH6.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH6.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH6.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH6_CheckedChanged);
            // 
            // rdbtn_forceOpCH6
            // 
            this.rdbtn_forceOpCH6.AutoSize = true;
            this.rdbtn_forceOpCH6.Checked = true;
            this.rdbtn_forceOpCH6.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_forceOpCH6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH6.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH6.Name = "rdbtn_forceOpCH6";
            this.rdbtn_forceOpCH6.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH6.TabIndex = 49;
            this.rdbtn_forceOpCH6.TabStop = true;
            this.rdbtn_forceOpCH6.Text = "Force O/P Control";
            this.rdbtn_forceOpCH6.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH6.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH6_CheckedChanged);
            // 
            // grpBx_executeLadder6
            // 
            this.grpBx_executeLadder6.Controls.Add(this.label7);
            this.grpBx_executeLadder6.Controls.Add(this.lbl_ExecuteLogicblock6);
            this.grpBx_executeLadder6.Controls.Add(this.cmb_ExecuteLogicBlock6);
            this.grpBx_executeLadder6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_executeLadder6.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder6.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder6.Name = "grpBx_executeLadder6";
            this.grpBx_executeLadder6.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder6.TabIndex = 1;
            this.grpBx_executeLadder6.TabStop = false;
            this.grpBx_executeLadder6.Text = "Execute Interrupt Logic";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(5, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock6
            // 
            this.lbl_ExecuteLogicblock6.AutoSize = true;
            this.lbl_ExecuteLogicblock6.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock6.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock6.Name = "lbl_ExecuteLogicblock6";
            this.lbl_ExecuteLogicblock6.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock6.TabIndex = 32;
            this.lbl_ExecuteLogicblock6.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock6
            // 
            this.cmb_ExecuteLogicBlock6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock6.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock6.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock6.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock6.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock6.Name = "cmb_ExecuteLogicBlock6";
            this.cmb_ExecuteLogicBlock6.Size = new System.Drawing.Size(119, 21);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
