namespace ExpansionConfiguration
{
    partial class FrmHSC_FLBase
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbBx_PresetValueX5 = new System.Windows.Forms.ComboBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue5 = new System.Windows.Forms.NumericUpDown();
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
            this.lbl_RateSpan5 = new System.Windows.Forms.Label();
            this.chkBx_Rate5 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal5 = new System.Windows.Forms.Label();
            this.lbl_direction4 = new System.Windows.Forms.Label();
            this.lbl_ModeInput4 = new System.Windows.Forms.Label();
            this.lbl_Mxxx4 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control4 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl4 = new System.Windows.Forms.ComboBox();
            this.cmbBx_Modes4 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode4 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel4 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel4 = new System.Windows.Forms.Label();
            this.lbl_ms5 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg4 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX4 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode4 = new System.Windows.Forms.Label();
            this.lbl_pulsesPerScanReg5 = new System.Windows.Forms.Label();
            this.lbl_rateReg5 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset5 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg5 = new System.Windows.Forms.NumericUpDown();
            this.tabpage_X5 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX5 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset5New = new System.Windows.Forms.Label();
            this.lbl_CountingDir5 = new System.Windows.Forms.Label();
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
            this.label76 = new System.Windows.Forms.Label();
            this.lbl_direction3 = new System.Windows.Forms.Label();
            this.lbl_ModeInput3 = new System.Windows.Forms.Label();
            this.lbl_Mxxx3 = new System.Windows.Forms.Label();
            this.lbl_HS_IP_control3 = new System.Windows.Forms.Label();
            this.cmbBx_HSInputControl3 = new System.Windows.Forms.ComboBox();
            this.lbl_Mode3 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl4 = new System.Windows.Forms.Label();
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
            this.lbl_HSC_Physical_Reset3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg3 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg3 = new System.Windows.Forms.Label();
            this.lbl_rateReg3 = new System.Windows.Forms.Label();
            this.lbl_ms3 = new System.Windows.Forms.Label();
            this.lbl_RateSpan3 = new System.Windows.Forms.Label();
            this.chkBx_Rate3 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal3 = new System.Windows.Forms.Label();
            this.cmbBx_Modes3 = new System.Windows.Forms.ComboBox();
            this.lbl_RateCal4 = new System.Windows.Forms.Label();
            this.cmbBx_ResetSel3 = new System.Windows.Forms.ComboBox();
            this.lbl_countingDirection4 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX4 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection4 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX4 = new System.Windows.Forms.ComboBox();
            this.lbl_ResetSel3 = new System.Windows.Forms.Label();
            this.lbl_HS_CounterReg3 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeX3 = new System.Windows.Forms.ComboBox();
            this.lbl_ConfigMode3 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lbl_countingDirection3 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX3 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection3 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl3 = new System.Windows.Forms.Label();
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
            this.cmbBx_CountingDirectionX6 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection6 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl6 = new System.Windows.Forms.Label();
            this.lbl_countingDirection6 = new System.Windows.Forms.Label();
            this.lbl_RateCal7 = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.lbl_HSC_Physical_Reset6 = new System.Windows.Forms.Label();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg6 = new System.Windows.Forms.Label();
            this.lbl_rateReg6 = new System.Windows.Forms.Label();
            this.lbl_ms6 = new System.Windows.Forms.Label();
            this.lbl_RateSpan6 = new System.Windows.Forms.Label();
            this.chkBx_Rate6 = new System.Windows.Forms.CheckBox();
            this.lbl_RateCal6 = new System.Windows.Forms.Label();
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
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.NUD_KPresetValue6 = new System.Windows.Forms.NumericUpDown();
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
            this.cmbBx_EdgeSelectionX6 = new System.Windows.Forms.ComboBox();
            this.grpBx_ConfigureX6 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset6New = new System.Windows.Forms.Label();
            this.lbl_CountingDir6 = new System.Windows.Forms.Label();
            this.tabpage_X6 = new System.Windows.Forms.TabPage();
            this.lbl_pulsesPerScanReg7 = new System.Windows.Forms.Label();
            this.lbl_rateReg7 = new System.Windows.Forms.Label();
            this.lbl_ms7 = new System.Windows.Forms.Label();
            this.lbl_RateSpan7 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset7 = new System.Windows.Forms.Label();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg7 = new System.Windows.Forms.NumericUpDown();
            this.chkBx_Rate7 = new System.Windows.Forms.CheckBox();
            this.grpBx_ConfigureX7 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset7New = new System.Windows.Forms.Label();
            this.lbl_CountingDir7 = new System.Windows.Forms.Label();
            this.tabpage_X7 = new System.Windows.Forms.TabPage();
            this.cmbBx_EdgeSelectionX3 = new System.Windows.Forms.ComboBox();
            this.tabpage_X0 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX0 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_ResetNew = new System.Windows.Forms.Label();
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
            this.TBC_ChannelNo = new System.Windows.Forms.TabControl();
            this.tabPage_X1 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX1 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset1New = new System.Windows.Forms.Label();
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
            this.tabpage_X2 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX2 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset2New = new System.Windows.Forms.Label();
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
            this.grpBx_select2 = new System.Windows.Forms.GroupBox();
            this.lbl_ForceControl2 = new System.Windows.Forms.Label();
            this.rdbtn_ExecuteLogicCH2 = new System.Windows.Forms.RadioButton();
            this.rdbtn_forceOpCH2 = new System.Windows.Forms.RadioButton();
            this.grpBx_executeLadder2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ExecuteLogicblock2 = new System.Windows.Forms.Label();
            this.cmb_ExecuteLogicBlock2 = new System.Windows.Forms.ComboBox();
            this.grpBx_forceOP_control2 = new System.Windows.Forms.GroupBox();
            this.rbtn_turnOff_preset2 = new System.Windows.Forms.RadioButton();
            this.rbtn_turnOn_preset2 = new System.Windows.Forms.RadioButton();
            this.chkBx_actionOnPreset2 = new System.Windows.Forms.CheckBox();
            this.lbl_actionOnPreset2 = new System.Windows.Forms.Label();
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
            this.lbl_countingDirection2 = new System.Windows.Forms.Label();
            this.cmbBx_CountingDirectionX2 = new System.Windows.Forms.ComboBox();
            this.lbl_edgeSelection2 = new System.Windows.Forms.Label();
            this.lbl_HS_Input_EnbleControl2 = new System.Windows.Forms.Label();
            this.cmbBx_EdgeSelectionX2 = new System.Windows.Forms.ComboBox();
            this.tabpage_X3 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX3 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset3New = new System.Windows.Forms.Label();
            this.lbl_CountingDir3 = new System.Windows.Forms.Label();
            this.tabpage_X4 = new System.Windows.Forms.TabPage();
            this.grpBx_ConfigureX4 = new System.Windows.Forms.GroupBox();
            this.lbl_HSC_Physical_Reset4New = new System.Windows.Forms.Label();
            this.lbl_CountingDir4 = new System.Windows.Forms.Label();
            this.lbl_HSC_Physical_Reset4 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.NUD_RateSpanReg4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_pulsesPerScanReg4 = new System.Windows.Forms.Label();
            this.lbl_rateReg4 = new System.Windows.Forms.Label();
            this.lbl_ms4 = new System.Windows.Forms.Label();
            this.lbl_RateSpan4 = new System.Windows.Forms.Label();
            this.chkBx_Rate4 = new System.Windows.Forms.CheckBox();
            this.btn_Configure = new System.Windows.Forms.Button();
            this.toolTip_HSCFLBase = new System.Windows.Forms.ToolTip(this.components);

            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue5)).BeginInit();
            this.grpBx_select5.SuspendLayout();
            this.grpBx_executeLadder5.SuspendLayout();
            this.grpBx_forceOP_control5.SuspendLayout();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg5)).BeginInit();
            this.tabpage_X5.SuspendLayout();
            this.grpBx_ConfigureX5.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue4)).BeginInit();
            this.grpBx_select4.SuspendLayout();
            this.grpBx_executeLadder4.SuspendLayout();
            this.grpBx_forceOP_control4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue3)).BeginInit();
            this.grpBx_select3.SuspendLayout();
            this.grpBx_executeLadder3.SuspendLayout();
            this.grpBx_forceOP_control3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg3)).BeginInit();
            this.groupBox37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue7)).BeginInit();
            this.grpBx_select7.SuspendLayout();
            this.grpBx_executeLadder7.SuspendLayout();
            this.grpBx_forceOP_control7.SuspendLayout();
            this.groupBox30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg6)).BeginInit();
            this.groupBox31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue6)).BeginInit();
            this.grpBx_select6.SuspendLayout();
            this.grpBx_executeLadder6.SuspendLayout();
            this.grpBx_forceOP_control6.SuspendLayout();
            this.grpBx_ConfigureX6.SuspendLayout();
            this.tabpage_X6.SuspendLayout();
            this.groupBox36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg7)).BeginInit();
            this.grpBx_ConfigureX7.SuspendLayout();
            this.tabpage_X7.SuspendLayout();
            this.tabpage_X0.SuspendLayout();
            this.grpBx_ConfigureX0.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue)).BeginInit();
            this.grpBx_select.SuspendLayout();
            this.grpBx_executeLadder.SuspendLayout();
            this.grpBx_forceOP_control.SuspendLayout();
            this.TBC_ChannelNo.SuspendLayout();
            this.tabPage_X1.SuspendLayout();
            this.grpBx_ConfigureX1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg1)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue1)).BeginInit();
            this.grpBx_select1.SuspendLayout();
            this.grpBx_executeLadder1.SuspendLayout();
            this.grpBx_forceOP_control1.SuspendLayout();
            this.tabpage_X2.SuspendLayout();
            this.grpBx_ConfigureX2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg2)).BeginInit();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue2)).BeginInit();
            this.grpBx_select2.SuspendLayout();
            this.grpBx_executeLadder2.SuspendLayout();
            this.grpBx_forceOP_control2.SuspendLayout();
            this.tabpage_X3.SuspendLayout();
            this.grpBx_ConfigureX3.SuspendLayout();
            this.tabpage_X4.SuspendLayout();
            this.grpBx_ConfigureX4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg4)).BeginInit();

            this.SuspendLayout();

            // cmbBx_PresetValueX5
            this.cmbBx_PresetValueX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX5.FormattingEnabled = true;
            this.cmbBx_PresetValueX5.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX5.Items.AddRange(new object[] { "- - Select - -", "K", "MW1721" });
            this.cmbBx_PresetValueX5.Location = new System.Drawing.Point(202, 49);
            this.cmbBx_PresetValueX5.Name = "cmbBx_PresetValueX5";
            this.cmbBx_PresetValueX5.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX5.TabIndex = 48;
            this.cmbBx_PresetValueX5.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX5_SelectedIndexChanged);

            // groupBox25
            this.groupBox25.Controls.Add(this.NUD_KPresetValue5);
            this.groupBox25.Controls.Add(this.cmbBx_PresetValueX5);
            this.groupBox25.Controls.Add(this.lbl_presetValue5);
            this.groupBox25.Controls.Add(this.grpBx_select5);
            this.groupBox25.Controls.Add(this.chkBx_actionOnPreset5);
            this.groupBox25.Controls.Add(this.lbl_actionOnPreset5);
            this.groupBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox25.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox25.Location = new System.Drawing.Point(15, 323);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(471, 229);
            this.groupBox25.TabIndex = 53;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Preset Configuration";

            // NUD_KPresetValue5
            this.NUD_KPresetValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue5.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue5.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.NUD_KPresetValue5.Minimum = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
            this.NUD_KPresetValue5.Name = "NUD_KPresetValue5";
            this.NUD_KPresetValue5.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue5.TabIndex = 67;

            // lbl_presetValue5
            this.lbl_presetValue5.AutoSize = true;
            this.lbl_presetValue5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue5.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue5.Name = "lbl_presetValue5";
            this.lbl_presetValue5.Size = new System.Drawing.Size(77, 15);
            this.lbl_presetValue5.TabIndex = 47;
            this.lbl_presetValue5.Text = "Preset Value";

            // grpBx_select5
            this.grpBx_select5.Controls.Add(this.lbl_ForceControl5);
            this.grpBx_select5.Controls.Add(this.rdbtn_ExecuteLogicCH5);
            this.grpBx_select5.Controls.Add(this.rdbtn_forceOpCH5);
            this.grpBx_select5.Controls.Add(this.grpBx_executeLadder5);
            this.grpBx_select5.Controls.Add(this.grpBx_forceOP_control5);
            this.grpBx_select5.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_select5.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select5.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select5.Name = "grpBx_select5";
            this.grpBx_select5.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select5.TabIndex = 46;
            this.grpBx_select5.TabStop = false;

            // lbl_ForceControl5
            this.lbl_ForceControl5.AutoSize = true;
            this.lbl_ForceControl5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl5.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl5.Name = "lbl_ForceControl5";
            this.lbl_ForceControl5.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl5.TabIndex = 52;
            this.lbl_ForceControl5.Text = "Y5";

            // rdbtn_ExecuteLogicCH5
            this.rdbtn_ExecuteLogicCH5.AutoSize = true;
            this.rdbtn_ExecuteLogicCH5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_ExecuteLogicCH5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH5.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH5.Name = "rdbtn_ExecuteLogicCH5";
            this.rdbtn_ExecuteLogicCH5.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH5.TabIndex = 51;
            this.rdbtn_ExecuteLogicCH5.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH5.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH5.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH5_CheckedChanged);

            // rdbtn_forceOpCH5
            this.rdbtn_forceOpCH5.AutoSize = true;
            this.rdbtn_forceOpCH5.Checked = true;
            this.rdbtn_forceOpCH5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_forceOpCH5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH5.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH5.Name = "rdbtn_forceOpCH5";
            this.rdbtn_forceOpCH5.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH5.TabIndex = 50;
            this.rdbtn_forceOpCH5.TabStop = true;
            this.rdbtn_forceOpCH5.Text = "Force O/P Control";
            this.rdbtn_forceOpCH5.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH5.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH5_CheckedChanged);

            // grpBx_executeLadder5
            this.grpBx_executeLadder5.Controls.Add(this.label6);
            this.grpBx_executeLadder5.Controls.Add(this.lbl_ExecuteLogicblock5);
            this.grpBx_executeLadder5.Controls.Add(this.cmb_ExecuteLogicBlock5);
            this.grpBx_executeLadder5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_executeLadder5.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder5.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder5.Name = "grpBx_executeLadder5";
            this.grpBx_executeLadder5.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder5.TabIndex = 1;
            this.grpBx_executeLadder5.TabStop = false;
            this.grpBx_executeLadder5.Text = "Execute Interrupt Logic";

            // label6
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(5, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Note: Need to define HW Interrupt Block";

            // lbl_ExecuteLogicblock5
            this.lbl_ExecuteLogicblock5.AutoSize = true;
            this.lbl_ExecuteLogicblock5.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock5.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock5.Name = "lbl_ExecuteLogicblock5";
            this.lbl_ExecuteLogicblock5.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock5.TabIndex = 32;
            this.lbl_ExecuteLogicblock5.Text = "Execute Interrupt Logic Block";

            // cmb_ExecuteLogicBlock5
            this.cmb_ExecuteLogicBlock5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock5.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock5.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock5.Items.AddRange(new object[] { "- - Select - -" });
            this.cmb_ExecuteLogicBlock5.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock5.Name = "cmb_ExecuteLogicBlock5";
            this.cmb_ExecuteLogicBlock5.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock5.TabIndex = 31;
            this.cmb_ExecuteLogicBlock5.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock5_SelectedIndexChanged);

            // grpBx_forceOP_control5
            this.grpBx_forceOP_control5.Controls.Add(this.rbtn_turnOff_preset5);
            this.grpBx_forceOP_control5.Controls.Add(this.rbtn_turnOn_preset5);
            this.grpBx_forceOP_control5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_forceOP_control5.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control5.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control5.Name = "grpBx_forceOP_control5";
            this.grpBx_forceOP_control5.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control5.TabIndex = 0;
            this.grpBx_forceOP_control5.TabStop = false;
            this.grpBx_forceOP_control5.Text = "Force O/P Control";

            // rbtn_turnOff_preset5
            this.rbtn_turnOff_preset5.AutoSize = true;
            this.rbtn_turnOff_preset5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOff_preset5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset5.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset5.Name = "rbtn_turnOff_preset5";
            this.rbtn_turnOff_preset5.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset5.TabIndex = 2;
            this.rbtn_turnOff_preset5.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset5.UseVisualStyleBackColor = true;

            // rbtn_turnOn_preset5
            this.rbtn_turnOn_preset5.AutoSize = true;
            this.rbtn_turnOn_preset5.Checked = true;
            this.rbtn_turnOn_preset5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOn_preset5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset5.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset5.Name = "rbtn_turnOn_preset5";
            this.rbtn_turnOn_preset5.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset5.TabIndex = 1;
            this.rbtn_turnOn_preset5.TabStop = true;
            this.rbtn_turnOn_preset5.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset5.UseVisualStyleBackColor = true;

            // chkBx_actionOnPreset5
            this.chkBx_actionOnPreset5.AutoSize = true;
            this.chkBx_actionOnPreset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset5.Location = new System.Drawing.Point(202, 23);
            this.chkBx_actionOnPreset5.Name = "chkBx_actionOnPreset5";
            this.chkBx_actionOnPreset5.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset5.TabIndex = 45;
            this.chkBx_actionOnPreset5.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset5.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset5_CheckedChanged);

            // lbl_actionOnPreset5
            this.lbl_actionOnPreset5.AutoSize = true;
            this.lbl_actionOnPreset5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset5.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset5.Name = "lbl_actionOnPreset5";
            this.lbl_actionOnPreset5.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset5.TabIndex = 44;
            this.lbl_actionOnPreset5.Text = "Action On Preset";

            // lbl_RateSpan5
            this.lbl_RateSpan5.AutoSize = true;
            this.lbl_RateSpan5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan5.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan5.Name = "lbl_RateSpan5";
            this.lbl_RateSpan5.Size = new System.Drawing.Size(114, 15);
            this.lbl_RateSpan5.TabIndex = 54;
            this.lbl_RateSpan5.Text = "Rate Span Register";

            // chkBx_Rate5
            this.chkBx_Rate5.AutoSize = true;
            this.chkBx_Rate5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate5.Location = new System.Drawing.Point(202, 26);
            this.chkBx_Rate5.Name = "chkBx_Rate5";
            this.chkBx_Rate5.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate5.TabIndex = 53;
            this.chkBx_Rate5.UseVisualStyleBackColor = true;
            this.chkBx_Rate5.CheckedChanged += new System.EventHandler(this.chkBx_Rate5_CheckedChanged);

            // lbl_RateCal5
            this.lbl_RateCal5.AutoSize = true;
            this.lbl_RateCal5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal5.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal5.Name = "lbl_RateCal5";
            this.lbl_RateCal5.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal5.TabIndex = 52;
            this.lbl_RateCal5.Text = "Rate Calculation";

            // lbl_direction4
            this.lbl_direction4.AutoSize = true;
            this.lbl_direction4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction4.Location = new System.Drawing.Point(358, 106);
            this.lbl_direction4.Name = "lbl_direction4";
            this.lbl_direction4.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction4.TabIndex = 44;

            // lbl_ModeInput4
            this.lbl_ModeInput4.AutoSize = true;
            this.lbl_ModeInput4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput4.Location = new System.Drawing.Point(358, 91);
            this.lbl_ModeInput4.Name = "lbl_ModeInput4";
            this.lbl_ModeInput4.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput4.TabIndex = 43;

            // lbl_Mxxx4
            this.lbl_Mxxx4.AutoSize = true;
            this.lbl_Mxxx4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx4.Location = new System.Drawing.Point(356, 205);
            this.lbl_Mxxx4.Name = "lbl_Mxxx4";
            this.lbl_Mxxx4.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx4.TabIndex = 41;
            this.lbl_Mxxx4.Text = "Mxxxxx";

            // lbl_HS_IP_control4
            this.lbl_HS_IP_control4.AutoSize = true;
            this.lbl_HS_IP_control4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control4.Location = new System.Drawing.Point(359, 27);
            this.lbl_HS_IP_control4.Name = "lbl_HS_IP_control4";
            this.lbl_HS_IP_control4.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control4.TabIndex = 39;
            this.lbl_HS_IP_control4.Text = "HSC Enable Bit : Mxxxxx";

            // cmbBx_HSInputControl4
            this.cmbBx_HSInputControl4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl4.FormattingEnabled = true;
            this.cmbBx_HSInputControl4.Items.AddRange(new object[] { "- - Select - -", "At Power ON", "Bit Control" });
            this.cmbBx_HSInputControl4.Location = new System.Drawing.Point(214, 25);
            this.cmbBx_HSInputControl4.Name = "cmbBx_HSInputControl4";
            this.cmbBx_HSInputControl4.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl4.TabIndex = 38;
            this.cmbBx_HSInputControl4.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl4_SelectedIndexChanged);

            // cmbBx_Modes4
            this.cmbBx_Modes4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes4.FormattingEnabled = true;
            this.cmbBx_Modes4.Items.AddRange(new object[] { "- - Select - -", "U/D Dir Mode", "U/D Mode" });
            this.cmbBx_Modes4.Location = new System.Drawing.Point(214, 95);
            this.cmbBx_Modes4.Name = "cmbBx_Modes4";
            this.cmbBx_Modes4.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes4.TabIndex = 33;
            this.cmbBx_Modes4.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes4_SelectedIndexChanged);

            // lbl_Mode4
            this.lbl_Mode4.AutoSize = true;
            this.lbl_Mode4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode4.Location = new System.Drawing.Point(12, 99);
            this.lbl_Mode4.Name = "lbl_Mode4";
            this.lbl_Mode4.Size = new System.Drawing.Size(46, 15);
            this.lbl_Mode4.TabIndex = 32;
            this.lbl_Mode4.Text = "Modes ";

            // cmbBx_ResetSel4
            this.cmbBx_ResetSel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel4.FormattingEnabled = true;
            this.cmbBx_ResetSel4.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel4.Items.AddRange(new object[] { "- - Select - -", "Internal Reset Bit", "Ext. Physical I/P Reset" });
            this.cmbBx_ResetSel4.Location = new System.Drawing.Point(214, 203);
            this.cmbBx_ResetSel4.Name = "cmbBx_ResetSel4";
            this.cmbBx_ResetSel4.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel4.TabIndex = 24;
            this.cmbBx_ResetSel4.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel4_SelectedIndexChanged);

            // lbl_ResetSel4
            this.lbl_ResetSel4.AutoSize = true;
            this.lbl_ResetSel4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel4.Location = new System.Drawing.Point(12, 204);
            this.lbl_ResetSel4.Name = "lbl_ResetSel4";
            this.lbl_ResetSel4.Size = new System.Drawing.Size(93, 15);
            this.lbl_ResetSel4.TabIndex = 23;
            this.lbl_ResetSel4.Text = "Reset Selection";

            // lbl_ms5
            this.lbl_ms5.AutoSize = true;
            this.lbl_ms5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms5.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms5.Name = "lbl_ms5";
            this.lbl_ms5.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms5.TabIndex = 57;
            this.lbl_ms5.Text = "ms";

            // lbl_HS_CounterReg4
            this.lbl_HS_CounterReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg4.Location = new System.Drawing.Point(361, 54);
            this.lbl_HS_CounterReg4.Name = "lbl_HS_CounterReg4";
            this.lbl_HS_CounterReg4.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg4.TabIndex = 22;
            this.lbl_HS_CounterReg4.Text = "High Speed Counter\r\nRegister : MWxxxx";

            // label74
            this.label74.AutoSize = true;
            this.label74.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label74.Location = new System.Drawing.Point(355, 60);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(0, 13);
            this.label74.TabIndex = 21;

            // cmb_ConfigurationModeX4
            this.cmb_ConfigurationModeX4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX4.FormattingEnabled = true;
            this.cmb_ConfigurationModeX4.Location = new System.Drawing.Point(214, 60);
            this.cmb_ConfigurationModeX4.Name = "cmb_ConfigurationModeX4";
            this.cmb_ConfigurationModeX4.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX4.TabIndex = 20;
            this.cmb_ConfigurationModeX4.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX4_SelectedIndexChanged);

            // lbl_ConfigMode4
            this.lbl_ConfigMode4.AutoSize = true;
            this.lbl_ConfigMode4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode4.Location = new System.Drawing.Point(12, 64);
            this.lbl_ConfigMode4.Name = "lbl_ConfigMode4";
            this.lbl_ConfigMode4.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode4.TabIndex = 19;
            this.lbl_ConfigMode4.Text = "Configuration Mode";

            // lbl_pulsesPerScanReg5
            this.lbl_pulsesPerScanReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg5.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg5.Name = "lbl_pulsesPerScanReg5";
            this.lbl_pulsesPerScanReg5.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg5.TabIndex = 67;
            this.lbl_pulsesPerScanReg5.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";

            // lbl_rateReg5
            this.lbl_rateReg5.AutoSize = true;
            this.lbl_rateReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg5.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg5.Name = "lbl_rateReg5";
            this.lbl_rateReg5.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg5.TabIndex = 66;
            this.lbl_rateReg5.Text = "Rate Reg : XWxxxx";

            // lbl_HSC_Physical_Reset5
            this.lbl_HSC_Physical_Reset5.AutoSize = true;
            this.lbl_HSC_Physical_Reset5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset5.Location = new System.Drawing.Point(356, 200);
            this.lbl_HSC_Physical_Reset5.Name = "lbl_HSC_Physical_Reset5";
            this.lbl_HSC_Physical_Reset5.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset5.TabIndex = 64;
            this.lbl_HSC_Physical_Reset5.Text = "HSC Physical Reset: Xx";

            // groupBox24
            this.groupBox24.Controls.Add(this.NUD_RateSpanReg5);
            this.groupBox24.Controls.Add(this.lbl_pulsesPerScanReg5);
            this.groupBox24.Controls.Add(this.lbl_rateReg5);
            this.groupBox24.Controls.Add(this.lbl_ms5);
            this.groupBox24.Controls.Add(this.lbl_RateSpan5);
            this.groupBox24.Controls.Add(this.chkBx_Rate5);
            this.groupBox24.Controls.Add(this.lbl_RateCal5);
            this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox24.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox24.Location = new System.Drawing.Point(15, 231);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(471, 84);
            this.groupBox24.TabIndex = 54;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Rate Configuration";

            // NUD_RateSpanReg5
            this.NUD_RateSpanReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg5.Location = new System.Drawing.Point(202, 53);
            this.NUD_RateSpanReg5.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.NUD_RateSpanReg5.Name = "NUD_RateSpanReg5";
            this.NUD_RateSpanReg5.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg5.TabIndex = 68;

            // tabpage_X5
            this.tabpage_X5.Controls.Add(this.grpBx_ConfigureX5);
            this.tabpage_X5.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X5.Name = "tabpage_X5";
            this.tabpage_X5.Size = new System.Drawing.Size(514, 563);
            this.tabpage_X5.TabIndex = 5;
            this.tabpage_X5.Text = "X5";
            this.tabpage_X5.UseVisualStyleBackColor = true;

            // grpBx_ConfigureX5
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_HSC_Physical_Reset5New);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_CountingDir5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_HSC_Physical_Reset5);
            this.grpBx_ConfigureX5.Controls.Add(this.groupBox24);
            this.grpBx_ConfigureX5.Controls.Add(this.groupBox25);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_direction5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_ModeInput5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_Mxxx5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_HS_IP_control5);
            this.grpBx_ConfigureX5.Controls.Add(this.cmbBx_HSInputControl5);
            this.grpBx_ConfigureX5.Controls.Add(this.cmbBx_Modes5);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
