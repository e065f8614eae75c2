/*
 * Sets the layout, fonts, list items and change handlers for several counter-channel controls on
 * this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        private void InitializeComponentPart2()
        {
            // 
            // grpBx_ConfigureX5
            // 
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
            this.grpBx_ConfigureX5.Location = new System.Drawing.Point(6, 6);
            this.grpBx_ConfigureX5.Name = "grpBx_ConfigureX5";
            this.grpBx_ConfigureX5.Size = new System.Drawing.Size(502, 557);
            this.grpBx_ConfigureX5.TabIndex = 5;
            this.grpBx_ConfigureX5.TabStop = false;
            this.grpBx_ConfigureX5.Text = "Configure Channel 6";
            // 
            // lbl_HSC_Physical_Reset5New
            // 
            this.lbl_HSC_Physical_Reset5New.AutoSize = true;
            this.lbl_HSC_Physical_Reset5New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset5New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset5New.Location = new System.Drawing.Point(356, 217);
            this.lbl_HSC_Physical_Reset5New.Name = "lbl_HSC_Physical_Reset5New";
            this.lbl_HSC_Physical_Reset5New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset5New.TabIndex = 66;
            this.lbl_HSC_Physical_Reset5New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // lbl_CountingDir5
            // 
            this.lbl_CountingDir5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_CountingDir5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir5.Location = new System.Drawing.Point(361, 162);
            this.lbl_CountingDir5.Name = "lbl_CountingDir5";
            this.lbl_CountingDir5.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir5.TabIndex = 65;
            this.lbl_CountingDir5.Text = "Direction Control Bit : Mxxxxx";
            // 
            // lbl_direction5
            // 
            this.lbl_direction5.AutoSize = true;
            this.lbl_direction5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction5.Location = new System.Drawing.Point(358, 106);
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
            this.lbl_ModeInput5.Location = new System.Drawing.Point(358, 91);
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
            this.lbl_Mxxx5.Location = new System.Drawing.Point(356, 205);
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
            this.lbl_HS_IP_control5.Location = new System.Drawing.Point(359, 27);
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
            this.cmbBx_HSInputControl5.Location = new System.Drawing.Point(214, 25);
            this.cmbBx_HSInputControl5.Name = "cmbBx_HSInputControl5";
            this.cmbBx_HSInputControl5.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl5.TabIndex = 38;
            this.cmbBx_HSInputControl5.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl5_SelectedIndexChanged);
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
            this.cmbBx_Modes5.Location = new System.Drawing.Point(214, 95);
            this.cmbBx_Modes5.Name = "cmbBx_Modes5";
            this.cmbBx_Modes5.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes5.TabIndex = 33;
            this.cmbBx_Modes5.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes5_SelectedIndexChanged);
            // 
            // lbl_Mode5
            // 
            this.lbl_Mode5.AutoSize = true;
            this.lbl_Mode5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode5.Location = new System.Drawing.Point(12, 99);
            this.lbl_Mode5.Name = "lbl_Mode5";
            this.lbl_Mode5.Size = new System.Drawing.Size(43, 15);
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
            this.cmbBx_ResetSel5.Location = new System.Drawing.Point(214, 203);
            this.cmbBx_ResetSel5.Name = "cmbBx_ResetSel5";
            this.cmbBx_ResetSel5.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel5.TabIndex = 24;
            this.cmbBx_ResetSel5.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel5_SelectedIndexChanged);
            // 
            // lbl_ResetSel5
            // 
            this.lbl_ResetSel5.AutoSize = true;
            this.lbl_ResetSel5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel5.Location = new System.Drawing.Point(12, 204);
            this.lbl_ResetSel5.Name = "lbl_ResetSel5";
            this.lbl_ResetSel5.Size = new System.Drawing.Size(93, 15);
            this.lbl_ResetSel5.TabIndex = 23;
            this.lbl_ResetSel5.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg5
            // 
            this.lbl_HS_CounterReg5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg5.Location = new System.Drawing.Point(361, 54);
            this.lbl_HS_CounterReg5.Name = "lbl_HS_CounterReg5";
            this.lbl_HS_CounterReg5.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg5.TabIndex = 22;
            this.lbl_HS_CounterReg5.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label96.Location = new System.Drawing.Point(355, 60);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(0, 13);
            this.label96.TabIndex = 21;
            // 
            // cmb_ConfigurationModeX5
            // 
            this.cmb_ConfigurationModeX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX5.FormattingEnabled = true;
            this.cmb_ConfigurationModeX5.Location = new System.Drawing.Point(214, 60);
            this.cmb_ConfigurationModeX5.Name = "cmb_ConfigurationModeX5";
            this.cmb_ConfigurationModeX5.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX5.TabIndex = 20;
            this.cmb_ConfigurationModeX5.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX5_SelectedIndexChanged);
            // 
            // lbl_ConfigMode5
            // 
            this.lbl_ConfigMode5.AutoSize = true;
            this.lbl_ConfigMode5.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode5.Location = new System.Drawing.Point(12, 64);
            this.lbl_ConfigMode5.Name = "lbl_ConfigMode5";
            this.lbl_ConfigMode5.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode5.TabIndex = 19;
            this.lbl_ConfigMode5.Text = "Configuration Mode";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label98.Location = new System.Drawing.Point(329, 192);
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
            this.lbl_countingDirection5.Location = new System.Drawing.Point(12, 169);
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
            this.cmbBx_CountingDirectionX5.Location = new System.Drawing.Point(214, 165);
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
            this.lbl_edgeSelection5.Location = new System.Drawing.Point(12, 134);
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
            this.lbl_HS_Input_EnbleControl5.Location = new System.Drawing.Point(12, 29);
            this.lbl_HS_Input_EnbleControl5.Name = "lbl_HS_Input_EnbleControl5";
            this.lbl_HS_Input_EnbleControl5.Size = new System.Drawing.Size(189, 15);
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
            this.cmbBx_EdgeSelectionX5.Location = new System.Drawing.Point(214, 130);
            this.cmbBx_EdgeSelectionX5.Name = "cmbBx_EdgeSelectionX5";
            this.cmbBx_EdgeSelectionX5.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX5.TabIndex = 11;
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
            this.groupBox19.Location = new System.Drawing.Point(15, 323);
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
            this.NUD_KPresetValue4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_KPresetValue4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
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
            this.cmbBx_PresetValueX4.Location = new System.Drawing.Point(202, 49);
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
            this.lbl_presetValue4.Size = new System.Drawing.Size(77, 15);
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
            this.chkBx_actionOnPreset4.Location = new System.Drawing.Point(202, 23);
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
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label76.Location = new System.Drawing.Point(329, 191);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(0, 13);
            this.label76.TabIndex = 10;
            // 
            // lbl_direction3
            // 
            this.lbl_direction3.AutoSize = true;
            this.lbl_direction3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_direction3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction3.Location = new System.Drawing.Point(358, 106);
            this.lbl_direction3.Name = "lbl_direction3";
            this.lbl_direction3.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction3.TabIndex = 44;
            // 
            // lbl_ModeInput3
            // 
            this.lbl_ModeInput3.AutoSize = true;
            this.lbl_ModeInput3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ModeInput3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput3.Location = new System.Drawing.Point(358, 91);
            this.lbl_ModeInput3.Name = "lbl_ModeInput3";
            this.lbl_ModeInput3.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput3.TabIndex = 43;
            // 
            // lbl_Mxxx3
            // 
            this.lbl_Mxxx3.AutoSize = true;
            this.lbl_Mxxx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Mxxx3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx3.Location = new System.Drawing.Point(356, 205);
            this.lbl_Mxxx3.Name = "lbl_Mxxx3";
            this.lbl_Mxxx3.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx3.TabIndex = 41;
            this.lbl_Mxxx3.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control3
            // 
            this.lbl_HS_IP_control3.AutoSize = true;
            this.lbl_HS_IP_control3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HS_IP_control3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control3.Location = new System.Drawing.Point(359, 27);
            this.lbl_HS_IP_control3.Name = "lbl_HS_IP_control3";
            this.lbl_HS_IP_control3.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control3.TabIndex = 39;
            this.lbl_HS_IP_control3.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl3
            // 
            this.cmbBx_HSInputControl3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_HSInputControl3.FormattingEnabled = true;
            this.cmbBx_HSInputControl3.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl3.Location = new System.Drawing.Point(214, 25);
            this.cmbBx_HSInputControl3.Name = "cmbBx_HSInputControl3";
            this.cmbBx_HSInputControl3.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl3.TabIndex = 1;
            this.cmbBx_HSInputControl3.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl3_SelectedIndexChanged);
            // 
            // lbl_Mode3
            // 
            this.lbl_Mode3.AutoSize = true;
            this.lbl_Mode3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mode3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode3.Location = new System.Drawing.Point(12, 99);
            this.lbl_Mode3.Name = "lbl_Mode3";
            this.lbl_Mode3.Size = new System.Drawing.Size(43, 15);
            this.lbl_Mode3.TabIndex = 32;
            this.lbl_Mode3.Text = "Modes";
            // 
            // lbl_HS_Input_EnbleControl4
            // 
            this.lbl_HS_Input_EnbleControl4.AutoSize = true;
            this.lbl_HS_Input_EnbleControl4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_HS_Input_EnbleControl4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl4.Location = new System.Drawing.Point(12, 29);
            this.lbl_HS_Input_EnbleControl4.Name = "lbl_HS_Input_EnbleControl4";
            this.lbl_HS_Input_EnbleControl4.Size = new System.Drawing.Size(189, 15);
            this.lbl_HS_Input_EnbleControl4.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl4.Text = "High Speed Input Enable Control";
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
            this.groupBox7.Location = new System.Drawing.Point(15, 323);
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
            this.NUD_KPresetValue3.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_KPresetValue3.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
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
            this.cmbBx_PresetValueX3.Location = new System.Drawing.Point(202, 49);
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
            this.lbl_presetValue3.Size = new System.Drawing.Size(77, 15);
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
            this.lbl_ExecuteLogicblock3.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock3
            // 
            this.cmb_ExecuteLogicBlock3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ExecuteLogicBlock3.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock3.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock3.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock3.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock3.Name = "cmb_ExecuteLogicBlock3";
            this.cmb_ExecuteLogicBlock3.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock3.TabIndex = 16;
            this.cmb_ExecuteLogicBlock3.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock3_SelectedIndexChanged);
            // 
            // grpBx_forceOP_control3
            // 
            this.grpBx_forceOP_control3.Controls.Add(this.rbtn_turnOff_preset3);
            this.grpBx_forceOP_control3.Controls.Add(this.rbtn_turnOn_preset3);
            this.grpBx_forceOP_control3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpBx_forceOP_control3.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control3.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control3.Name = "grpBx_forceOP_control3";
            this.grpBx_forceOP_control3.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control3.TabIndex = 0;
            this.grpBx_forceOP_control3.TabStop = false;
            this.grpBx_forceOP_control3.Text = "Force O/P Control";
            // 
            // rbtn_turnOff_preset3
            // 
            this.rbtn_turnOff_preset3.AutoSize = true;
            this.rbtn_turnOff_preset3.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOff_preset3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset3.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset3.Name = "rbtn_turnOff_preset3";
            this.rbtn_turnOff_preset3.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset3.TabIndex = 15;
            this.rbtn_turnOff_preset3.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset3.UseVisualStyleBackColor = true;
            // 
            // rbtn_turnOn_preset3
            // 
            this.rbtn_turnOn_preset3.AutoSize = true;
            this.rbtn_turnOn_preset3.Checked = true;
            this.rbtn_turnOn_preset3.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.rbtn_turnOn_preset3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset3.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset3.Name = "rbtn_turnOn_preset3";
            this.rbtn_turnOn_preset3.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset3.TabIndex = 14;
            this.rbtn_turnOn_preset3.TabStop = true;
            this.rbtn_turnOn_preset3.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset3.UseVisualStyleBackColor = true;
            // 
            // chkBx_actionOnPreset3
            // 
            this.chkBx_actionOnPreset3.AutoSize = true;
            this.chkBx_actionOnPreset3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset3.Location = new System.Drawing.Point(202, 23);
            this.chkBx_actionOnPreset3.Name = "chkBx_actionOnPreset3";
            this.chkBx_actionOnPreset3.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset3.TabIndex = 9;
            this.chkBx_actionOnPreset3.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset3.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset3_CheckedChanged);
            // 
            // lbl_actionOnPreset3
            // 
            this.lbl_actionOnPreset3.AutoSize = true;
            this.lbl_actionOnPreset3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_actionOnPreset3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset3.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset3.Name = "lbl_actionOnPreset3";
            this.lbl_actionOnPreset3.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset3.TabIndex = 44;
            this.lbl_actionOnPreset3.Text = "Action On Preset";
            // 
            // lbl_HSC_Physical_Reset3
            // 
            this.lbl_HSC_Physical_Reset3.AutoSize = true;
            this.lbl_HSC_Physical_Reset3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HSC_Physical_Reset3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset3.Location = new System.Drawing.Point(356, 200);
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
            this.groupBox6.Location = new System.Drawing.Point(15, 231);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(471, 84);
            this.groupBox6.TabIndex = 54;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg3
            // 
            this.NUD_RateSpanReg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_RateSpanReg3.Location = new System.Drawing.Point(202, 53);
            this.NUD_RateSpanReg3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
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
            this.lbl_RateSpan3.Size = new System.Drawing.Size(114, 15);
            this.lbl_RateSpan3.TabIndex = 54;
            this.lbl_RateSpan3.Text = "Rate Span Register";
            // 
            // chkBx_Rate3
            // 
            this.chkBx_Rate3.AutoSize = true;
            this.chkBx_Rate3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate3.Location = new System.Drawing.Point(202, 26);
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
            // cmbBx_Modes3
            // 
            this.cmbBx_Modes3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_Modes3.FormattingEnabled = true;
            this.cmbBx_Modes3.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes3.Location = new System.Drawing.Point(214, 95);
            this.cmbBx_Modes3.Name = "cmbBx_Modes3";
            this.cmbBx_Modes3.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes3.TabIndex = 3;
            this.cmbBx_Modes3.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes3_SelectedIndexChanged);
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
            // cmbBx_ResetSel3
            // 
            this.cmbBx_ResetSel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbBx_ResetSel3.FormattingEnabled = true;
            this.cmbBx_ResetSel3.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel3.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel3.Location = new System.Drawing.Point(214, 203);
            this.cmbBx_ResetSel3.Name = "cmbBx_ResetSel3";
            this.cmbBx_ResetSel3.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel3.TabIndex = 6;
            this.cmbBx_ResetSel3.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel3_SelectedIndexChanged);
            // 
            // lbl_countingDirection4
            // 
            this.lbl_countingDirection4.AutoSize = true;
            this.lbl_countingDirection4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_countingDirection4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection4.Location = new System.Drawing.Point(12, 169);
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
            this.cmbBx_CountingDirectionX4.Location = new System.Drawing.Point(214, 165);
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
            this.lbl_edgeSelection4.Location = new System.Drawing.Point(12, 134);
            this.lbl_edgeSelection4.Name = "lbl_edgeSelection4";
            this.lbl_edgeSelection4.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection4.TabIndex = 13;
            this.lbl_edgeSelection4.Text = "Edge Selection";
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
            this.cmbBx_EdgeSelectionX4.Location = new System.Drawing.Point(214, 130);
            this.cmbBx_EdgeSelectionX4.Name = "cmbBx_EdgeSelectionX4";
            this.cmbBx_EdgeSelectionX4.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX4.TabIndex = 11;
            // 
            // lbl_ResetSel3
            // 
            this.lbl_ResetSel3.AutoSize = true;
            this.lbl_ResetSel3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ResetSel3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel3.Location = new System.Drawing.Point(12, 204);
            this.lbl_ResetSel3.Name = "lbl_ResetSel3";
            this.lbl_ResetSel3.Size = new System.Drawing.Size(93, 15);
            this.lbl_ResetSel3.TabIndex = 23;
            this.lbl_ResetSel3.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg3
            // 
            this.lbl_HS_CounterReg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg3.Location = new System.Drawing.Point(361, 54);
            this.lbl_HS_CounterReg3.Name = "lbl_HS_CounterReg3";
            this.lbl_HS_CounterReg3.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg3.TabIndex = 22;
            this.lbl_HS_CounterReg3.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // cmb_ConfigurationModeX3
            // 
            this.cmb_ConfigurationModeX3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeX3.FormattingEnabled = true;
            this.cmb_ConfigurationModeX3.Location = new System.Drawing.Point(214, 60);
            this.cmb_ConfigurationModeX3.Name = "cmb_ConfigurationModeX3";
            this.cmb_ConfigurationModeX3.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX3.TabIndex = 2;
            this.cmb_ConfigurationModeX3.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX3_SelectedIndexChanged);
            // 
            // lbl_ConfigMode3
            // 
            this.lbl_ConfigMode3.AutoSize = true;
            this.lbl_ConfigMode3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_ConfigMode3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode3.Location = new System.Drawing.Point(12, 64);
        }
    }
}
