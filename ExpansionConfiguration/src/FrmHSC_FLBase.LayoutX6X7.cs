/*
 * Sets positions, fonts, dropdown items and event handlers for the counter configuration controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        #region
        private void InitializeComponentPart3()
        {
            this.lbl_ConfigMode3.Name = "lbl_ConfigMode3";
            this.lbl_ConfigMode3.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode3.TabIndex = 19;
            this.lbl_ConfigMode3.Text = "Configuration Mode";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(329, 193);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(0, 13);
            this.label32.TabIndex = 10;
            // 
            // lbl_countingDirection3
            // 
            this.lbl_countingDirection3.AutoSize = true;
            this.lbl_countingDirection3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection3.Location = new System.Drawing.Point(12, 169);
            this.lbl_countingDirection3.Name = "lbl_countingDirection3";
            this.lbl_countingDirection3.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection3.TabIndex = 15;
            this.lbl_countingDirection3.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX3
            // 
            this.cmbBx_CountingDirectionX3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_CountingDirectionX3.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX3.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX3.Location = new System.Drawing.Point(214, 165);
            this.cmbBx_CountingDirectionX3.Name = "cmbBx_CountingDirectionX3";
            this.cmbBx_CountingDirectionX3.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX3.TabIndex = 5;
            // 
            // lbl_edgeSelection3
            // 
            this.lbl_edgeSelection3.AutoSize = true;
            this.lbl_edgeSelection3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_edgeSelection3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection3.Location = new System.Drawing.Point(12, 134);
            this.lbl_edgeSelection3.Name = "lbl_edgeSelection3";
            this.lbl_edgeSelection3.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection3.TabIndex = 13;
            this.lbl_edgeSelection3.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl3
            // 
            this.lbl_HS_Input_EnbleControl3.AutoSize = true;
            this.lbl_HS_Input_EnbleControl3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_HS_Input_EnbleControl3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl3.Location = new System.Drawing.Point(12, 29);
            this.lbl_HS_Input_EnbleControl3.Name = "lbl_HS_Input_EnbleControl3";
            this.lbl_HS_Input_EnbleControl3.Size = new System.Drawing.Size(189, 15);
            this.lbl_HS_Input_EnbleControl3.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl3.Text = "High Speed Input Enable Control";
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.NUD_KPresetValue7);
            this.groupBox37.Controls.Add(this.cmbBx_PresetValueX7);
            this.groupBox37.Controls.Add(this.lbl_presetValue7);
            this.groupBox37.Controls.Add(this.grpBx_select7);
            this.groupBox37.Controls.Add(this.chkBx_actionOnPreset7);
            this.groupBox37.Controls.Add(this.lbl_actionOnPreset7);
            this.groupBox37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox37.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox37.Location = new System.Drawing.Point(15, 323);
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
            int.MaxValue,
            0,
            0,
            0});
            this.NUD_KPresetValue7.Minimum = new decimal(new int[] {
            int.MaxValue,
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
            this.cmbBx_PresetValueX7.Location = new System.Drawing.Point(202, 49);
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
            this.lbl_presetValue7.Size = new System.Drawing.Size(77, 15);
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
            this.grpBx_select7.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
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
            this.grpBx_executeLadder7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
            this.grpBx_forceOP_control7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
            this.chkBx_actionOnPreset7.Location = new System.Drawing.Point(202, 23);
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
            // lbl_direction6
            // 
            this.lbl_direction6.AutoSize = true;
            this.lbl_direction6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction6.Location = new System.Drawing.Point(358, 106);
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
            this.lbl_ModeInput6.Location = new System.Drawing.Point(358, 91);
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
            this.lbl_Mxxx6.Location = new System.Drawing.Point(356, 205);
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
            this.lbl_HS_IP_control6.Location = new System.Drawing.Point(359, 27);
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
            this.cmbBx_HSInputControl6.Location = new System.Drawing.Point(214, 25);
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
            this.cmbBx_Modes6.Location = new System.Drawing.Point(214, 95);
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
            this.lbl_Mode6.Location = new System.Drawing.Point(12, 99);
            this.lbl_Mode6.Name = "lbl_Mode6";
            this.lbl_Mode6.Size = new System.Drawing.Size(43, 15);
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
            this.cmbBx_ResetSel6.Location = new System.Drawing.Point(214, 203);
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
            this.lbl_ResetSel6.Location = new System.Drawing.Point(12, 204);
            this.lbl_ResetSel6.Name = "lbl_ResetSel6";
            this.lbl_ResetSel6.Size = new System.Drawing.Size(93, 15);
            this.lbl_ResetSel6.TabIndex = 23;
            this.lbl_ResetSel6.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg6
            // 
            this.lbl_HS_CounterReg6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg6.Location = new System.Drawing.Point(361, 54);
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
            this.cmb_ConfigurationModeX6.Location = new System.Drawing.Point(214, 60);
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
            this.lbl_ConfigMode6.Location = new System.Drawing.Point(12, 64);
            this.lbl_ConfigMode6.Name = "lbl_ConfigMode6";
            this.lbl_ConfigMode6.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode6.TabIndex = 19;
            this.lbl_ConfigMode6.Text = "Configuration Mode";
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
            this.cmbBx_CountingDirectionX6.Location = new System.Drawing.Point(214, 165);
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
            this.lbl_edgeSelection6.Location = new System.Drawing.Point(12, 134);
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
            this.lbl_HS_Input_EnbleControl6.Location = new System.Drawing.Point(12, 29);
            this.lbl_HS_Input_EnbleControl6.Name = "lbl_HS_Input_EnbleControl6";
            this.lbl_HS_Input_EnbleControl6.Size = new System.Drawing.Size(189, 15);
            this.lbl_HS_Input_EnbleControl6.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl6.Text = "High Speed Input Enable Control";
            // 
            // lbl_countingDirection6
            // 
            this.lbl_countingDirection6.AutoSize = true;
            this.lbl_countingDirection6.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection6.Location = new System.Drawing.Point(12, 169);
            this.lbl_countingDirection6.Name = "lbl_countingDirection6";
            this.lbl_countingDirection6.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection6.TabIndex = 15;
            this.lbl_countingDirection6.Text = "Counting Direction";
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
            // btn_Close
            // 
            this.btn_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Close.Location = new System.Drawing.Point(438, 603);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(72, 21);
            this.btn_Close.TabIndex = 18;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Reset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Reset.Location = new System.Drawing.Point(26, 603);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(64, 21);
            this.btn_Reset.TabIndex = 19;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // lbl_HSC_Physical_Reset6
            // 
            this.lbl_HSC_Physical_Reset6.AutoSize = true;
            this.lbl_HSC_Physical_Reset6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset6.Location = new System.Drawing.Point(356, 200);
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
            this.groupBox30.Location = new System.Drawing.Point(15, 231);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(471, 84);
            this.groupBox30.TabIndex = 60;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg6
            // 
            this.NUD_RateSpanReg6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg6.Location = new System.Drawing.Point(202, 53);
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
            this.lbl_RateSpan6.Size = new System.Drawing.Size(114, 15);
            this.lbl_RateSpan6.TabIndex = 60;
            this.lbl_RateSpan6.Text = "Rate Span Register";
            // 
            // chkBx_Rate6
            // 
            this.chkBx_Rate6.AutoSize = true;
            this.chkBx_Rate6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate6.Location = new System.Drawing.Point(202, 26);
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
            // lbl_direction7
            // 
            this.lbl_direction7.AutoSize = true;
            this.lbl_direction7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction7.Location = new System.Drawing.Point(358, 106);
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
            this.lbl_ModeInput7.Location = new System.Drawing.Point(358, 91);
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
            this.lbl_Mxxx7.Location = new System.Drawing.Point(356, 205);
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
            this.lbl_HS_IP_control7.Location = new System.Drawing.Point(359, 27);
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
            this.cmbBx_HSInputControl7.Location = new System.Drawing.Point(214, 25);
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
            this.cmbBx_Modes7.Location = new System.Drawing.Point(214, 95);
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
            this.lbl_Mode7.Location = new System.Drawing.Point(12, 99);
            this.lbl_Mode7.Name = "lbl_Mode7";
            this.lbl_Mode7.Size = new System.Drawing.Size(43, 15);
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
            this.cmbBx_ResetSel7.Location = new System.Drawing.Point(214, 203);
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
            this.lbl_ResetSel7.Location = new System.Drawing.Point(12, 204);
            this.lbl_ResetSel7.Name = "lbl_ResetSel7";
            this.lbl_ResetSel7.Size = new System.Drawing.Size(93, 15);
            this.lbl_ResetSel7.TabIndex = 23;
            this.lbl_ResetSel7.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg7
            // 
            this.lbl_HS_CounterReg7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg7.Location = new System.Drawing.Point(361, 54);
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
            this.cmb_ConfigurationModeX7.Location = new System.Drawing.Point(214, 60);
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
            this.lbl_ConfigMode7.Location = new System.Drawing.Point(12, 64);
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
            this.lbl_countingDirection7.Location = new System.Drawing.Point(12, 169);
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
            this.cmbBx_CountingDirectionX7.Location = new System.Drawing.Point(214, 165);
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
            this.lbl_edgeSelection7.Location = new System.Drawing.Point(12, 134);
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
            this.lbl_HS_Input_EnbleControl7.Location = new System.Drawing.Point(12, 29);
            this.lbl_HS_Input_EnbleControl7.Name = "lbl_HS_Input_EnbleControl7";
            this.lbl_HS_Input_EnbleControl7.Size = new System.Drawing.Size(189, 15);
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
            this.cmbBx_EdgeSelectionX7.Location = new System.Drawing.Point(214, 130);
            this.cmbBx_EdgeSelectionX7.Name = "cmbBx_EdgeSelectionX7";
            this.cmbBx_EdgeSelectionX7.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX7.TabIndex = 11;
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
            this.groupBox31.Location = new System.Drawing.Point(15, 323);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(471, 229);
            this.groupBox31.TabIndex = 59;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue6
            // 
            this.NUD_KPresetValue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_KPresetValue6.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue6.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.NUD_KPresetValue6.Minimum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            -2147483648});
            this.NUD_KPresetValue6.Name = "NUD_KPresetValue6";
            this.NUD_KPresetValue6.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue6.TabIndex = 67;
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
            this.cmbBx_PresetValueX6.Location = new System.Drawing.Point(202, 49);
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
            this.lbl_presetValue6.Size = new System.Drawing.Size(77, 15);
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
            this.cmb_ExecuteLogicBlock6.TabIndex = 31;
            this.cmb_ExecuteLogicBlock6.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock6_SelectedIndexChanged);
            // 
            // grpBx_forceOP_control6
            // 
            this.grpBx_forceOP_control6.Controls.Add(this.rbtn_turnOff_preset6);
            this.grpBx_forceOP_control6.Controls.Add(this.rbtn_turnOn_preset6);
            this.grpBx_forceOP_control6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
            this.chkBx_actionOnPreset6.Location = new System.Drawing.Point(202, 23);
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
        }
        #endregion
    }
}
