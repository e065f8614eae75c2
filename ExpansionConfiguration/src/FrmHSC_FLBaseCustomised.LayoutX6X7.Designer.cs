namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            this.cmb_ExecuteLogicBlock6.TabIndex = 31;
            this.cmb_ExecuteLogicBlock6.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock6_SelectedIndexChanged);
            // 
            // grpBx_forceOP_control6
            // 
            this.grpBx_forceOP_control6.Controls.Add(this.rbtn_turnOff_preset6);
            this.grpBx_forceOP_control6.Controls.Add(this.rbtn_turnOn_preset6);
            this.grpBx_forceOP_control6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_forceOP_control6.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control6.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control6.Name = "grpBx_forceOP_control6";
            this.grpBx_forceOP_control6.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control6.TabIndex = 0;
            this.grpBx_forceOP_control6.TabStop = false;
            this.grpBx_forceOP_control6.Text = "Force O/P Control";
            // 
            // rbtn_turnOff_preset6
            // 
            this.rbtn_turnOff_preset6.AutoSize = true;
            this.rbtn_turnOff_preset6.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOff_preset6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset6.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset6.Name = "rbtn_turnOff_preset6";
            this.rbtn_turnOff_preset6.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset6.TabIndex = 2;
            this.rbtn_turnOff_preset6.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset6.UseVisualStyleBackColor = true;
            // 
            // rbtn_turnOn_preset6
            // 
            this.rbtn_turnOn_preset6.AutoSize = true;
            this.rbtn_turnOn_preset6.Checked = true;
            this.rbtn_turnOn_preset6.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOn_preset6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset6.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset6.Name = "rbtn_turnOn_preset6";
            this.rbtn_turnOn_preset6.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset6.TabIndex = 1;
            this.rbtn_turnOn_preset6.TabStop = true;
            this.rbtn_turnOn_preset6.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset6.UseVisualStyleBackColor = true;
            // 
            // chkBx_actionOnPreset6
            // 
            this.chkBx_actionOnPreset6.AutoSize = true;
            this.chkBx_actionOnPreset6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkBx_actionOnPreset6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset6.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset6.Name = "chkBx_actionOnPreset6";
            this.chkBx_actionOnPreset6.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset6.TabIndex = 45;
            this.chkBx_actionOnPreset6.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset6.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset6_CheckedChanged);
            // 
            // lbl_actionOnPreset6
            // 
            this.lbl_actionOnPreset6.AutoSize = true;
            this.lbl_actionOnPreset6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset6.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset6.Name = "lbl_actionOnPreset6";
            this.lbl_actionOnPreset6.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset6.TabIndex = 44;
            this.lbl_actionOnPreset6.Text = "Action On Preset";
            // 
            // lbl_direction6
            // 
            this.lbl_direction6.AutoSize = true;
            this.lbl_direction6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction6.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction6.Name = "lbl_direction6";
            this.lbl_direction6.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction6.TabIndex = 44;
            // 
            // lbl_ModeInput6
            // 
            this.lbl_ModeInput6.AutoSize = true;
            this.lbl_ModeInput6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput6.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput6.Name = "lbl_ModeInput6";
            this.lbl_ModeInput6.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput6.TabIndex = 43;
            // 
            // lbl_Mxxx6
            // 
            this.lbl_Mxxx6.AutoSize = true;
            this.lbl_Mxxx6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx6.Location = new System.Drawing.Point(356, 231);
            this.lbl_Mxxx6.Name = "lbl_Mxxx6";
            this.lbl_Mxxx6.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx6.TabIndex = 41;
            this.lbl_Mxxx6.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control6
            // 
            this.lbl_HS_IP_control6.AutoSize = true;
            this.lbl_HS_IP_control6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control6.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control6.Name = "lbl_HS_IP_control6";
            this.lbl_HS_IP_control6.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control6.TabIndex = 39;
            this.lbl_HS_IP_control6.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl6
            // 
            this.cmbBx_HSInputControl6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl6.FormattingEnabled = true;
            this.cmbBx_HSInputControl6.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl6.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl6.Name = "cmbBx_HSInputControl6";
            this.cmbBx_HSInputControl6.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl6.TabIndex = 38;
            this.cmbBx_HSInputControl6.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl6_SelectedIndexChanged);
            // 
            // cmbBx_Modes6
            // 
            this.cmbBx_Modes6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes6.FormattingEnabled = true;
            this.cmbBx_Modes6.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes6.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes6.Name = "cmbBx_Modes6";
            this.cmbBx_Modes6.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes6.TabIndex = 33;
            this.cmbBx_Modes6.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes6_SelectedIndexChanged);
            // 
            // lbl_Mode6
            // 
            this.lbl_Mode6.AutoSize = true;
            this.lbl_Mode6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode6.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode6.Name = "lbl_Mode6";
            this.lbl_Mode6.Size = new System.Drawing.Size(44, 15);
            this.lbl_Mode6.TabIndex = 32;
            this.lbl_Mode6.Text = "Modes";
            // 
            // cmbBx_ResetSel6
            // 
            this.cmbBx_ResetSel6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel6.FormattingEnabled = true;
            this.cmbBx_ResetSel6.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel6.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel6.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel6.Name = "cmbBx_ResetSel6";
            this.cmbBx_ResetSel6.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel6.TabIndex = 24;
            this.cmbBx_ResetSel6.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel6_SelectedIndexChanged);
            // 
            // lbl_ResetSel6
            // 
            this.lbl_ResetSel6.AutoSize = true;
            this.lbl_ResetSel6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel6.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel6.Name = "lbl_ResetSel6";
            this.lbl_ResetSel6.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel6.TabIndex = 23;
            this.lbl_ResetSel6.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg6
            // 
            this.lbl_HS_CounterReg6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg6.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg6.Name = "lbl_HS_CounterReg6";
            this.lbl_HS_CounterReg6.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg6.TabIndex = 22;
            this.lbl_HS_CounterReg6.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // cmb_ConfigurationModeX6
            // 
            this.cmb_ConfigurationModeX6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX6.FormattingEnabled = true;
            this.cmb_ConfigurationModeX6.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX6.Name = "cmb_ConfigurationModeX6";
            this.cmb_ConfigurationModeX6.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX6.TabIndex = 20;
            this.cmb_ConfigurationModeX6.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX6_SelectedIndexChanged);
            // 
            // lbl_ConfigMode6
            // 
            this.lbl_ConfigMode6.AutoSize = true;
            this.lbl_ConfigMode6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode6.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode6.Name = "lbl_ConfigMode6";
            this.lbl_ConfigMode6.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode6.TabIndex = 19;
            this.lbl_ConfigMode6.Text = "Configuration Mode";
            // 
            // lbl_countingDirection6
            // 
            this.lbl_countingDirection6.AutoSize = true;
            this.lbl_countingDirection6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection6.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection6.Name = "lbl_countingDirection6";
            this.lbl_countingDirection6.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection6.TabIndex = 15;
            this.lbl_countingDirection6.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX6
            // 
            this.cmbBx_CountingDirectionX6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_CountingDirectionX6.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX6.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX6.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX6.Name = "cmbBx_CountingDirectionX6";
            this.cmbBx_CountingDirectionX6.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX6.TabIndex = 14;
            // 
            // lbl_edgeSelection6
            // 
            this.lbl_edgeSelection6.AutoSize = true;
            this.lbl_edgeSelection6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_edgeSelection6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection6.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection6.Name = "lbl_edgeSelection6";
            this.lbl_edgeSelection6.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection6.TabIndex = 13;
            this.lbl_edgeSelection6.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl6
            // 
            this.lbl_HS_Input_EnbleControl6.AutoSize = true;
            this.lbl_HS_Input_EnbleControl6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_HS_Input_EnbleControl6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl6.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl6.Name = "lbl_HS_Input_EnbleControl6";
            this.lbl_HS_Input_EnbleControl6.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl6.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl6.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX6
            // 
            this.cmbBx_EdgeSelectionX6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_EdgeSelectionX6.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX6.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX6.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX6.Name = "cmbBx_EdgeSelectionX6";
            this.cmbBx_EdgeSelectionX6.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX6.TabIndex = 11;
            // 
            // grpBx_ConfigureX7
            // 
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_HSC_Physical_Reset7New);
            this.grpBx_ConfigureX7.Controls.Add(this.rbtn_HighFreqMode7);
            this.grpBx_ConfigureX7.Controls.Add(this.rbtn_LowFreqMode7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_CountingDir7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_HSC_Physical_Reset7);
            this.grpBx_ConfigureX7.Controls.Add(this.groupBox36);
            this.grpBx_ConfigureX7.Controls.Add(this.groupBox37);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_direction7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_ModeInput7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_Mxxx7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_HS_IP_control7);
            this.grpBx_ConfigureX7.Controls.Add(this.cmbBx_HSInputControl7);
            this.grpBx_ConfigureX7.Controls.Add(this.cmbBx_Modes7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_Mode7);
            this.grpBx_ConfigureX7.Controls.Add(this.cmbBx_ResetSel7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_ResetSel7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_HS_CounterReg7);
            this.grpBx_ConfigureX7.Controls.Add(this.cmb_ConfigurationModeX7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_ConfigMode7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_countingDirection7);
            this.grpBx_ConfigureX7.Controls.Add(this.cmbBx_CountingDirectionX7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_edgeSelection7);
            this.grpBx_ConfigureX7.Controls.Add(this.lbl_HS_Input_EnbleControl7);
            this.grpBx_ConfigureX7.Controls.Add(this.cmbBx_EdgeSelectionX7);
            this.grpBx_ConfigureX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_ConfigureX7.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grpBx_ConfigureX7.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX7.Name = "grpBx_ConfigureX7";
            this.grpBx_ConfigureX7.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX7.TabIndex = 6;
            this.grpBx_ConfigureX7.TabStop = false;
            this.grpBx_ConfigureX7.Text = "Configure Channel 8";
            // 
            // lbl_HSC_Physical_Reset7New
            // 
            this.lbl_HSC_Physical_Reset7New.AutoSize = true;
            this.lbl_HSC_Physical_Reset7New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset7New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset7New.Location = new System.Drawing.Point(356, 243);
            this.lbl_HSC_Physical_Reset7New.Name = "lbl_HSC_Physical_Reset7New";
            this.lbl_HSC_Physical_Reset7New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset7New.TabIndex = 79;
            this.lbl_HSC_Physical_Reset7New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // rbtn_HighFreqMode7
            // 
            this.rbtn_HighFreqMode7.AutoSize = true;
            this.rbtn_HighFreqMode7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_HighFreqMode7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode7.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode7.Name = "rbtn_HighFreqMode7";
            this.rbtn_HighFreqMode7.Size = new System.Drawing.Size(174, 17);
            this.rbtn_HighFreqMode7.TabIndex = 78;
            this.rbtn_HighFreqMode7.TabStop = true;
            this.rbtn_HighFreqMode7.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode7.UseVisualStyleBackColor = true;
            // 
            // rbtn_LowFreqMode7
            // 
            this.rbtn_LowFreqMode7.AutoSize = true;
            this.rbtn_LowFreqMode7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbtn_LowFreqMode7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode7.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode7.Name = "rbtn_LowFreqMode7";
            this.rbtn_LowFreqMode7.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode7.TabIndex = 77;
            this.rbtn_LowFreqMode7.TabStop = true;
            this.rbtn_LowFreqMode7.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode7.UseVisualStyleBackColor = true;
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.NUD_KPresetValue7);
            this.groupBox37.Controls.Add(this.cmbBx_PresetValueX7);
            this.groupBox37.Controls.Add(this.lbl_presetValue7);
            this.groupBox37.Controls.Add(this.grpBx_select7);
            this.groupBox37.Controls.Add(this.chkBx_actionOnPreset7);
            this.groupBox37.Controls.Add(this.lbl_actionOnPreset7);
            this.groupBox37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox37.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox37.Location = new System.Drawing.Point(15, 346);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(471, 229);
            this.groupBox37.TabIndex = 53;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue7
            // 
            this.NUD_KPresetValue7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue7.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue7.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_KPresetValue7.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_KPresetValue7.Name = "NUD_KPresetValue7";
            this.NUD_KPresetValue7.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue7.TabIndex = 67;
            // 
            // cmbBx_PresetValueX7
            // 
            this.cmbBx_PresetValueX7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_PresetValueX7.FormattingEnabled = true;
            this.cmbBx_PresetValueX7.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX7.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW1732"});
            this.cmbBx_PresetValueX7.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX7.Name = "cmbBx_PresetValueX7";
            this.cmbBx_PresetValueX7.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX7.TabIndex = 48;
            this.cmbBx_PresetValueX7.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX7_SelectedIndexChanged);
            // 
            // lbl_presetValue7
            // 
            this.lbl_presetValue7.AutoSize = true;
            this.lbl_presetValue7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_presetValue7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue7.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue7.Name = "lbl_presetValue7";
            this.lbl_presetValue7.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue7.TabIndex = 47;
            this.lbl_presetValue7.Text = "Preset Value";
            // 
            // grpBx_select7
            // 
            this.grpBx_select7.Controls.Add(this.lbl_ForceControl7);
            this.grpBx_select7.Controls.Add(this.rdbtn_ExecuteLogicCH7);
            this.grpBx_select7.Controls.Add(this.rdbtn_forceOpCH7);
            this.grpBx_select7.Controls.Add(this.grpBx_executeLadder7);
            this.grpBx_select7.Controls.Add(this.grpBx_forceOP_control7);
            this.grpBx_select7.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_select7.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select7.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select7.Name = "grpBx_select7";
            this.grpBx_select7.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select7.TabIndex = 46;
            this.grpBx_select7.TabStop = false;
            // 
            // lbl_ForceControl7
            // 
            this.lbl_ForceControl7.AutoSize = true;
            this.lbl_ForceControl7.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.lbl_ForceControl7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl7.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl7.Name = "lbl_ForceControl7";
            this.lbl_ForceControl7.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl7.TabIndex = 52;
            this.lbl_ForceControl7.Text = "Y7";
            // 
            // rdbtn_ExecuteLogicCH7
            // 
            this.rdbtn_ExecuteLogicCH7.AutoSize = true;
            this.rdbtn_ExecuteLogicCH7.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_ExecuteLogicCH7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH7.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH7.Name = "rdbtn_ExecuteLogicCH7";
            this.rdbtn_ExecuteLogicCH7.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH7.TabIndex = 51;
            this.rdbtn_ExecuteLogicCH7.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH7.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH7.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH7_CheckedChanged);
            // 
            // rdbtn_forceOpCH7
            // 
            this.rdbtn_forceOpCH7.AutoSize = true;
            this.rdbtn_forceOpCH7.Checked = true;
            this.rdbtn_forceOpCH7.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rdbtn_forceOpCH7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH7.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH7.Name = "rdbtn_forceOpCH7";
            this.rdbtn_forceOpCH7.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH7.TabIndex = 50;
            this.rdbtn_forceOpCH7.TabStop = true;
            this.rdbtn_forceOpCH7.Text = "Force O/P Control";
            this.rdbtn_forceOpCH7.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH7.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH7_CheckedChanged);
            // 
            // grpBx_executeLadder7
            // 
            this.grpBx_executeLadder7.Controls.Add(this.label8);
            this.grpBx_executeLadder7.Controls.Add(this.lbl_ExecuteLogicblock7);
            this.grpBx_executeLadder7.Controls.Add(this.cmb_ExecuteLogicBlock7);
            this.grpBx_executeLadder7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_executeLadder7.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder7.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder7.Name = "grpBx_executeLadder7";
            this.grpBx_executeLadder7.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder7.TabIndex = 1;
            this.grpBx_executeLadder7.TabStop = false;
            this.grpBx_executeLadder7.Text = "Execute Interrupt Logic";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label8.Location = new System.Drawing.Point(5, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock7
            // 
            this.lbl_ExecuteLogicblock7.AutoSize = true;
            this.lbl_ExecuteLogicblock7.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock7.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock7.Name = "lbl_ExecuteLogicblock7";
            this.lbl_ExecuteLogicblock7.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock7.TabIndex = 32;
            this.lbl_ExecuteLogicblock7.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock7
            // 
            this.cmb_ExecuteLogicBlock7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock7.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock7.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock7.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock7.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock7.Name = "cmb_ExecuteLogicBlock7";
            this.cmb_ExecuteLogicBlock7.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock7.TabIndex = 31;
            this.cmb_ExecuteLogicBlock7.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock7_SelectedIndexChanged);
            // 
            // grpBx_forceOP_control7
            // 
            this.grpBx_forceOP_control7.Controls.Add(this.rbtn_turnOff_preset7);
            this.grpBx_forceOP_control7.Controls.Add(this.rbtn_turnOn_preset7);
            this.grpBx_forceOP_control7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_forceOP_control7.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control7.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control7.Name = "grpBx_forceOP_control7";
            this.grpBx_forceOP_control7.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control7.TabIndex = 0;
            this.grpBx_forceOP_control7.TabStop = false;
            this.grpBx_forceOP_control7.Text = "Force O/P Control";
            // 
            // rbtn_turnOff_preset7
            // 
            this.rbtn_turnOff_preset7.AutoSize = true;
            this.rbtn_turnOff_preset7.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOff_preset7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset7.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset7.Name = "rbtn_turnOff_preset7";
            this.rbtn_turnOff_preset7.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset7.TabIndex = 2;
            this.rbtn_turnOff_preset7.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset7.UseVisualStyleBackColor = true;
            // 
            // rbtn_turnOn_preset7
            // 
            this.rbtn_turnOn_preset7.AutoSize = true;
            this.rbtn_turnOn_preset7.Checked = true;
            this.rbtn_turnOn_preset7.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOn_preset7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset7.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset7.Name = "rbtn_turnOn_preset7";
            this.rbtn_turnOn_preset7.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset7.TabIndex = 1;
            this.rbtn_turnOn_preset7.TabStop = true;
            this.rbtn_turnOn_preset7.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset7.UseVisualStyleBackColor = true;
            // 
            // chkBx_actionOnPreset7
            // 
            this.chkBx_actionOnPreset7.AutoSize = true;
            this.chkBx_actionOnPreset7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset7.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset7.Name = "chkBx_actionOnPreset7";
            this.chkBx_actionOnPreset7.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset7.TabIndex = 45;
            this.chkBx_actionOnPreset7.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset7.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset7_CheckedChanged);
            // 
            // lbl_actionOnPreset7
            // 
            this.lbl_actionOnPreset7.AutoSize = true;
            this.lbl_actionOnPreset7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset7.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset7.Name = "lbl_actionOnPreset7";
            this.lbl_actionOnPreset7.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset7.TabIndex = 44;
            this.lbl_actionOnPreset7.Text = "Action On Preset";
            // 
            // lbl_direction7
            // 
            this.lbl_direction7.AutoSize = true;
            this.lbl_direction7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction7.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction7.Name = "lbl_direction7";
            this.lbl_direction7.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction7.TabIndex = 44;
            // 
            // lbl_ModeInput7
            // 
            this.lbl_ModeInput7.AutoSize = true;
            this.lbl_ModeInput7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput7.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput7.Name = "lbl_ModeInput7";
            this.lbl_ModeInput7.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput7.TabIndex = 43;
            // 
            // lbl_Mxxx7
            // 
            this.lbl_Mxxx7.AutoSize = true;
            this.lbl_Mxxx7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx7.Location = new System.Drawing.Point(356, 231);
            this.lbl_Mxxx7.Name = "lbl_Mxxx7";
            this.lbl_Mxxx7.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx7.TabIndex = 41;
            this.lbl_Mxxx7.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control7
            // 
            this.lbl_HS_IP_control7.AutoSize = true;
            this.lbl_HS_IP_control7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control7.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control7.Name = "lbl_HS_IP_control7";
            this.lbl_HS_IP_control7.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control7.TabIndex = 39;
            this.lbl_HS_IP_control7.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl7
            // 
            this.cmbBx_HSInputControl7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl7.FormattingEnabled = true;
            this.cmbBx_HSInputControl7.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl7.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl7.Name = "cmbBx_HSInputControl7";
            this.cmbBx_HSInputControl7.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl7.TabIndex = 38;
            this.cmbBx_HSInputControl7.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl7_SelectedIndexChanged);
            // 
            // cmbBx_Modes7
            // 
            this.cmbBx_Modes7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes7.FormattingEnabled = true;
            this.cmbBx_Modes7.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes7.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes7.Name = "cmbBx_Modes7";
            this.cmbBx_Modes7.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes7.TabIndex = 33;
            this.cmbBx_Modes7.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes7_SelectedIndexChanged);
            // 
            // lbl_Mode7
            // 
            this.lbl_Mode7.AutoSize = true;
            this.lbl_Mode7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode7.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode7.Name = "lbl_Mode7";
            this.lbl_Mode7.Size = new System.Drawing.Size(44, 15);
            this.lbl_Mode7.TabIndex = 32;
            this.lbl_Mode7.Text = "Modes";
            // 
            // cmbBx_ResetSel7
            // 
            this.cmbBx_ResetSel7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel7.FormattingEnabled = true;
            this.cmbBx_ResetSel7.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel7.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel7.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel7.Name = "cmbBx_ResetSel7";
            this.cmbBx_ResetSel7.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel7.TabIndex = 24;
            this.cmbBx_ResetSel7.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel7_SelectedIndexChanged);
            // 
            // lbl_ResetSel7
            // 
            this.lbl_ResetSel7.AutoSize = true;
            this.lbl_ResetSel7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel7.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel7.Name = "lbl_ResetSel7";
            this.lbl_ResetSel7.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel7.TabIndex = 23;
            this.lbl_ResetSel7.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg7
            // 
            this.lbl_HS_CounterReg7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg7.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg7.Name = "lbl_HS_CounterReg7";
            this.lbl_HS_CounterReg7.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg7.TabIndex = 22;
            this.lbl_HS_CounterReg7.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // cmb_ConfigurationModeX7
            // 
            this.cmb_ConfigurationModeX7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX7.FormattingEnabled = true;
            this.cmb_ConfigurationModeX7.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX7.Name = "cmb_ConfigurationModeX7";
            this.cmb_ConfigurationModeX7.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX7.TabIndex = 20;
            this.cmb_ConfigurationModeX7.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX7_SelectedIndexChanged);
            // 
            // lbl_ConfigMode7
            // 
            this.lbl_ConfigMode7.AutoSize = true;
            this.lbl_ConfigMode7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode7.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode7.Name = "lbl_ConfigMode7";
            this.lbl_ConfigMode7.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode7.TabIndex = 19;
            this.lbl_ConfigMode7.Text = "Configuration Mode";
            // 
            // lbl_countingDirection7
            // 
            this.lbl_countingDirection7.AutoSize = true;
            this.lbl_countingDirection7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection7.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection7.Name = "lbl_countingDirection7";
            this.lbl_countingDirection7.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection7.TabIndex = 15;
            this.lbl_countingDirection7.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX7
            // 
            this.cmbBx_CountingDirectionX7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_CountingDirectionX7.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX7.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX7.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX7.Name = "cmbBx_CountingDirectionX7";
            this.cmbBx_CountingDirectionX7.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX7.TabIndex = 14;
            // 
            // lbl_edgeSelection7
            // 
            this.lbl_edgeSelection7.AutoSize = true;
            this.lbl_edgeSelection7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_edgeSelection7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection7.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection7.Name = "lbl_edgeSelection7";
            this.lbl_edgeSelection7.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection7.TabIndex = 13;
            this.lbl_edgeSelection7.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl7
            // 
            this.lbl_HS_Input_EnbleControl7.AutoSize = true;
            this.lbl_HS_Input_EnbleControl7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_HS_Input_EnbleControl7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl7.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl7.Name = "lbl_HS_Input_EnbleControl7";
            this.lbl_HS_Input_EnbleControl7.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl7.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl7.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX7
            // 
            this.cmbBx_EdgeSelectionX7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_EdgeSelectionX7.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX7.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX7.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX7.Name = "cmbBx_EdgeSelectionX7";
            this.cmbBx_EdgeSelectionX7.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX7.TabIndex = 11;
            // 
            // tabpage_X7
            // 
            this.tabpage_X7.Controls.Add(this.grpBx_ConfigureX7);
            this.tabpage_X7.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X7.Name = "tabpage_X7";
            this.tabpage_X7.Size = new System.Drawing.Size(514, 596);
            this.tabpage_X7.TabIndex = 7;
            this.tabpage_X7.Text = "X7";
            this.tabpage_X7.UseVisualStyleBackColor = true;
            // 
            // cmbBx_EdgeSelectionX3
            // 
            this.cmbBx_EdgeSelectionX3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_EdgeSelectionX3.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX3.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX3.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX3.Name = "cmbBx_EdgeSelectionX3";
            this.cmbBx_EdgeSelectionX3.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX3.TabIndex = 4;
            // 
            // lbl_direction2
            // 
            this.lbl_direction2.AutoSize = true;
            this.lbl_direction2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction2.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction2.Name = "lbl_direction2";
            this.lbl_direction2.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction2.TabIndex = 44;
            // 
            // lbl_ModeInput2
            // 
            this.lbl_ModeInput2.AutoSize = true;
            this.lbl_ModeInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput2.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput2.Name = "lbl_ModeInput2";
            this.lbl_ModeInput2.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput2.TabIndex = 43;
            // 
            // lbl_Mxxx2
            // 
            this.lbl_Mxxx2.AutoSize = true;
            this.lbl_Mxxx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx2.Location = new System.Drawing.Point(356, 231);
            this.lbl_Mxxx2.Name = "lbl_Mxxx2";
            this.lbl_Mxxx2.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx2.TabIndex = 41;
            this.lbl_Mxxx2.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control2
            // 
            this.lbl_HS_IP_control2.AutoSize = true;
            this.lbl_HS_IP_control2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control2.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control2.Name = "lbl_HS_IP_control2";
            this.lbl_HS_IP_control2.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control2.TabIndex = 39;
            this.lbl_HS_IP_control2.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl2
            // 
            this.cmbBx_HSInputControl2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl2.FormattingEnabled = true;
            this.cmbBx_HSInputControl2.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl2.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl2.Name = "cmbBx_HSInputControl2";
            this.cmbBx_HSInputControl2.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl2.TabIndex = 1;
            this.cmbBx_HSInputControl2.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl2_SelectedIndexChanged);
            // 
            // cmbBx_Modes2
            // 
            this.cmbBx_Modes2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes2.FormattingEnabled = true;
            this.cmbBx_Modes2.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes2.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes2.Name = "cmbBx_Modes2";
            this.cmbBx_Modes2.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes2.TabIndex = 3;
            this.cmbBx_Modes2.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes2_SelectedIndexChanged);
            // 
            // lbl_Mode2
            // 
            this.lbl_Mode2.AutoSize = true;
            this.lbl_Mode2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode2.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode2.Name = "lbl_Mode2";
            this.lbl_Mode2.Size = new System.Drawing.Size(47, 15);
            this.lbl_Mode2.TabIndex = 32;
            this.lbl_Mode2.Text = "Modes ";
            // 
            // cmbBx_ResetSel2
            // 
            this.cmbBx_ResetSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel2.FormattingEnabled = true;
            this.cmbBx_ResetSel2.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel2.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel2.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel2.Name = "cmbBx_ResetSel2";
            this.cmbBx_ResetSel2.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel2.TabIndex = 6;
            this.cmbBx_ResetSel2.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel2_SelectedIndexChanged);
            // 
            // lbl_ResetSel2
            // 
            this.lbl_ResetSel2.AutoSize = true;
            this.lbl_ResetSel2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel2.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel2.Name = "lbl_ResetSel2";
            this.lbl_ResetSel2.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel2.TabIndex = 23;
            this.lbl_ResetSel2.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg2
            // 
            this.lbl_HS_CounterReg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg2.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg2.Name = "lbl_HS_CounterReg2";
            this.lbl_HS_CounterReg2.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg2.TabIndex = 22;
            this.lbl_HS_CounterReg2.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label52.Location = new System.Drawing.Point(355, 86);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(0, 13);
            this.label52.TabIndex = 21;
            // 
            // cmb_ConfigurationModeX2
            // 
            this.cmb_ConfigurationModeX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX2.FormattingEnabled = true;
            this.cmb_ConfigurationModeX2.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX2.Name = "cmb_ConfigurationModeX2";
            this.cmb_ConfigurationModeX2.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX2.TabIndex = 2;
            this.cmb_ConfigurationModeX2.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX2_SelectedIndexChanged);
            // 
            // lbl_ConfigMode2
            // 
            this.lbl_ConfigMode2.AutoSize = true;
            this.lbl_ConfigMode2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode2.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode2.Name = "lbl_ConfigMode2";
            this.lbl_ConfigMode2.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode2.TabIndex = 19;
            this.lbl_ConfigMode2.Text = "Configuration Mode";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label54.Location = new System.Drawing.Point(331, 216);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(0, 13);
            this.label54.TabIndex = 10;
            // 
            // chkBx_actionOnPreset2
            // 
            this.chkBx_actionOnPreset2.AutoSize = true;
            this.chkBx_actionOnPreset2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkBx_actionOnPreset2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset2.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset2.Name = "chkBx_actionOnPreset2";
            this.chkBx_actionOnPreset2.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset2.TabIndex = 9;
            this.chkBx_actionOnPreset2.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset2.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset2_CheckedChanged);
            // 
            // rbtn_turnOff_preset2
            // 
            this.rbtn_turnOff_preset2.AutoSize = true;
            this.rbtn_turnOff_preset2.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOff_preset2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset2.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset2.Name = "rbtn_turnOff_preset2";
            this.rbtn_turnOff_preset2.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset2.TabIndex = 15;
            this.rbtn_turnOff_preset2.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset2.UseVisualStyleBackColor = true;
            // 
            // rbtn_turnOn_preset2
            // 
            this.rbtn_turnOn_preset2.AutoSize = true;
            this.rbtn_turnOn_preset2.Checked = true;
            this.rbtn_turnOn_preset2.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOn_preset2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset2.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset2.Name = "rbtn_turnOn_preset2";
            this.rbtn_turnOn_preset2.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset2.TabIndex = 14;
            this.rbtn_turnOn_preset2.TabStop = true;
            this.rbtn_turnOn_preset2.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(5, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock2
            // 
            this.lbl_ExecuteLogicblock2.AutoSize = true;
            this.lbl_ExecuteLogicblock2.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_ExecuteLogicblock2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock2.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock2.Name = "lbl_ExecuteLogicblock2";
            this.lbl_ExecuteLogicblock2.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock2.TabIndex = 32;
            this.lbl_ExecuteLogicblock2.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock2
            // 
            this.cmb_ExecuteLogicBlock2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock2.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock2.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock2.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock2.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock2.Name = "cmb_ExecuteLogicBlock2";
            this.cmb_ExecuteLogicBlock2.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock2.TabIndex = 16;
            this.cmb_ExecuteLogicBlock2.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock2_SelectedIndexChanged);
            // 
            // lbl_actionOnPreset2
            // 
            this.lbl_actionOnPreset2.AutoSize = true;
        }
    }
}
