/*
 * Lays out the X3 and X4 counter settings controls and nests the X4 group boxes into the X4 tab
 * page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {

        private void InitializeComponentPart3()
        {
            this.lbl_actionOnPreset2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset2.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset2.Name = "lbl_actionOnPreset2";
            this.lbl_actionOnPreset2.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset2.TabIndex = 44;
            this.lbl_actionOnPreset2.Text = "Action On Preset";
            // 
            // lbl_ForceControl2
            // 
            this.lbl_ForceControl2.AutoSize = true;
            this.lbl_ForceControl2.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl2.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl2.Name = "lbl_ForceControl2";
            this.lbl_ForceControl2.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl2.TabIndex = 51;
            this.lbl_ForceControl2.Text = "Y2";
            // 
            // lbl_countingDirection2
            // 
            this.lbl_countingDirection2.AutoSize = true;
            this.lbl_countingDirection2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection2.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection2.Name = "lbl_countingDirection2";
            this.lbl_countingDirection2.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection2.TabIndex = 15;
            this.lbl_countingDirection2.Text = "Counting Direction";
            // 
            // btn_Configure
            // 
            this.btn_Configure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_Configure.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Configure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Configure.Location = new System.Drawing.Point(354, 629);
            this.btn_Configure.Name = "btn_Configure";
            this.btn_Configure.Size = new System.Drawing.Size(72, 21);
            this.btn_Configure.TabIndex = 65;
            this.btn_Configure.Text = "Configure";
            this.btn_Configure.UseVisualStyleBackColor = true;
            this.btn_Configure.Click += new System.EventHandler(this.btn_Configure_Click);
            // 
            // lbl_pulsesPerScanReg4
            // 
            this.lbl_pulsesPerScanReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg4.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg4.Name = "lbl_pulsesPerScanReg4";
            this.lbl_pulsesPerScanReg4.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg4.TabIndex = 65;
            this.lbl_pulsesPerScanReg4.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg4
            // 
            this.lbl_rateReg4.AutoSize = true;
            this.lbl_rateReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg4.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg4.Name = "lbl_rateReg4";
            this.lbl_rateReg4.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg4.TabIndex = 64;
            this.lbl_rateReg4.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms4
            // 
            this.lbl_ms4.AutoSize = true;
            this.lbl_ms4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms4.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms4.Name = "lbl_ms4";
            this.lbl_ms4.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms4.TabIndex = 63;
            this.lbl_ms4.Text = "ms";
            // 
            // lbl_RateSpan4
            // 
            this.lbl_RateSpan4.AutoSize = true;
            this.lbl_RateSpan4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan4.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan4.Name = "lbl_RateSpan4";
            this.lbl_RateSpan4.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan4.TabIndex = 60;
            this.lbl_RateSpan4.Text = "Rate Span Register";
            // 
            // chkBx_Rate4
            // 
            this.chkBx_Rate4.AutoSize = true;
            this.chkBx_Rate4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate4.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate4.Name = "chkBx_Rate4";
            this.chkBx_Rate4.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate4.TabIndex = 59;
            this.chkBx_Rate4.UseVisualStyleBackColor = true;
            this.chkBx_Rate4.CheckedChanged += new System.EventHandler(this.chkBx_Rate4_CheckedChanged);
            // 
            // lbl_CountingDir4
            // 
            this.lbl_CountingDir4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir4.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir4.Name = "lbl_CountingDir4";
            this.lbl_CountingDir4.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir4.TabIndex = 65;
            this.lbl_CountingDir4.Text = "Direction Control Bit : Mxxxxx";
            // 
            // lbl_HSC_Physical_Reset4
            // 
            this.lbl_HSC_Physical_Reset4.AutoSize = true;
            this.lbl_HSC_Physical_Reset4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset4.Location = new System.Drawing.Point(356, 229);
            this.lbl_HSC_Physical_Reset4.Name = "lbl_HSC_Physical_Reset4";
            this.lbl_HSC_Physical_Reset4.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset4.TabIndex = 64;
            this.lbl_HSC_Physical_Reset4.Text = "HSC Physical Reset: Xx";
            // 
            // NUD_RateSpanReg4
            // 
            this.NUD_RateSpanReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg4.Location = new System.Drawing.Point(200, 53);
            this.NUD_RateSpanReg4.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.NUD_RateSpanReg4.Name = "NUD_RateSpanReg4";
            this.NUD_RateSpanReg4.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg4.TabIndex = 67;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.NUD_RateSpanReg4);
            this.groupBox18.Controls.Add(this.lbl_pulsesPerScanReg4);
            this.groupBox18.Controls.Add(this.lbl_rateReg4);
            this.groupBox18.Controls.Add(this.lbl_ms4);
            this.groupBox18.Controls.Add(this.lbl_RateSpan4);
            this.groupBox18.Controls.Add(this.chkBx_Rate4);
            this.groupBox18.Controls.Add(this.lbl_RateCal4);
            this.groupBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox18.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox18.Location = new System.Drawing.Point(15, 258);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(471, 84);
            this.groupBox18.TabIndex = 60;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Rate Configuration";
            // 
            // lbl_RateCal4
            // 
            this.lbl_RateCal4.AutoSize = true;
            this.lbl_RateCal4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal4.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal4.Name = "lbl_RateCal4";
            this.lbl_RateCal4.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal4.TabIndex = 58;
            this.lbl_RateCal4.Text = "Rate Calculation";
            // 
            // grpBx_ConfigureX4
            // 
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_HSC_Physical_Reset4New);
            this.grpBx_ConfigureX4.Controls.Add(this.rbtn_HighFreqMode4);
            this.grpBx_ConfigureX4.Controls.Add(this.rbtn_LowFreqMode4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_CountingDir4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_HSC_Physical_Reset4);
            this.grpBx_ConfigureX4.Controls.Add(this.groupBox18);
            this.grpBx_ConfigureX4.Controls.Add(this.groupBox19);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_direction4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_ModeInput4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_Mxxx4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_HS_IP_control4);
            this.grpBx_ConfigureX4.Controls.Add(this.cmbBx_HSInputControl4);
            this.grpBx_ConfigureX4.Controls.Add(this.cmbBx_Modes4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_Mode4);
            this.grpBx_ConfigureX4.Controls.Add(this.cmbBx_ResetSel4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_ResetSel4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_HS_CounterReg4);
            this.grpBx_ConfigureX4.Controls.Add(this.label74);
            this.grpBx_ConfigureX4.Controls.Add(this.cmb_ConfigurationModeX4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_ConfigMode4);
            this.grpBx_ConfigureX4.Controls.Add(this.label76);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_countingDirection4);
            this.grpBx_ConfigureX4.Controls.Add(this.cmbBx_CountingDirectionX4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_edgeSelection4);
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_HS_Input_EnbleControl4);
            this.grpBx_ConfigureX4.Controls.Add(this.cmbBx_EdgeSelectionX4);
            this.grpBx_ConfigureX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX4.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX4.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX4.Name = "grpBx_ConfigureX4";
            this.grpBx_ConfigureX4.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX4.TabIndex = 3;
            this.grpBx_ConfigureX4.TabStop = false;
            this.grpBx_ConfigureX4.Text = "Configure Channel 5";
            // 
            // lbl_HSC_Physical_Reset4New
            // 
            this.lbl_HSC_Physical_Reset4New.AutoSize = true;
            this.lbl_HSC_Physical_Reset4New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset4New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset4New.Location = new System.Drawing.Point(356, 247);
            this.lbl_HSC_Physical_Reset4New.Name = "lbl_HSC_Physical_Reset4New";
            this.lbl_HSC_Physical_Reset4New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset4New.TabIndex = 73;
            this.lbl_HSC_Physical_Reset4New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // rbtn_HighFreqMode4
            // 
            this.rbtn_HighFreqMode4.AutoSize = true;
            this.rbtn_HighFreqMode4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_HighFreqMode4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode4.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode4.Name = "rbtn_HighFreqMode4";
            this.rbtn_HighFreqMode4.Size = new System.Drawing.Size(174, 17);
            this.rbtn_HighFreqMode4.TabIndex = 72;
            this.rbtn_HighFreqMode4.TabStop = true;
            this.rbtn_HighFreqMode4.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode4.UseVisualStyleBackColor = true;
            this.rbtn_HighFreqMode4.CheckedChanged += new System.EventHandler(this.rbtn_HighFreqMode4_CheckedChanged);
            // 
            // rbtn_LowFreqMode4
            // 
            this.rbtn_LowFreqMode4.AutoSize = true;
            this.rbtn_LowFreqMode4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_LowFreqMode4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode4.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode4.Name = "rbtn_LowFreqMode4";
            this.rbtn_LowFreqMode4.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode4.TabIndex = 71;
            this.rbtn_LowFreqMode4.TabStop = true;
            this.rbtn_LowFreqMode4.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode4.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.NUD_KPresetValue4);
            this.groupBox19.Controls.Add(this.cmbBx_PresetValueX4);
            this.groupBox19.Controls.Add(this.lbl_presetValue4);
            this.groupBox19.Controls.Add(this.grpBx_select4);
            this.groupBox19.Controls.Add(this.chkBx_actionOnPreset4);
            this.groupBox19.Controls.Add(this.lbl_actionOnPreset4);
            this.groupBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox19.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox19.Location = new System.Drawing.Point(15, 346);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(471, 229);
            this.groupBox19.TabIndex = 59;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue4
            // 
            this.NUD_KPresetValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue4.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue4.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.NUD_KPresetValue4.Minimum = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
            this.NUD_KPresetValue4.Name = "NUD_KPresetValue4";
            this.NUD_KPresetValue4.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue4.TabIndex = 67;
            // 
            // cmbBx_PresetValueX4
            // 
            this.cmbBx_PresetValueX4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX4.FormattingEnabled = true;
            this.cmbBx_PresetValueX4.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX4.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW1716"});
            this.cmbBx_PresetValueX4.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX4.Name = "cmbBx_PresetValueX4";
            this.cmbBx_PresetValueX4.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX4.TabIndex = 48;
            this.cmbBx_PresetValueX4.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX4_SelectedIndexChanged);
            // 
            // lbl_presetValue4
            // 
            this.lbl_presetValue4.AutoSize = true;
            this.lbl_presetValue4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue4.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue4.Name = "lbl_presetValue4";
            this.lbl_presetValue4.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue4.TabIndex = 47;
            this.lbl_presetValue4.Text = "Preset Value";
            // 
            // grpBx_select4
            // 
            this.grpBx_select4.Controls.Add(this.lbl_ForceControl4);
            this.grpBx_select4.Controls.Add(this.rdbtn_ExecuteLogicCH4);
            this.grpBx_select4.Controls.Add(this.rdbtn_forceOpCH4);
            this.grpBx_select4.Controls.Add(this.grpBx_executeLadder4);
            this.grpBx_select4.Controls.Add(this.grpBx_forceOP_control4);
            this.grpBx_select4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpBx_select4.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select4.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select4.Name = "grpBx_select4";
            this.grpBx_select4.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select4.TabIndex = 46;
            this.grpBx_select4.TabStop = false;
            // 
            // lbl_ForceControl4
            // 
            this.lbl_ForceControl4.AutoSize = true;
            this.lbl_ForceControl4.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl4.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl4.Name = "lbl_ForceControl4";
            this.lbl_ForceControl4.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl4.TabIndex = 51;
            this.lbl_ForceControl4.Text = "Y4";
            // 
            // rdbtn_ExecuteLogicCH4
            // 
            this.rdbtn_ExecuteLogicCH4.AutoSize = true;
            this.rdbtn_ExecuteLogicCH4.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_ExecuteLogicCH4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH4.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH4.Name = "rdbtn_ExecuteLogicCH4";
            this.rdbtn_ExecuteLogicCH4.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH4.TabIndex = 50;
            this.rdbtn_ExecuteLogicCH4.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH4.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH4.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH4_CheckedChanged);
            // 
            // rdbtn_forceOpCH4
            // 
            this.rdbtn_forceOpCH4.AutoSize = true;
            this.rdbtn_forceOpCH4.Checked = true;
            this.rdbtn_forceOpCH4.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_forceOpCH4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH4.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH4.Name = "rdbtn_forceOpCH4";
            this.rdbtn_forceOpCH4.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH4.TabIndex = 49;
            this.rdbtn_forceOpCH4.TabStop = true;
            this.rdbtn_forceOpCH4.Text = "Force O/P Control";
            this.rdbtn_forceOpCH4.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH4.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH4_CheckedChanged);
            // 
            // grpBx_executeLadder4
            // 
            this.grpBx_executeLadder4.Controls.Add(this.label5);
            this.grpBx_executeLadder4.Controls.Add(this.lbl_ExecuteLogicblock4);
            this.grpBx_executeLadder4.Controls.Add(this.cmb_ExecuteLogicBlock4);
            this.grpBx_executeLadder4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_executeLadder4.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder4.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder4.Name = "grpBx_executeLadder4";
            this.grpBx_executeLadder4.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder4.TabIndex = 1;
            this.grpBx_executeLadder4.TabStop = false;
            this.grpBx_executeLadder4.Text = "Execute Interrupt Logic";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(5, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock4
            // 
            this.lbl_ExecuteLogicblock4.AutoSize = true;
            this.lbl_ExecuteLogicblock4.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock4.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock4.Name = "lbl_ExecuteLogicblock4";
            this.lbl_ExecuteLogicblock4.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock4.TabIndex = 32;
            this.lbl_ExecuteLogicblock4.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock4
            // 
            this.cmb_ExecuteLogicBlock4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock4.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock4.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock4.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock4.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock4.Name = "cmb_ExecuteLogicBlock4";
            this.cmb_ExecuteLogicBlock4.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock4.TabIndex = 31;
            this.cmb_ExecuteLogicBlock4.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock4_SelectedIndexChanged);
            // 
            // grpBx_forceOP_control4
            // 
            this.grpBx_forceOP_control4.Controls.Add(this.rbtn_turnOff_preset4);
            this.grpBx_forceOP_control4.Controls.Add(this.rbtn_turnOn_preset4);
            this.grpBx_forceOP_control4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_forceOP_control4.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control4.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control4.Name = "grpBx_forceOP_control4";
            this.grpBx_forceOP_control4.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control4.TabIndex = 0;
            this.grpBx_forceOP_control4.TabStop = false;
            this.grpBx_forceOP_control4.Text = "Force O/P Control";
            // 
            // rbtn_turnOff_preset4
            // 
            this.rbtn_turnOff_preset4.AutoSize = true;
            this.rbtn_turnOff_preset4.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOff_preset4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset4.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset4.Name = "rbtn_turnOff_preset4";
            this.rbtn_turnOff_preset4.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset4.TabIndex = 2;
            this.rbtn_turnOff_preset4.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset4.UseVisualStyleBackColor = true;
            // 
            // rbtn_turnOn_preset4
            // 
            this.rbtn_turnOn_preset4.AutoSize = true;
            this.rbtn_turnOn_preset4.Checked = true;
            this.rbtn_turnOn_preset4.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOn_preset4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset4.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset4.Name = "rbtn_turnOn_preset4";
            this.rbtn_turnOn_preset4.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset4.TabIndex = 1;
            this.rbtn_turnOn_preset4.TabStop = true;
            this.rbtn_turnOn_preset4.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset4.UseVisualStyleBackColor = true;
            // 
            // chkBx_actionOnPreset4
            // 
            this.chkBx_actionOnPreset4.AutoSize = true;
            this.chkBx_actionOnPreset4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkBx_actionOnPreset4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset4.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset4.Name = "chkBx_actionOnPreset4";
            this.chkBx_actionOnPreset4.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset4.TabIndex = 45;
            this.chkBx_actionOnPreset4.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset4.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset4_CheckedChanged);
            // 
            // lbl_actionOnPreset4
            // 
            this.lbl_actionOnPreset4.AutoSize = true;
            this.lbl_actionOnPreset4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset4.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset4.Name = "lbl_actionOnPreset4";
            this.lbl_actionOnPreset4.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset4.TabIndex = 44;
            this.lbl_actionOnPreset4.Text = "Action On Preset";
            // 
            // lbl_direction4
            // 
            this.lbl_direction4.AutoSize = true;
            this.lbl_direction4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction4.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction4.Name = "lbl_direction4";
            this.lbl_direction4.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction4.TabIndex = 44;
            // 
            // lbl_ModeInput4
            // 
            this.lbl_ModeInput4.AutoSize = true;
            this.lbl_ModeInput4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput4.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput4.Name = "lbl_ModeInput4";
            this.lbl_ModeInput4.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput4.TabIndex = 43;
            // 
            // lbl_Mxxx4
            // 
            this.lbl_Mxxx4.AutoSize = true;
            this.lbl_Mxxx4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx4.Location = new System.Drawing.Point(356, 231);
            this.lbl_Mxxx4.Name = "lbl_Mxxx4";
            this.lbl_Mxxx4.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx4.TabIndex = 41;
            this.lbl_Mxxx4.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control4
            // 
            this.lbl_HS_IP_control4.AutoSize = true;
            this.lbl_HS_IP_control4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control4.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control4.Name = "lbl_HS_IP_control4";
            this.lbl_HS_IP_control4.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control4.TabIndex = 39;
            this.lbl_HS_IP_control4.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl4
            // 
            this.cmbBx_HSInputControl4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl4.FormattingEnabled = true;
            this.cmbBx_HSInputControl4.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl4.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl4.Name = "cmbBx_HSInputControl4";
            this.cmbBx_HSInputControl4.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl4.TabIndex = 38;
            this.cmbBx_HSInputControl4.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl4_SelectedIndexChanged);
            // 
            // cmbBx_Modes4
            // 
            this.cmbBx_Modes4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes4.FormattingEnabled = true;
            this.cmbBx_Modes4.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes4.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes4.Name = "cmbBx_Modes4";
            this.cmbBx_Modes4.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes4.TabIndex = 33;
            this.cmbBx_Modes4.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes4_SelectedIndexChanged);
            // 
            // lbl_Mode4
            // 
            this.lbl_Mode4.AutoSize = true;
            this.lbl_Mode4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode4.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode4.Name = "lbl_Mode4";
            this.lbl_Mode4.Size = new System.Drawing.Size(47, 15);
            this.lbl_Mode4.TabIndex = 32;
            this.lbl_Mode4.Text = "Modes ";
            // 
            // cmbBx_ResetSel4
            // 
            this.cmbBx_ResetSel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel4.FormattingEnabled = true;
            this.cmbBx_ResetSel4.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel4.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel4.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel4.Name = "cmbBx_ResetSel4";
            this.cmbBx_ResetSel4.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel4.TabIndex = 24;
            this.cmbBx_ResetSel4.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel4_SelectedIndexChanged);
            // 
            // lbl_ResetSel4
            // 
            this.lbl_ResetSel4.AutoSize = true;
            this.lbl_ResetSel4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel4.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel4.Name = "lbl_ResetSel4";
            this.lbl_ResetSel4.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel4.TabIndex = 23;
            this.lbl_ResetSel4.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg4
            // 
            this.lbl_HS_CounterReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg4.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg4.Name = "lbl_HS_CounterReg4";
            this.lbl_HS_CounterReg4.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg4.TabIndex = 22;
            this.lbl_HS_CounterReg4.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label74.Location = new System.Drawing.Point(355, 86);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(0, 13);
            this.label74.TabIndex = 21;
            // 
            // cmb_ConfigurationModeX4
            // 
            this.cmb_ConfigurationModeX4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX4.FormattingEnabled = true;
            this.cmb_ConfigurationModeX4.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX4.Name = "cmb_ConfigurationModeX4";
            this.cmb_ConfigurationModeX4.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX4.TabIndex = 20;
            this.cmb_ConfigurationModeX4.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX4_SelectedIndexChanged);
            // 
            // lbl_ConfigMode4
            // 
            this.lbl_ConfigMode4.AutoSize = true;
            this.lbl_ConfigMode4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode4.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode4.Name = "lbl_ConfigMode4";
            this.lbl_ConfigMode4.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode4.TabIndex = 19;
            this.lbl_ConfigMode4.Text = "Configuration Mode";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label76.Location = new System.Drawing.Point(329, 215);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(0, 13);
            this.label76.TabIndex = 10;
            // 
            // lbl_countingDirection4
            // 
            this.lbl_countingDirection4.AutoSize = true;
            this.lbl_countingDirection4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection4.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection4.Name = "lbl_countingDirection4";
            this.lbl_countingDirection4.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection4.TabIndex = 15;
            this.lbl_countingDirection4.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX4
            // 
            this.cmbBx_CountingDirectionX4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_CountingDirectionX4.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX4.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX4.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX4.Name = "cmbBx_CountingDirectionX4";
            this.cmbBx_CountingDirectionX4.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX4.TabIndex = 14;
            // 
            // lbl_edgeSelection4
            // 
            this.lbl_edgeSelection4.AutoSize = true;
            this.lbl_edgeSelection4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_edgeSelection4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection4.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection4.Name = "lbl_edgeSelection4";
            this.lbl_edgeSelection4.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection4.TabIndex = 13;
            this.lbl_edgeSelection4.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl4
            // 
            this.lbl_HS_Input_EnbleControl4.AutoSize = true;
            this.lbl_HS_Input_EnbleControl4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_HS_Input_EnbleControl4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl4.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl4.Name = "lbl_HS_Input_EnbleControl4";
            this.lbl_HS_Input_EnbleControl4.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl4.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl4.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX4
            // 
            this.cmbBx_EdgeSelectionX4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_EdgeSelectionX4.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX4.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX4.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX4.Name = "cmbBx_EdgeSelectionX4";
            this.cmbBx_EdgeSelectionX4.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX4.TabIndex = 11;
            // 
            // tabpage_X4
            // 
            this.tabpage_X4.Controls.Add(this.grpBx_ConfigureX4);
            this.tabpage_X4.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X4.Name = "tabpage_X4";
            this.tabpage_X4.Size = new System.Drawing.Size(514, 596);
            this.tabpage_X4.TabIndex = 4;
            this.tabpage_X4.Text = "X4";
            this.tabpage_X4.UseVisualStyleBackColor = true;
            // 
            // lbl_CountingDir3
            // 
            this.lbl_CountingDir3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir3.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir3.Name = "lbl_CountingDir3";
            this.lbl_CountingDir3.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir3.TabIndex = 65;
            this.lbl_CountingDir3.Text = "Direction Control Bit : Mxxxxx";
            // 
            // grpBx_ConfigureX3
            // 
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_HSC_Physical_Reset3New);
            this.grpBx_ConfigureX3.Controls.Add(this.rbtn_HighFreqMode3);
            this.grpBx_ConfigureX3.Controls.Add(this.rbtn_LowFreqMode3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_CountingDir3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_HSC_Physical_Reset3);
            this.grpBx_ConfigureX3.Controls.Add(this.groupBox6);
            this.grpBx_ConfigureX3.Controls.Add(this.groupBox7);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_direction3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_ModeInput3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_Mxxx3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_HS_IP_control3);
            this.grpBx_ConfigureX3.Controls.Add(this.cmbBx_HSInputControl3);
            this.grpBx_ConfigureX3.Controls.Add(this.cmbBx_Modes3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_Mode3);
            this.grpBx_ConfigureX3.Controls.Add(this.cmbBx_ResetSel3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_ResetSel3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_HS_CounterReg3);
            this.grpBx_ConfigureX3.Controls.Add(this.cmb_ConfigurationModeX3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_ConfigMode3);
            this.grpBx_ConfigureX3.Controls.Add(this.label32);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_countingDirection3);
            this.grpBx_ConfigureX3.Controls.Add(this.cmbBx_CountingDirectionX3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_edgeSelection3);
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_HS_Input_EnbleControl3);
            this.grpBx_ConfigureX3.Controls.Add(this.cmbBx_EdgeSelectionX3);
            this.grpBx_ConfigureX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX3.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX3.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX3.Name = "grpBx_ConfigureX3";
            this.grpBx_ConfigureX3.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX3.TabIndex = 4;
            this.grpBx_ConfigureX3.TabStop = false;
            this.grpBx_ConfigureX3.Text = "Configure Channel 4";
            // 
            // lbl_HSC_Physical_Reset3New
            // 
            this.lbl_HSC_Physical_Reset3New.AutoSize = true;
            this.lbl_HSC_Physical_Reset3New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset3New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset3New.Location = new System.Drawing.Point(356, 247);
            this.lbl_HSC_Physical_Reset3New.Name = "lbl_HSC_Physical_Reset3New";
            this.lbl_HSC_Physical_Reset3New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset3New.TabIndex = 71;
            this.lbl_HSC_Physical_Reset3New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // rbtn_HighFreqMode3
            // 
            this.rbtn_HighFreqMode3.AutoSize = true;
            this.rbtn_HighFreqMode3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_HighFreqMode3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode3.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode3.Name = "rbtn_HighFreqMode3";
            this.rbtn_HighFreqMode3.Size = new System.Drawing.Size(174, 17);
            this.rbtn_HighFreqMode3.TabIndex = 70;
            this.rbtn_HighFreqMode3.TabStop = true;
            this.rbtn_HighFreqMode3.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode3.UseVisualStyleBackColor = true;
            // 
            // rbtn_LowFreqMode3
            // 
            this.rbtn_LowFreqMode3.AutoSize = true;
            this.rbtn_LowFreqMode3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_LowFreqMode3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode3.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode3.Name = "rbtn_LowFreqMode3";
            this.rbtn_LowFreqMode3.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode3.TabIndex = 69;
            this.rbtn_LowFreqMode3.TabStop = true;
            this.rbtn_LowFreqMode3.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode3.UseVisualStyleBackColor = true;
            // 
            // lbl_HSC_Physical_Reset3
            // 
            this.lbl_HSC_Physical_Reset3.AutoSize = true;
            this.lbl_HSC_Physical_Reset3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset3.Location = new System.Drawing.Point(356, 229);
            this.lbl_HSC_Physical_Reset3.Name = "lbl_HSC_Physical_Reset3";
            this.lbl_HSC_Physical_Reset3.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset3.TabIndex = 64;
            this.lbl_HSC_Physical_Reset3.Text = "HSC Physical Reset: Xx";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.NUD_RateSpanReg3);
            this.groupBox6.Controls.Add(this.lbl_pulsesPerScanReg3);
            this.groupBox6.Controls.Add(this.lbl_rateReg3);
            this.groupBox6.Controls.Add(this.lbl_ms3);
            this.groupBox6.Controls.Add(this.lbl_RateSpan3);
            this.groupBox6.Controls.Add(this.chkBx_Rate3);
            this.groupBox6.Controls.Add(this.lbl_RateCal3);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox6.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox6.Location = new System.Drawing.Point(15, 258);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(471, 84);
            this.groupBox6.TabIndex = 54;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg3
            // 
            this.NUD_RateSpanReg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg3.Location = new System.Drawing.Point(200, 53);
            this.NUD_RateSpanReg3.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.NUD_RateSpanReg3.Name = "NUD_RateSpanReg3";
            this.NUD_RateSpanReg3.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg3.TabIndex = 8;
            // 
            // lbl_pulsesPerScanReg3
            // 
            this.lbl_pulsesPerScanReg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg3.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg3.Name = "lbl_pulsesPerScanReg3";
            this.lbl_pulsesPerScanReg3.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg3.TabIndex = 67;
            this.lbl_pulsesPerScanReg3.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg3
            // 
            this.lbl_rateReg3.AutoSize = true;
            this.lbl_rateReg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg3.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg3.Name = "lbl_rateReg3";
            this.lbl_rateReg3.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg3.TabIndex = 66;
            this.lbl_rateReg3.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms3
            // 
            this.lbl_ms3.AutoSize = true;
            this.lbl_ms3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms3.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms3.Name = "lbl_ms3";
            this.lbl_ms3.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms3.TabIndex = 57;
            this.lbl_ms3.Text = "ms";
            // 
            // lbl_RateSpan3
            // 
            this.lbl_RateSpan3.AutoSize = true;
            this.lbl_RateSpan3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan3.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan3.Name = "lbl_RateSpan3";
            this.lbl_RateSpan3.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan3.TabIndex = 54;
            this.lbl_RateSpan3.Text = "Rate Span Register";
            // 
            // chkBx_Rate3
            // 
            this.chkBx_Rate3.AutoSize = true;
            this.chkBx_Rate3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate3.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate3.Name = "chkBx_Rate3";
            this.chkBx_Rate3.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate3.TabIndex = 7;
            this.chkBx_Rate3.UseVisualStyleBackColor = true;
            this.chkBx_Rate3.CheckedChanged += new System.EventHandler(this.chkBx_Rate3_CheckedChanged);
            // 
            // lbl_RateCal3
            // 
            this.lbl_RateCal3.AutoSize = true;
            this.lbl_RateCal3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal3.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal3.Name = "lbl_RateCal3";
            this.lbl_RateCal3.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal3.TabIndex = 52;
            this.lbl_RateCal3.Text = "Rate Calculation";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.NUD_KPresetValue3);
            this.groupBox7.Controls.Add(this.cmbBx_PresetValueX3);
            this.groupBox7.Controls.Add(this.lbl_presetValue3);
            this.groupBox7.Controls.Add(this.grpBx_select3);
            this.groupBox7.Controls.Add(this.chkBx_actionOnPreset3);
            this.groupBox7.Controls.Add(this.lbl_actionOnPreset3);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox7.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox7.Location = new System.Drawing.Point(15, 346);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(471, 229);
            this.groupBox7.TabIndex = 53;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue3
            // 
            this.NUD_KPresetValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue3.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue3.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.NUD_KPresetValue3.Minimum = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
            this.NUD_KPresetValue3.Name = "NUD_KPresetValue3";
            this.NUD_KPresetValue3.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue3.TabIndex = 11;
            // 
            // cmbBx_PresetValueX3
            // 
            this.cmbBx_PresetValueX3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX3.FormattingEnabled = true;
            this.cmbBx_PresetValueX3.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX3.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW0049"});
            this.cmbBx_PresetValueX3.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX3.Name = "cmbBx_PresetValueX3";
            this.cmbBx_PresetValueX3.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX3.TabIndex = 10;
            this.cmbBx_PresetValueX3.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX3_SelectedIndexChanged);
            // 
            // lbl_presetValue3
            // 
            this.lbl_presetValue3.AutoSize = true;
            this.lbl_presetValue3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue3.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue3.Name = "lbl_presetValue3";
            this.lbl_presetValue3.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue3.TabIndex = 47;
            this.lbl_presetValue3.Text = "Preset Value";
            // 
            // grpBx_select3
            // 
            this.grpBx_select3.Controls.Add(this.lbl_ForceControl3);
            this.grpBx_select3.Controls.Add(this.rdbtn_ExecuteLogicCH3);
            this.grpBx_select3.Controls.Add(this.rdbtn_forceOpCH3);
            this.grpBx_select3.Controls.Add(this.grpBx_executeLadder3);
            this.grpBx_select3.Controls.Add(this.grpBx_forceOP_control3);
            this.grpBx_select3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpBx_select3.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select3.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select3.Name = "grpBx_select3";
            this.grpBx_select3.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select3.TabIndex = 46;
            this.grpBx_select3.TabStop = false;
            // 
            // lbl_ForceControl3
            // 
            this.lbl_ForceControl3.AutoSize = true;
            this.lbl_ForceControl3.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl3.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl3.Name = "lbl_ForceControl3";
            this.lbl_ForceControl3.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl3.TabIndex = 52;
            this.lbl_ForceControl3.Text = "Y3";
            // 
            // rdbtn_ExecuteLogicCH3
            // 
            this.rdbtn_ExecuteLogicCH3.AutoSize = true;
            this.rdbtn_ExecuteLogicCH3.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_ExecuteLogicCH3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH3.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH3.Name = "rdbtn_ExecuteLogicCH3";
            this.rdbtn_ExecuteLogicCH3.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH3.TabIndex = 13;
            this.rdbtn_ExecuteLogicCH3.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH3.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH3.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH3_CheckedChanged);
            // 
            // rdbtn_forceOpCH3
            // 
            this.rdbtn_forceOpCH3.AutoSize = true;
            this.rdbtn_forceOpCH3.Checked = true;
            this.rdbtn_forceOpCH3.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_forceOpCH3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH3.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH3.Name = "rdbtn_forceOpCH3";
            this.rdbtn_forceOpCH3.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH3.TabIndex = 12;
            this.rdbtn_forceOpCH3.TabStop = true;
            this.rdbtn_forceOpCH3.Text = "Force O/P Control";
            this.rdbtn_forceOpCH3.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH3.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH3_CheckedChanged);
            // 
            // grpBx_executeLadder3
            // 
            this.grpBx_executeLadder3.Controls.Add(this.label4);
            this.grpBx_executeLadder3.Controls.Add(this.lbl_ExecuteLogicblock3);
            this.grpBx_executeLadder3.Controls.Add(this.cmb_ExecuteLogicBlock3);
            this.grpBx_executeLadder3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_executeLadder3.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder3.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder3.Name = "grpBx_executeLadder3";
            this.grpBx_executeLadder3.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder3.TabIndex = 1;
            this.grpBx_executeLadder3.TabStop = false;
            this.grpBx_executeLadder3.Text = "Execute Interrupt Logic";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.Location = new System.Drawing.Point(5, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock3
            // 
            this.lbl_ExecuteLogicblock3.AutoSize = true;
            this.lbl_ExecuteLogicblock3.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock3.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock3.Name = "lbl_ExecuteLogicblock3";
            this.lbl_ExecuteLogicblock3.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock3.TabIndex = 32;
        }
    }
}
