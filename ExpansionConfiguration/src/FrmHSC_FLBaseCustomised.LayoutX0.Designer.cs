#pragma warning disable 1591

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised 
    {
        private void InitializeComponentPart5()
        {
            // 
            // cmbBx_EdgeSelectionX1
            // 
            this.cmbBx_EdgeSelectionX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_EdgeSelectionX1.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX1.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX1.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX1.Name = "cmbBx_EdgeSelectionX1";
            this.cmbBx_EdgeSelectionX1.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX1.TabIndex = 21;
            // 
            // TBC_ChannelNo
            // 
            this.TBC_ChannelNo.Controls.Add(this.tabpage_X0);
            this.TBC_ChannelNo.Controls.Add(this.tabPage_X1);
            this.TBC_ChannelNo.Controls.Add(this.tabpage_X2);
            this.TBC_ChannelNo.Controls.Add(this.tabpage_X3);
            this.TBC_ChannelNo.Controls.Add(this.tabpage_X4);
            this.TBC_ChannelNo.Controls.Add(this.tabpage_X5);
            this.TBC_ChannelNo.Controls.Add(this.tabpage_X6);
            this.TBC_ChannelNo.Controls.Add(this.tabpage_X7);
            this.TBC_ChannelNo.Location = new System.Drawing.Point(4, 4);
            this.TBC_ChannelNo.Name = "TBC_ChannelNo";
            this.TBC_ChannelNo.SelectedIndex = 0;
            this.TBC_ChannelNo.Size = new System.Drawing.Size(522, 622);
            this.TBC_ChannelNo.TabIndex = 66;
            this.TBC_ChannelNo.SelectedIndexChanged += new System.EventHandler(this.TBC_ChannelNo_SelectedIndexChanged);
            this.TBC_ChannelNo.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TBC_ChannelNo_Selecting);
            // 
            // tabpage_X0
            // 
            this.tabpage_X0.Controls.Add(this.grpBx_ConfigureX0);
            this.tabpage_X0.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X0.Name = "tabpage_X0";
            this.tabpage_X0.Padding = new System.Windows.Forms.Padding(3);
            this.tabpage_X0.Size = new System.Drawing.Size(514, 596);
            this.tabpage_X0.TabIndex = 0;
            this.tabpage_X0.Text = "X0";
            this.tabpage_X0.UseVisualStyleBackColor = true;
            // 
            // grpBx_ConfigureX0
            // 
            this.grpBx_ConfigureX0.Controls.Add(this.label10);
            this.grpBx_ConfigureX0.Controls.Add(this.label9);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_HSC_Physical_ResetNew);
            this.grpBx_ConfigureX0.Controls.Add(this.rbtn_HighFreqMode);
            this.grpBx_ConfigureX0.Controls.Add(this.rbtn_LowFreqMode);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_CountingDir);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_HSC_Physical_Reset);
            this.grpBx_ConfigureX0.Controls.Add(this.groupBox2);
            this.grpBx_ConfigureX0.Controls.Add(this.groupBox1);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_direction);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_ModeInput);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_Mxxx);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_HS_IP_control);
            this.grpBx_ConfigureX0.Controls.Add(this.cmbBx_HSInputControl);
            this.grpBx_ConfigureX0.Controls.Add(this.cmbBx_Modes);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_Mode);
            this.grpBx_ConfigureX0.Controls.Add(this.cmbBx_ResetSel);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_ResetSel);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_HS_CounterReg);
            this.grpBx_ConfigureX0.Controls.Add(this.HighspeedInputModeLabel);
            this.grpBx_ConfigureX0.Controls.Add(this.cmb_ConfigurationModeX0);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_ConfigMode);
            this.grpBx_ConfigureX0.Controls.Add(this.PresetvalueX0);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_countingDirection);
            this.grpBx_ConfigureX0.Controls.Add(this.cmbBx_CountingDirectionX0);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_edgeSelection);
            this.grpBx_ConfigureX0.Controls.Add(this.lbl_HS_Input_EnbleControl);
            this.grpBx_ConfigureX0.Controls.Add(this.cmbBx_EdgeSelectionX0);
            this.grpBx_ConfigureX0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX0.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX0.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX0.Name = "grpBx_ConfigureX0";
            this.grpBx_ConfigureX0.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX0.TabIndex = 4;
            this.grpBx_ConfigureX0.TabStop = false;
            this.grpBx_ConfigureX0.Text = "Configure Channel 1";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(77, 141);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 0);
            this.label10.TabIndex = 67;
            this.label10.Text = "Channel is eighter used as High Speed Counter or Hardware Interrupt";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(55, 141);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 0);
            this.label9.TabIndex = 66;
            this.label9.Text = "Channel is eighter used as High Speed Counter or Hardware Interrupt";
            // 
            // lbl_HSC_Physical_ResetNew
            // 
            this.lbl_HSC_Physical_ResetNew.AutoSize = true;
            this.lbl_HSC_Physical_ResetNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_ResetNew.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_ResetNew.Location = new System.Drawing.Point(356, 244);
            this.lbl_HSC_Physical_ResetNew.Name = "lbl_HSC_Physical_ResetNew";
            this.lbl_HSC_Physical_ResetNew.Size = new System.Drawing.Size(121, 13);
            this.lbl_HSC_Physical_ResetNew.TabIndex = 65;
            this.lbl_HSC_Physical_ResetNew.Text = "PhyResetEdgeSel : Mxx";
            // 
            // rbtn_HighFreqMode
            // 
            this.rbtn_HighFreqMode.AutoSize = true;
            this.rbtn_HighFreqMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_HighFreqMode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode.Name = "rbtn_HighFreqMode";
            this.rbtn_HighFreqMode.Size = new System.Drawing.Size(174, 17);
            this.rbtn_HighFreqMode.TabIndex = 64;
            this.rbtn_HighFreqMode.TabStop = true;
            this.rbtn_HighFreqMode.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode.UseVisualStyleBackColor = true;
            this.rbtn_HighFreqMode.CheckedChanged += new System.EventHandler(this.rbtn_HighFreqMode_CheckedChanged);
            // 
            // rbtn_LowFreqMode
            // 
            this.rbtn_LowFreqMode.AutoSize = true;
            this.rbtn_LowFreqMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_LowFreqMode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode.Name = "rbtn_LowFreqMode";
            this.rbtn_LowFreqMode.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode.TabIndex = 63;
            this.rbtn_LowFreqMode.TabStop = true;
            this.rbtn_LowFreqMode.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode.UseVisualStyleBackColor = true;
            // 
            // lbl_CountingDir
            // 
            this.lbl_CountingDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir.Name = "lbl_CountingDir";
            this.lbl_CountingDir.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir.TabIndex = 62;
            this.lbl_CountingDir.Text = "Direction Control Bit : Mxxxxx";
            // 
            // lbl_HSC_Physical_Reset
            // 
            this.lbl_HSC_Physical_Reset.AutoSize = true;
            this.lbl_HSC_Physical_Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset.Location = new System.Drawing.Point(356, 226);
            this.lbl_HSC_Physical_Reset.Name = "lbl_HSC_Physical_Reset";
            this.lbl_HSC_Physical_Reset.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset.TabIndex = 61;
            this.lbl_HSC_Physical_Reset.Text = "HSC Physical Reset: Xx";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.NUD_RateSpanReg);
            this.groupBox2.Controls.Add(this.lbl_pulsesPerScanReg);
            this.groupBox2.Controls.Add(this.lbl_rateReg);
            this.groupBox2.Controls.Add(this.lbl_ms);
            this.groupBox2.Controls.Add(this.lbl_RateSpan);
            this.groupBox2.Controls.Add(this.chkBx_Rate);
            this.groupBox2.Controls.Add(this.lbl_RateCal);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox2.Location = new System.Drawing.Point(15, 258);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(471, 84);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg
            // 
            this.NUD_RateSpanReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg.Location = new System.Drawing.Point(200, 53);
            this.NUD_RateSpanReg.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_RateSpanReg.Name = "NUD_RateSpanReg";
            this.NUD_RateSpanReg.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg.TabIndex = 8;
            // 
            // lbl_pulsesPerScanReg
            // 
            this.lbl_pulsesPerScanReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg.Name = "lbl_pulsesPerScanReg";
            this.lbl_pulsesPerScanReg.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg.TabIndex = 65;
            this.lbl_pulsesPerScanReg.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg
            // 
            this.lbl_rateReg.AutoSize = true;
            this.lbl_rateReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg.Name = "lbl_rateReg";
            this.lbl_rateReg.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg.TabIndex = 64;
            this.lbl_rateReg.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms
            // 
            this.lbl_ms.AutoSize = true;
            this.lbl_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms.Name = "lbl_ms";
            this.lbl_ms.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms.TabIndex = 63;
            this.lbl_ms.Text = "ms";
            // 
            // lbl_RateSpan
            // 
            this.lbl_RateSpan.AutoSize = true;
            this.lbl_RateSpan.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan.Name = "lbl_RateSpan";
            this.lbl_RateSpan.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan.TabIndex = 60;
            this.lbl_RateSpan.Text = "Rate Span Register";
            // 
            // chkBx_Rate
            // 
            this.chkBx_Rate.AutoSize = true;
            this.chkBx_Rate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate.Name = "chkBx_Rate";
            this.chkBx_Rate.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate.TabIndex = 7;
            this.chkBx_Rate.UseVisualStyleBackColor = true;
            this.chkBx_Rate.CheckedChanged += new System.EventHandler(this.chkBx_Rate_CheckedChanged);
            // 
            // lbl_RateCal
            // 
            this.lbl_RateCal.AutoSize = true;
            this.lbl_RateCal.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal.Name = "lbl_RateCal";
            this.lbl_RateCal.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal.TabIndex = 58;
            this.lbl_RateCal.Text = "Rate Calculation";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.NUD_KPresetValue);
            this.groupBox1.Controls.Add(this.cmbBx_PresetValueX0);
            this.groupBox1.Controls.Add(this.lbl_presetValue);
            this.groupBox1.Controls.Add(this.grpBx_select);
            this.groupBox1.Controls.Add(this.chkBx_actionOnPreset);
            this.groupBox1.Controls.Add(this.lbl_actionOnPreset);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox1.Location = new System.Drawing.Point(15, 346);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(471, 229);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue
            // 
            this.NUD_KPresetValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_KPresetValue.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_KPresetValue.Name = "NUD_KPresetValue";
            this.NUD_KPresetValue.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue.TabIndex = 11;
            // 
            // cmbBx_PresetValueX0
            // 
            this.cmbBx_PresetValueX0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX0.FormattingEnabled = true;
            this.cmbBx_PresetValueX0.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX0.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW0013"});
            this.cmbBx_PresetValueX0.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX0.Name = "cmbBx_PresetValueX0";
            this.cmbBx_PresetValueX0.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX0.TabIndex = 10;
            this.cmbBx_PresetValueX0.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX0_SelectedIndexChanged);
            // 
            // lbl_presetValue
            // 
            this.lbl_presetValue.AutoSize = true;
            this.lbl_presetValue.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue.Name = "lbl_presetValue";
            this.lbl_presetValue.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue.TabIndex = 47;
            this.lbl_presetValue.Text = "Preset Value";
            // 
            // grpBx_select
            // 
            this.grpBx_select.Controls.Add(this.lbl_ForceControl0);
            this.grpBx_select.Controls.Add(this.rdbtn_ExecuteLogicCH0);
            this.grpBx_select.Controls.Add(this.rdbtn_forceOpCH0);
            this.grpBx_select.Controls.Add(this.grpBx_executeLadder);
            this.grpBx_select.Controls.Add(this.grpBx_forceOP_control);
            this.grpBx_select.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpBx_select.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select.Name = "grpBx_select";
            this.grpBx_select.Size = new System.Drawing.Size(443, 145);
            this.grpBx_select.TabIndex = 46;
            this.grpBx_select.TabStop = false;
            // 
            // lbl_ForceControl0
            // 
            this.lbl_ForceControl0.AutoSize = true;
            this.lbl_ForceControl0.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl0.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl0.Name = "lbl_ForceControl0";
            this.lbl_ForceControl0.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl0.TabIndex = 51;
            this.lbl_ForceControl0.Text = "Y0";
            // 
            // rdbtn_ExecuteLogicCH0
            // 
            this.rdbtn_ExecuteLogicCH0.AutoSize = true;
            this.rdbtn_ExecuteLogicCH0.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_ExecuteLogicCH0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH0.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH0.Name = "rdbtn_ExecuteLogicCH0";
            this.rdbtn_ExecuteLogicCH0.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH0.TabIndex = 13;
            this.rdbtn_ExecuteLogicCH0.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH0.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH0.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH0_CheckedChanged);
            // 
            // rdbtn_forceOpCH0
            // 
            this.rdbtn_forceOpCH0.AutoSize = true;
            this.rdbtn_forceOpCH0.Checked = true;
            this.rdbtn_forceOpCH0.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_forceOpCH0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH0.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH0.Name = "rdbtn_forceOpCH0";
            this.rdbtn_forceOpCH0.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH0.TabIndex = 12;
            this.rdbtn_forceOpCH0.TabStop = true;
            this.rdbtn_forceOpCH0.Text = "Force O/P Control";
            this.rdbtn_forceOpCH0.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH0.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH0_CheckedChanged);
            // 
            // grpBx_executeLadder
            // 
            this.grpBx_executeLadder.Controls.Add(this.label1);
            this.grpBx_executeLadder.Controls.Add(this.lbl_ExecuteLogicblock);
            this.grpBx_executeLadder.Controls.Add(this.cmb_ExecuteLogicBlock);
            this.grpBx_executeLadder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_executeLadder.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder.Name = "grpBx_executeLadder";
            this.grpBx_executeLadder.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder.TabIndex = 1;
            this.grpBx_executeLadder.TabStop = false;
            this.grpBx_executeLadder.Text = "Execute Interrupt Logic";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(5, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock
            // 
            this.lbl_ExecuteLogicblock.AutoSize = true;
            this.lbl_ExecuteLogicblock.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock.Name = "lbl_ExecuteLogicblock";
            this.lbl_ExecuteLogicblock.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock.TabIndex = 32;
            this.lbl_ExecuteLogicblock.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock
            // 
            this.cmb_ExecuteLogicBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock.Name = "cmb_ExecuteLogicBlock";
            this.cmb_ExecuteLogicBlock.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock.TabIndex = 16;
            this.cmb_ExecuteLogicBlock.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock_SelectedIndexChanged);
            // 
            // grpBx_forceOP_control
            // 
            this.grpBx_forceOP_control.Controls.Add(this.rbtn_turnOff_preset);
            this.grpBx_forceOP_control.Controls.Add(this.rbtn_turnOn_preset);
            this.grpBx_forceOP_control.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_forceOP_control.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control.Name = "grpBx_forceOP_control";
            this.grpBx_forceOP_control.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control.TabIndex = 0;
            this.grpBx_forceOP_control.TabStop = false;
            this.grpBx_forceOP_control.Text = "Force O/P Control";
            // 
            // rbtn_turnOff_preset
            // 
            this.rbtn_turnOff_preset.AutoSize = true;
            this.rbtn_turnOff_preset.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOff_preset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset.Name = "rbtn_turnOff_preset";
            this.rbtn_turnOff_preset.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset.TabIndex = 15;
            this.rbtn_turnOff_preset.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset.UseVisualStyleBackColor = true;
            // 
            // rbtn_turnOn_preset
            // 
            this.rbtn_turnOn_preset.AutoSize = true;
            this.rbtn_turnOn_preset.Checked = true;
            this.rbtn_turnOn_preset.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOn_preset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset.Name = "rbtn_turnOn_preset";
            this.rbtn_turnOn_preset.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset.TabIndex = 14;
            this.rbtn_turnOn_preset.TabStop = true;
            this.rbtn_turnOn_preset.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset.UseVisualStyleBackColor = true;
            // 
            // chkBx_actionOnPreset
            // 
            this.chkBx_actionOnPreset.AutoSize = true;
            this.chkBx_actionOnPreset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkBx_actionOnPreset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset.Name = "chkBx_actionOnPreset";
            this.chkBx_actionOnPreset.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset.TabIndex = 9;
            this.chkBx_actionOnPreset.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset_CheckedChanged);
            // 
            // lbl_actionOnPreset
            // 
            this.lbl_actionOnPreset.AutoSize = true;
            this.lbl_actionOnPreset.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset.Name = "lbl_actionOnPreset";
            this.lbl_actionOnPreset.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset.TabIndex = 44;
            this.lbl_actionOnPreset.Text = "Action On Preset";
            // 
            // lbl_direction
            // 
            this.lbl_direction.AutoSize = true;
            this.lbl_direction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction.Name = "lbl_direction";
            this.lbl_direction.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction.TabIndex = 44;
            // 
            // lbl_ModeInput
            // 
            this.lbl_ModeInput.AutoSize = true;
            this.lbl_ModeInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput.Name = "lbl_ModeInput";
            this.lbl_ModeInput.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput.TabIndex = 43;
            // 
            // lbl_Mxxx
            // 
            this.lbl_Mxxx.AutoSize = true;
            this.lbl_Mxxx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx.Location = new System.Drawing.Point(356, 231);
            this.lbl_Mxxx.Name = "lbl_Mxxx";
            this.lbl_Mxxx.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx.TabIndex = 41;
            this.lbl_Mxxx.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control
            // 
            this.lbl_HS_IP_control.AutoSize = true;
            this.lbl_HS_IP_control.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control.Name = "lbl_HS_IP_control";
            this.lbl_HS_IP_control.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control.TabIndex = 39;
            this.lbl_HS_IP_control.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl
            // 
            this.cmbBx_HSInputControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl.FormattingEnabled = true;
            this.cmbBx_HSInputControl.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl.Name = "cmbBx_HSInputControl";
            this.cmbBx_HSInputControl.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl.TabIndex = 1;
            this.cmbBx_HSInputControl.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl_SelectedIndexChanged);
            // 
            // cmbBx_Modes
            // 
            this.cmbBx_Modes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes.FormattingEnabled = true;
            this.cmbBx_Modes.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes.Name = "cmbBx_Modes";
            this.cmbBx_Modes.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes.TabIndex = 3;
            this.cmbBx_Modes.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes_SelectedIndexChanged);
            // 
            // lbl_Mode
            // 
            this.lbl_Mode.AutoSize = true;
            this.lbl_Mode.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode.Name = "lbl_Mode";
            this.lbl_Mode.Size = new System.Drawing.Size(44, 15);
            this.lbl_Mode.TabIndex = 32;
            this.lbl_Mode.Text = "Modes";
            // 
            // cmbBx_ResetSel
            // 
            this.cmbBx_ResetSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel.FormattingEnabled = true;
            this.cmbBx_ResetSel.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel.Name = "cmbBx_ResetSel";
            this.cmbBx_ResetSel.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel.TabIndex = 6;
            this.cmbBx_ResetSel.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel_SelectedIndexChanged);
            // 
            // lbl_ResetSel
            // 
            this.lbl_ResetSel.AutoSize = true;
            this.lbl_ResetSel.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel.Name = "lbl_ResetSel";
            this.lbl_ResetSel.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel.TabIndex = 23;
            this.lbl_ResetSel.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg
            // 
            this.lbl_HS_CounterReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg.Name = "lbl_HS_CounterReg";
            this.lbl_HS_CounterReg.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg.TabIndex = 22;
            this.lbl_HS_CounterReg.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // HighspeedInputModeLabel
            // 
            this.HighspeedInputModeLabel.AutoSize = true;
            this.HighspeedInputModeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.HighspeedInputModeLabel.Location = new System.Drawing.Point(355, 86);
            this.HighspeedInputModeLabel.Name = "HighspeedInputModeLabel";
            this.HighspeedInputModeLabel.Size = new System.Drawing.Size(0, 13);
            this.HighspeedInputModeLabel.TabIndex = 21;
            // 
            // cmb_ConfigurationModeX0
            // 
            this.cmb_ConfigurationModeX0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX0.FormattingEnabled = true;
            this.cmb_ConfigurationModeX0.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX0.Name = "cmb_ConfigurationModeX0";
            this.cmb_ConfigurationModeX0.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX0.TabIndex = 2;
            this.cmb_ConfigurationModeX0.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX0_SelectedIndexChanged);
            // 
            // lbl_ConfigMode
            // 
            this.lbl_ConfigMode.AutoSize = true;
            this.lbl_ConfigMode.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode.Name = "lbl_ConfigMode";
            this.lbl_ConfigMode.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode.TabIndex = 19;
            this.lbl_ConfigMode.Text = "Configuration Mode";
            // 
            // PresetvalueX0
            // 
            this.PresetvalueX0.AutoSize = true;
            this.PresetvalueX0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PresetvalueX0.Location = new System.Drawing.Point(329, 218);
            this.PresetvalueX0.Name = "PresetvalueX0";
            this.PresetvalueX0.Size = new System.Drawing.Size(0, 13);
            this.PresetvalueX0.TabIndex = 10;
            // 
            // lbl_countingDirection
            // 
            this.lbl_countingDirection.AutoSize = true;
            this.lbl_countingDirection.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection.Name = "lbl_countingDirection";
            this.lbl_countingDirection.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection.TabIndex = 15;
            this.lbl_countingDirection.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX0
            // 
            this.cmbBx_CountingDirectionX0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_CountingDirectionX0.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX0.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX0.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX0.Name = "cmbBx_CountingDirectionX0";
            this.cmbBx_CountingDirectionX0.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX0.TabIndex = 5;
            // 
            // lbl_edgeSelection
            // 
            this.lbl_edgeSelection.AutoSize = true;
            this.lbl_edgeSelection.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_edgeSelection.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection.Name = "lbl_edgeSelection";
            this.lbl_edgeSelection.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection.TabIndex = 13;
            this.lbl_edgeSelection.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl
            // 
            this.lbl_HS_Input_EnbleControl.AutoSize = true;
            this.lbl_HS_Input_EnbleControl.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_HS_Input_EnbleControl.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl.Name = "lbl_HS_Input_EnbleControl";
            this.lbl_HS_Input_EnbleControl.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX0
            // 
            this.cmbBx_EdgeSelectionX0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_EdgeSelectionX0.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX0.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX0.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX0.Name = "cmbBx_EdgeSelectionX0";
            this.cmbBx_EdgeSelectionX0.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX0.TabIndex = 4;
            this.cmbBx_EdgeSelectionX0.SelectedIndexChanged += new System.EventHandler(this.cmbBx_EdgeSelectionX0_SelectedIndexChanged);
            // 
            // tabpage_X2
            // 
            this.tabpage_X2.Controls.Add(this.grpBx_ConfigureX2);
            this.tabpage_X2.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X2.Name = "tabpage_X2";
            this.tabpage_X2.Size = new System.Drawing.Size(514, 596);
            this.tabpage_X2.TabIndex = 2;
            this.tabpage_X2.Text = "X2";
            this.tabpage_X2.UseVisualStyleBackColor = true;
            // 
            // grpBx_ConfigureX2
            // 
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_HSC_Physical_Reset2New);
            this.grpBx_ConfigureX2.Controls.Add(this.rbtn_HighFreqMode2);
            this.grpBx_ConfigureX2.Controls.Add(this.rbtn_LowFreqMode2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_CountingDir2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_HSC_Physical_Reset2);
            this.grpBx_ConfigureX2.Controls.Add(this.groupBox12);
            this.grpBx_ConfigureX2.Controls.Add(this.groupBox13);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_direction2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_ModeInput2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_Mxxx2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_HS_IP_control2);
            this.grpBx_ConfigureX2.Controls.Add(this.cmbBx_HSInputControl2);
            this.grpBx_ConfigureX2.Controls.Add(this.cmbBx_Modes2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_Mode2);
            this.grpBx_ConfigureX2.Controls.Add(this.cmbBx_ResetSel2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_ResetSel2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_HS_CounterReg2);
            this.grpBx_ConfigureX2.Controls.Add(this.label52);
            this.grpBx_ConfigureX2.Controls.Add(this.cmb_ConfigurationModeX2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_ConfigMode2);
            this.grpBx_ConfigureX2.Controls.Add(this.label54);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_countingDirection2);
            this.grpBx_ConfigureX2.Controls.Add(this.cmbBx_CountingDirectionX2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_edgeSelection2);
            this.grpBx_ConfigureX2.Controls.Add(this.lbl_HS_Input_EnbleControl2);
            this.grpBx_ConfigureX2.Controls.Add(this.cmbBx_EdgeSelectionX2);
            this.grpBx_ConfigureX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX2.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX2.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX2.Name = "grpBx_ConfigureX2";
            this.grpBx_ConfigureX2.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX2.TabIndex = 3;
            this.grpBx_ConfigureX2.TabStop = false;
            this.grpBx_ConfigureX2.Text = "Configure Channel 3";
            // 
            // lbl_HSC_Physical_Reset2New
            // 
            this.lbl_HSC_Physical_Reset2New.AutoSize = true;
            this.lbl_HSC_Physical_Reset2New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset2New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset2New.Location = new System.Drawing.Point(356, 247);
            this.lbl_HSC_Physical_Reset2New.Name = "lbl_HSC_Physical_Reset2New";
            this.lbl_HSC_Physical_Reset2New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset2New.TabIndex = 69;
            this.lbl_HSC_Physical_Reset2New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // rbtn_HighFreqMode2
            // 
            this.rbtn_HighFreqMode2.AutoSize = true;
            this.rbtn_HighFreqMode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_HighFreqMode2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode2.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode2.Name = "rbtn_HighFreqMode2";
            this.rbtn_HighFreqMode2.Size = new System.Drawing.Size(174, 17);
            this.rbtn_HighFreqMode2.TabIndex = 68;
            this.rbtn_HighFreqMode2.TabStop = true;
            this.rbtn_HighFreqMode2.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode2.UseVisualStyleBackColor = true;
            this.rbtn_HighFreqMode2.CheckedChanged += new System.EventHandler(this.rbtn_HighFreqMode2_CheckedChanged);
            // 
            // rbtn_LowFreqMode2
            // 
            this.rbtn_LowFreqMode2.AutoSize = true;
            this.rbtn_LowFreqMode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_LowFreqMode2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode2.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode2.Name = "rbtn_LowFreqMode2";
            this.rbtn_LowFreqMode2.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode2.TabIndex = 67;
            this.rbtn_LowFreqMode2.TabStop = true;
            this.rbtn_LowFreqMode2.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode2.UseVisualStyleBackColor = true;
            // 
            // lbl_CountingDir2
            // 
            this.lbl_CountingDir2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir2.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir2.Name = "lbl_CountingDir2";
            this.lbl_CountingDir2.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir2.TabIndex = 64;
            this.lbl_CountingDir2.Text = "Direction Control Bit : Mxxxxx";
            // 
            // lbl_HSC_Physical_Reset2
            // 
            this.lbl_HSC_Physical_Reset2.AutoSize = true;
            this.lbl_HSC_Physical_Reset2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset2.Location = new System.Drawing.Point(356, 229);
            this.lbl_HSC_Physical_Reset2.Name = "lbl_HSC_Physical_Reset2";
            this.lbl_HSC_Physical_Reset2.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset2.TabIndex = 63;
            this.lbl_HSC_Physical_Reset2.Text = "HSC Physical Reset: Xx";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.NUD_RateSpanReg2);
            this.groupBox12.Controls.Add(this.lbl_pulsesPerScanReg2);
            this.groupBox12.Controls.Add(this.lbl_rateReg2);
            this.groupBox12.Controls.Add(this.lbl_ms2);
            this.groupBox12.Controls.Add(this.lbl_RateSpan2);
            this.groupBox12.Controls.Add(this.chkBx_Rate2);
            this.groupBox12.Controls.Add(this.lbl_RateCal2);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox12.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox12.Location = new System.Drawing.Point(15, 258);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(471, 84);
            this.groupBox12.TabIndex = 60;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg2
            // 
            this.NUD_RateSpanReg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg2.Location = new System.Drawing.Point(200, 53);
            this.NUD_RateSpanReg2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_RateSpanReg2.Name = "NUD_RateSpanReg2";
            this.NUD_RateSpanReg2.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg2.TabIndex = 8;
            // 
            // lbl_pulsesPerScanReg2
            // 
            this.lbl_pulsesPerScanReg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_pulsesPerScanReg2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg2.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg2.Name = "lbl_pulsesPerScanReg2";
            this.lbl_pulsesPerScanReg2.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg2.TabIndex = 65;
            this.lbl_pulsesPerScanReg2.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg2
            // 
            this.lbl_rateReg2.AutoSize = true;
            this.lbl_rateReg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_rateReg2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg2.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg2.Name = "lbl_rateReg2";
            this.lbl_rateReg2.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg2.TabIndex = 64;
            this.lbl_rateReg2.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms2
            // 
            this.lbl_ms2.AutoSize = true;
            this.lbl_ms2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms2.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms2.Name = "lbl_ms2";
            this.lbl_ms2.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms2.TabIndex = 63;
            this.lbl_ms2.Text = "ms";
            // 
            // lbl_RateSpan2
            // 
            this.lbl_RateSpan2.AutoSize = true;
            this.lbl_RateSpan2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateSpan2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan2.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan2.Name = "lbl_RateSpan2";
            this.lbl_RateSpan2.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan2.TabIndex = 60;
            this.lbl_RateSpan2.Text = "Rate Span Register";
            // 
            // chkBx_Rate2
            // 
            this.chkBx_Rate2.AutoSize = true;
            this.chkBx_Rate2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate2.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate2.Name = "chkBx_Rate2";
            this.chkBx_Rate2.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate2.TabIndex = 7;
            this.chkBx_Rate2.UseVisualStyleBackColor = true;
            this.chkBx_Rate2.CheckedChanged += new System.EventHandler(this.chkBx_Rate2_CheckedChanged);
            // 
            // lbl_RateCal2
            // 
            this.lbl_RateCal2.AutoSize = true;
            this.lbl_RateCal2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_RateCal2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal2.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal2.Name = "lbl_RateCal2";
            this.lbl_RateCal2.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal2.TabIndex = 58;
            this.lbl_RateCal2.Text = "Rate Calculation";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.NUD_KPresetValue2);
            this.groupBox13.Controls.Add(this.cmbBx_PresetValueX2);
            this.groupBox13.Controls.Add(this.lbl_presetValue2);
            this.groupBox13.Controls.Add(this.grpBx_select2);
            this.groupBox13.Controls.Add(this.chkBx_actionOnPreset2);
            this.groupBox13.Controls.Add(this.lbl_actionOnPreset2);
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox13.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox13.Location = new System.Drawing.Point(15, 346);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(471, 229);
            this.groupBox13.TabIndex = 59;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue2
            // 
            this.NUD_KPresetValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue2.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_KPresetValue2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_KPresetValue2.Name = "NUD_KPresetValue2";
            this.NUD_KPresetValue2.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue2.TabIndex = 11;
            // 
            // cmbBx_PresetValueX2
            // 
            this.cmbBx_PresetValueX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX2.FormattingEnabled = true;
            this.cmbBx_PresetValueX2.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX2.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW0043"});
            this.cmbBx_PresetValueX2.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX2.Name = "cmbBx_PresetValueX2";
            this.cmbBx_PresetValueX2.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX2.TabIndex = 10;
            this.cmbBx_PresetValueX2.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX2_SelectedIndexChanged);
            // 
            // lbl_presetValue2
            // 
            this.lbl_presetValue2.AutoSize = true;
            this.lbl_presetValue2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue2.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue2.Name = "lbl_presetValue2";
            this.lbl_presetValue2.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue2.TabIndex = 47;
            this.lbl_presetValue2.Text = "Preset Value";
            // 
            // tabpage_X5
            // 
            this.tabpage_X5.Controls.Add(this.grpBx_ConfigureX5);
            this.tabpage_X5.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X5.Name = "tabpage_X5";
            this.tabpage_X5.Size = new System.Drawing.Size(514, 596);
            this.tabpage_X5.TabIndex = 5;
            this.tabpage_X5.Text = "X5";
            this.tabpage_X5.UseVisualStyleBackColor = true;
            // 
            // grpBx_ConfigureX5
            // 
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_HSC_Physical_Reset5New);
            this.grpBx_ConfigureX5.Controls.Add(this.rbtn_HighFreqMode5);
            this.grpBx_ConfigureX5.Controls.Add(this.rbtn_LowFreqMode5);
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
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_Mode5);
            this.grpBx_ConfigureX5.Controls.Add(this.cmbBx_ResetSel5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_ResetSel5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_HS_CounterReg5);
            this.grpBx_ConfigureX5.Controls.Add(this.label96);
            this.grpBx_ConfigureX5.Controls.Add(this.cmb_ConfigurationModeX5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_ConfigMode5);
            this.grpBx_ConfigureX5.Controls.Add(this.label98);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_countingDirection5);
            this.grpBx_ConfigureX5.Controls.Add(this.cmbBx_CountingDirectionX5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_edgeSelection5);
            this.grpBx_ConfigureX5.Controls.Add(this.lbl_HS_Input_EnbleControl5);
            this.grpBx_ConfigureX5.Controls.Add(this.cmbBx_EdgeSelectionX5);
            this.grpBx_ConfigureX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX5.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX5.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX5.Name = "grpBx_ConfigureX5";
            this.grpBx_ConfigureX5.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX5.TabIndex = 5;
            this.grpBx_ConfigureX5.TabStop = false;
            this.grpBx_ConfigureX5.Text = "Configure Channel 6";
            // 
            // lbl_HSC_Physical_Reset5New
            // 
            this.lbl_HSC_Physical_Reset5New.AutoSize = true;
            this.lbl_HSC_Physical_Reset5New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset5New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset5New.Location = new System.Drawing.Point(356, 247);
            this.lbl_HSC_Physical_Reset5New.Name = "lbl_HSC_Physical_Reset5New";
            this.lbl_HSC_Physical_Reset5New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset5New.TabIndex = 75;
            this.lbl_HSC_Physical_Reset5New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // rbtn_HighFreqMode5
            // 
            this.rbtn_HighFreqMode5.AutoSize = true;
            this.rbtn_HighFreqMode5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_HighFreqMode5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode5.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode5.Name = "rbtn_HighFreqMode5";
            this.rbtn_HighFreqMode5.Size = new System.Drawing.Size(174, 17);
        }
    }
}
