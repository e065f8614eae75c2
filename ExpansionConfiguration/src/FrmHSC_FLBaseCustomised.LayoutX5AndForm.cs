/*
 * Finishes the form's layout: sets up the fifth channel's counter controls, then resumes suspended
 * layouts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {
        /// <summary>
        /// The decimal bit arrays give rate span a maximum of 4294967295 and preset a range of
        /// ±2147483647.
        /// </summary>
        private void InitializeComponentPart6()
        {
            // 
            // rbtn_HighFreqMode5
            // 
            this.rbtn_HighFreqMode5.TabIndex = 74;
            this.rbtn_HighFreqMode5.TabStop = true;
            this.rbtn_HighFreqMode5.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode5.UseVisualStyleBackColor = true;

            this.rbtn_LowFreqMode5.AutoSize = true;
            this.rbtn_LowFreqMode5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_LowFreqMode5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode5.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode5.Name = "rbtn_LowFreqMode5";
            this.rbtn_LowFreqMode5.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode5.TabIndex = 73;
            this.rbtn_LowFreqMode5.TabStop = true;
            this.rbtn_LowFreqMode5.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode5.UseVisualStyleBackColor = true;

            this.lbl_CountingDir5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir5.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir5.Name = "lbl_CountingDir5";
            this.lbl_CountingDir5.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir5.TabIndex = 65;
            this.lbl_CountingDir5.Text = "Direction Control Bit : Mxxxxx";
            this.lbl_HSC_Physical_Reset5.AutoSize = true;
            this.lbl_HSC_Physical_Reset5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset5.Location = new System.Drawing.Point(356, 229);
            this.lbl_HSC_Physical_Reset5.Name = "lbl_HSC_Physical_Reset5";
            this.lbl_HSC_Physical_Reset5.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset5.TabIndex = 64;
            this.lbl_HSC_Physical_Reset5.Text = "HSC Physical Reset: Xx";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.NUD_RateSpanReg5);
            this.groupBox24.Controls.Add(this.lbl_pulsesPerScanReg5);
            this.groupBox24.Controls.Add(this.lbl_rateReg5);
            this.groupBox24.Controls.Add(this.lbl_ms5);
            this.groupBox24.Controls.Add(this.lbl_RateSpan5);
            this.groupBox24.Controls.Add(this.chkBx_Rate5);
            this.groupBox24.Controls.Add(this.lbl_RateCal5);
            this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox24.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox24.Location = new System.Drawing.Point(15, 258);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(471, 84);
            this.groupBox24.TabIndex = 54;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg5
            // 
            this.NUD_RateSpanReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg5.Location = new System.Drawing.Point(200, 53);
            System.Windows.Forms.NumericUpDown rateSpanUpDown = this.NUD_RateSpanReg5;
            int[] rateSpanMaximum = new int[4];
            rateSpanMaximum[0] = -1;
            rateSpanUpDown.Maximum = new decimal(rateSpanMaximum);
            this.NUD_RateSpanReg5.Name = "NUD_RateSpanReg5";
            this.NUD_RateSpanReg5.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg5.TabIndex = 68;
            // 
            // lbl_pulsesPerScanReg5
            // 
            this.lbl_pulsesPerScanReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg5.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg5.Name = "lbl_pulsesPerScanReg5";
            this.lbl_pulsesPerScanReg5.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg5.TabIndex = 67;
            this.lbl_pulsesPerScanReg5.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg5
            // 
            this.lbl_rateReg5.AutoSize = true;
            this.lbl_rateReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg5.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg5.Name = "lbl_rateReg5";
            this.lbl_rateReg5.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg5.TabIndex = 66;
            this.lbl_rateReg5.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms5
            // 
            this.lbl_ms5.AutoSize = true;
            this.lbl_ms5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms5.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms5.Name = "lbl_ms5";
            this.lbl_ms5.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms5.TabIndex = 57;
            this.lbl_ms5.Text = "ms";
            // 
            // lbl_RateSpan5
            // 
            this.lbl_RateSpan5.AutoSize = true;
            this.lbl_RateSpan5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan5.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan5.Name = "lbl_RateSpan5";
            this.lbl_RateSpan5.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan5.TabIndex = 54;
            this.lbl_RateSpan5.Text = "Rate Span Register";
            // 
            // chkBx_Rate5
            // 
            this.chkBx_Rate5.AutoSize = true;
            this.chkBx_Rate5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate5.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate5.Name = "chkBx_Rate5";
            this.chkBx_Rate5.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate5.TabIndex = 53;
            this.chkBx_Rate5.UseVisualStyleBackColor = true;
            this.chkBx_Rate5.CheckedChanged += new System.EventHandler(chkBx_Rate5_CheckedChanged);

            // 
            // lbl_RateCal5
            // 
            this.lbl_RateCal5.AutoSize = true;
            this.lbl_RateCal5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal5.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal5.Name = "lbl_RateCal5";
            this.lbl_RateCal5.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal5.TabIndex = 52;
            this.lbl_RateCal5.Text = "Rate Calculation";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.NUD_KPresetValue5);
            this.groupBox25.Controls.Add(this.cmbBx_PresetValueX5);
            this.groupBox25.Controls.Add(this.lbl_presetValue5);
            this.groupBox25.Controls.Add(this.grpBx_select5);
            this.groupBox25.Controls.Add(this.chkBx_actionOnPreset5);
            this.groupBox25.Controls.Add(this.lbl_actionOnPreset5);
            this.groupBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox25.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox25.Location = new System.Drawing.Point(15, 346);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(471, 229);
            this.groupBox25.TabIndex = 53;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue5
            // 
            this.NUD_KPresetValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue5.Location = new System.Drawing.Point(317, 49);
            System.Windows.Forms.NumericUpDown presetMaxUpDown = this.NUD_KPresetValue5;
            int[] presetMaximum = new int[4];
            presetMaximum[0] = 2147483647;
            presetMaxUpDown.Maximum = new decimal(presetMaximum);
            System.Windows.Forms.NumericUpDown presetMinUpDown = this.NUD_KPresetValue5;
            int[] presetMinimum = new int[4];
            presetMinimum[0] = 2147483647;
            presetMinimum[3] = -2147483648;
            presetMinUpDown.Minimum = new decimal(presetMinimum);
            this.NUD_KPresetValue5.Name = "NUD_KPresetValue5";
            this.NUD_KPresetValue5.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue5.TabIndex = 67;
            // 
            // cmbBx_PresetValueX5
            // 
            this.cmbBx_PresetValueX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX5.FormattingEnabled = true;
            this.cmbBx_PresetValueX5.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX5.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW1721"});
            this.cmbBx_PresetValueX5.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX5.Name = "cmbBx_PresetValueX5";
            this.cmbBx_PresetValueX5.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX5.TabIndex = 48;
            this.cmbBx_PresetValueX5.SelectedIndexChanged += new System.EventHandler(cmbBx_PresetValueX5_SelectedIndexChanged);

            // 
            // lbl_presetValue5
            // 
            this.lbl_presetValue5.AutoSize = true;
            this.lbl_presetValue5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue5.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue5.Name = "lbl_presetValue5";
            this.lbl_presetValue5.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue5.TabIndex = 47;
            this.lbl_presetValue5.Text = "Preset Value";
            // 
            // grpBx_select5
            // 
            this.grpBx_select5.Controls.Add(this.lbl_ForceControl5);
            this.grpBx_select5.Controls.Add(this.rdbtn_ExecuteLogicCH5);
            this.grpBx_select5.Controls.Add(this.rdbtn_forceOpCH5);
            this.grpBx_select5.Controls.Add(this.grpBx_executeLadder5);
            this.grpBx_select5.Controls.Add(this.grpBx_forceOP_control5);
            this.grpBx_select5.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpBx_select5.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select5.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select5.Name = "grpBx_select5";
            this.grpBx_select5.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select5.TabIndex = 46;
            this.grpBx_select5.TabStop = false;
            // 
            // lbl_ForceControl5
            // 
            this.lbl_ForceControl5.AutoSize = true;
            this.lbl_ForceControl5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl5.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl5.Name = "lbl_ForceControl5";
            this.lbl_ForceControl5.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl5.TabIndex = 52;
            this.lbl_ForceControl5.Text = "Y5";
            // 
            // rdbtn_ExecuteLogicCH5
            // 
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
            this.rdbtn_ExecuteLogicCH5.CheckedChanged += new System.EventHandler(rdbtn_ExecuteLogicCH5_CheckedChanged);
            // 
            // rdbtn_forceOpCH5
            // 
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
            this.rdbtn_forceOpCH5.CheckedChanged += new System.EventHandler(rdbtn_forceOpCH5_CheckedChanged);
            // 
            // grpBx_executeLadder5
            // 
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
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(5, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock5
            // 
            this.lbl_ExecuteLogicblock5.AutoSize = true;
            this.lbl_ExecuteLogicblock5.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock5.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock5.Name = "lbl_ExecuteLogicblock5";
            this.lbl_ExecuteLogicblock5.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock5.TabIndex = 32;
            this.lbl_ExecuteLogicblock5.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock5
            // 
            this.cmb_ExecuteLogicBlock5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock5.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock5.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock5.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock5.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock5.Name = "cmb_ExecuteLogicBlock5";
            this.cmb_ExecuteLogicBlock5.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock5.TabIndex = 31;
            this.cmb_ExecuteLogicBlock5.SelectedIndexChanged += new System.EventHandler(cmb_ExecuteLogicBlock5_SelectedIndexChanged);

            // 
            // grpBx_forceOP_control5
            // 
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
            // 
            // rbtn_turnOff_preset5
            // 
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
            // 
            // rbtn_turnOn_preset5
            // 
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
            // 
            // chkBx_actionOnPreset5
            // 
            this.chkBx_actionOnPreset5.AutoSize = true;
            this.chkBx_actionOnPreset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset5.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset5.Name = "chkBx_actionOnPreset5";
            this.chkBx_actionOnPreset5.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset5.TabIndex = 45;
            this.chkBx_actionOnPreset5.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset5.CheckedChanged += new System.EventHandler(chkBx_actionOnPreset5_CheckedChanged);
            // 
            // lbl_actionOnPreset5
            // 
            this.lbl_actionOnPreset5.AutoSize = true;
            this.lbl_actionOnPreset5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset5.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset5.Name = "lbl_actionOnPreset5";
            this.lbl_actionOnPreset5.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset5.TabIndex = 44;
            this.lbl_actionOnPreset5.Text = "Action On Preset";
            // 
            // lbl_direction5
            // 
            this.lbl_direction5.AutoSize = true;
            this.lbl_direction5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction5.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction5.Name = "lbl_direction5";
            this.lbl_direction5.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction5.TabIndex = 44;
            // 
            // lbl_ModeInput5
            // 
            this.lbl_ModeInput5.AutoSize = true;
            this.lbl_ModeInput5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput5.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput5.Name = "lbl_ModeInput5";
            this.lbl_ModeInput5.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput5.TabIndex = 43;
            // 
            // lbl_Mxxx5
            // 
            this.lbl_Mxxx5.AutoSize = true;
            this.lbl_Mxxx5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx5.Location = new System.Drawing.Point(356, 231);
            this.lbl_Mxxx5.Name = "lbl_Mxxx5";
            this.lbl_Mxxx5.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx5.TabIndex = 41;
            this.lbl_Mxxx5.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control5
            // 
            this.lbl_HS_IP_control5.AutoSize = true;
            this.lbl_HS_IP_control5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control5.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control5.Name = "lbl_HS_IP_control5";
            this.lbl_HS_IP_control5.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control5.TabIndex = 39;
            this.lbl_HS_IP_control5.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl5
            // 
            this.cmbBx_HSInputControl5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl5.FormattingEnabled = true;
            this.cmbBx_HSInputControl5.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl5.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl5.Name = "cmbBx_HSInputControl5";
            this.cmbBx_HSInputControl5.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl5.TabIndex = 38;
            this.cmbBx_HSInputControl5.SelectedIndexChanged += new System.EventHandler(cmbBx_HSInputControl5_SelectedIndexChanged);

            // 
            // cmbBx_Modes5
            // 
            this.cmbBx_Modes5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes5.FormattingEnabled = true;
            this.cmbBx_Modes5.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes5.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes5.Name = "cmbBx_Modes5";
            this.cmbBx_Modes5.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes5.TabIndex = 33;
            this.cmbBx_Modes5.SelectedIndexChanged += new System.EventHandler(cmbBx_Modes5_SelectedIndexChanged);

            // 
            // lbl_Mode5
            // 
            this.lbl_Mode5.AutoSize = true;
            this.lbl_Mode5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode5.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode5.Name = "lbl_Mode5";
            this.lbl_Mode5.Size = new System.Drawing.Size(44, 15);
            this.lbl_Mode5.TabIndex = 32;
            this.lbl_Mode5.Text = "Modes";
            // 
            // cmbBx_ResetSel5
            // 
            this.cmbBx_ResetSel5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel5.FormattingEnabled = true;
            this.cmbBx_ResetSel5.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel5.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel5.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel5.Name = "cmbBx_ResetSel5";
            this.cmbBx_ResetSel5.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel5.TabIndex = 24;
            this.cmbBx_ResetSel5.SelectedIndexChanged += new System.EventHandler(cmbBx_ResetSel5_SelectedIndexChanged);

            // 
            // lbl_ResetSel5
            // 
            this.lbl_ResetSel5.AutoSize = true;
            this.lbl_ResetSel5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel5.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel5.Name = "lbl_ResetSel5";
            this.lbl_ResetSel5.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel5.TabIndex = 23;
            this.lbl_ResetSel5.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg5
            // 
            this.lbl_HS_CounterReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg5.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg5.Name = "lbl_HS_CounterReg5";
            this.lbl_HS_CounterReg5.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg5.TabIndex = 22;
            this.lbl_HS_CounterReg5.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label96.Location = new System.Drawing.Point(355, 86);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(0, 13);
            this.label96.TabIndex = 21;
            // 
            // cmb_ConfigurationModeX5
            // 
            this.cmb_ConfigurationModeX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX5.FormattingEnabled = true;
            this.cmb_ConfigurationModeX5.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX5.Name = "cmb_ConfigurationModeX5";
            this.cmb_ConfigurationModeX5.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX5.TabIndex = 20;
            this.cmb_ConfigurationModeX5.SelectedIndexChanged += new System.EventHandler(ConfigurationModeX5_SelectedIndexChanged);

            // 
            // lbl_ConfigMode5
            // 
            this.lbl_ConfigMode5.AutoSize = true;
            this.lbl_ConfigMode5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode5.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode5.Name = "lbl_ConfigMode5";
            this.lbl_ConfigMode5.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode5.TabIndex = 19;
            this.lbl_ConfigMode5.Text = "Configuration Mode";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label98.Location = new System.Drawing.Point(329, 216);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(0, 13);
            this.label98.TabIndex = 10;
            // 
            // lbl_countingDirection5
            // 
            this.lbl_countingDirection5.AutoSize = true;
            this.lbl_countingDirection5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection5.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection5.Name = "lbl_countingDirection5";
            this.lbl_countingDirection5.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection5.TabIndex = 15;
            this.lbl_countingDirection5.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX5
            // 
            this.cmbBx_CountingDirectionX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_CountingDirectionX5.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX5.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX5.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX5.Name = "cmbBx_CountingDirectionX5";
            this.cmbBx_CountingDirectionX5.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX5.TabIndex = 14;
            // 
            // lbl_edgeSelection5
            // 
            this.lbl_edgeSelection5.AutoSize = true;
            this.lbl_edgeSelection5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_edgeSelection5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection5.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection5.Name = "lbl_edgeSelection5";
            this.lbl_edgeSelection5.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection5.TabIndex = 13;
            this.lbl_edgeSelection5.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl5
            // 
            this.lbl_HS_Input_EnbleControl5.AutoSize = true;
            this.lbl_HS_Input_EnbleControl5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_HS_Input_EnbleControl5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl5.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl5.Name = "lbl_HS_Input_EnbleControl5";
            this.lbl_HS_Input_EnbleControl5.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl5.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl5.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX5
            // 
            this.cmbBx_EdgeSelectionX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_EdgeSelectionX5.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX5.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX5.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX5.Name = "cmbBx_EdgeSelectionX5";
            this.cmbBx_EdgeSelectionX5.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX5.TabIndex = 11;
            // 
            // btn_Close
            // 
            this.btn_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Close.Location = new System.Drawing.Point(435, 629);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(72, 21);
            this.btn_Close.TabIndex = 67;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(btn_Close_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Reset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Reset.Location = new System.Drawing.Point(23, 629);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(64, 21);
            this.btn_Reset.TabIndex = 68;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(btn_Reset_Click);
            // 
            // FrmHSC_FLBaseCustomised
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 662);
            this.Controls.Add(this.btn_Configure);
            this.Controls.Add(this.TBC_ChannelNo);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Reset);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHSC_FLBaseCustomised";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmHSC_FLBaseCustomised";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(btn_Close_Click);
            this.Load += new System.EventHandler(HSC_FLBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg7)).EndInit();
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.tabpage_X6.ResumeLayout(false);
            this.grpBx_ConfigureX6.ResumeLayout(false);
            this.grpBx_ConfigureX6.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg6)).EndInit();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.grpBx_select6.ResumeLayout(false);
            this.grpBx_select6.PerformLayout();
            this.grpBx_executeLadder6.ResumeLayout(false);
            this.grpBx_executeLadder6.PerformLayout();
            this.grpBx_forceOP_control6.ResumeLayout(false);
            this.grpBx_forceOP_control6.PerformLayout();
            this.grpBx_ConfigureX7.ResumeLayout(false);
            this.grpBx_ConfigureX7.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue7)).EndInit();
            this.grpBx_select7.ResumeLayout(false);
            this.grpBx_select7.PerformLayout();
            this.grpBx_executeLadder7.ResumeLayout(false);
            this.grpBx_executeLadder7.PerformLayout();
            this.grpBx_forceOP_control7.ResumeLayout(false);
            this.grpBx_forceOP_control7.PerformLayout();
            this.tabpage_X7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg4)).EndInit();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.grpBx_ConfigureX4.ResumeLayout(false);
            this.grpBx_ConfigureX4.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue4)).EndInit();
            this.grpBx_select4.ResumeLayout(false);
            this.grpBx_select4.PerformLayout();
            this.grpBx_executeLadder4.ResumeLayout(false);
            this.grpBx_executeLadder4.PerformLayout();
            this.grpBx_forceOP_control4.ResumeLayout(false);
            this.grpBx_forceOP_control4.PerformLayout();
            this.tabpage_X4.ResumeLayout(false);
            this.grpBx_ConfigureX3.ResumeLayout(false);
            this.grpBx_ConfigureX3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg3)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue3)).EndInit();
            this.grpBx_select3.ResumeLayout(false);
            this.grpBx_select3.PerformLayout();
            this.grpBx_executeLadder3.ResumeLayout(false);
            this.grpBx_executeLadder3.PerformLayout();
            this.grpBx_forceOP_control3.ResumeLayout(false);
            this.grpBx_forceOP_control3.PerformLayout();
            this.tabpage_X3.ResumeLayout(false);
            this.grpBx_select2.ResumeLayout(false);
            this.grpBx_select2.PerformLayout();
            this.grpBx_executeLadder2.ResumeLayout(false);
            this.grpBx_executeLadder2.PerformLayout();
            this.grpBx_forceOP_control2.ResumeLayout(false);
            this.grpBx_forceOP_control2.PerformLayout();
            this.tabPage_X1.ResumeLayout(false);
            this.grpBx_ConfigureX1.ResumeLayout(false);
            this.grpBx_ConfigureX1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue1)).EndInit();
            this.grpBx_select1.ResumeLayout(false);
            this.grpBx_select1.PerformLayout();
            this.grpBx_executeLadder1.ResumeLayout(false);
            this.grpBx_executeLadder1.PerformLayout();
            this.grpBx_forceOP_control1.ResumeLayout(false);
            this.grpBx_forceOP_control1.PerformLayout();
            this.TBC_ChannelNo.ResumeLayout(false);
            this.tabpage_X0.ResumeLayout(false);
            this.grpBx_ConfigureX0.ResumeLayout(false);
            this.grpBx_ConfigureX0.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue)).EndInit();
            this.grpBx_select.ResumeLayout(false);
            this.grpBx_select.PerformLayout();
            this.grpBx_executeLadder.ResumeLayout(false);
            this.grpBx_executeLadder.PerformLayout();
            this.grpBx_forceOP_control.ResumeLayout(false);
            this.grpBx_forceOP_control.PerformLayout();
            this.tabpage_X2.ResumeLayout(false);
            this.grpBx_ConfigureX2.ResumeLayout(false);
            this.grpBx_ConfigureX2.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg2)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue2)).EndInit();
            this.tabpage_X5.ResumeLayout(false);
            this.grpBx_ConfigureX5.ResumeLayout(false);
            this.grpBx_ConfigureX5.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg5)).EndInit();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue5)).EndInit();
            this.grpBx_select5.ResumeLayout(false);
            this.grpBx_select5.PerformLayout();
            this.grpBx_executeLadder5.ResumeLayout(false);
            this.grpBx_executeLadder5.PerformLayout();
            this.grpBx_forceOP_control5.ResumeLayout(false);
            this.grpBx_forceOP_control5.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
