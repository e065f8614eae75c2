/*
 * Sets fonts, positions, item lists and change handlers for the X3, X2 and X1 channel controls.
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
        /// Every handler wired here must exist on the form, or the build fails.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.lbl_ExecuteLogicblock3.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock3
            // 
            this.cmb_ExecuteLogicBlock3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.grpBx_forceOP_control3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbtn_turnOff_preset3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbtn_turnOn_preset3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.chkBx_actionOnPreset3.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset3.Name = "chkBx_actionOnPreset3";
            this.chkBx_actionOnPreset3.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset3.TabIndex = 9;
            this.chkBx_actionOnPreset3.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset3.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset3_CheckedChanged);
            // 
            // lbl_actionOnPreset3
            // 
            this.lbl_actionOnPreset3.AutoSize = true;
            this.lbl_actionOnPreset3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_actionOnPreset3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset3.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset3.Name = "lbl_actionOnPreset3";
            this.lbl_actionOnPreset3.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset3.TabIndex = 44;
            this.lbl_actionOnPreset3.Text = "Action On Preset";
            // 
            // lbl_direction3
            // 
            this.lbl_direction3.AutoSize = true;
            this.lbl_direction3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_direction3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction3.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction3.Name = "lbl_direction3";
            this.lbl_direction3.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction3.TabIndex = 44;
            // 
            // lbl_ModeInput3
            // 
            this.lbl_ModeInput3.AutoSize = true;
            this.lbl_ModeInput3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ModeInput3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput3.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput3.Name = "lbl_ModeInput3";
            this.lbl_ModeInput3.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput3.TabIndex = 43;
            // 
            // lbl_Mxxx3
            // 
            this.lbl_Mxxx3.AutoSize = true;
            this.lbl_Mxxx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Mxxx3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx3.Location = new System.Drawing.Point(356, 229);
            this.lbl_Mxxx3.Name = "lbl_Mxxx3";
            this.lbl_Mxxx3.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx3.TabIndex = 41;
            this.lbl_Mxxx3.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control3
            // 
            this.lbl_HS_IP_control3.AutoSize = true;
            this.lbl_HS_IP_control3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_IP_control3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control3.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control3.Name = "lbl_HS_IP_control3";
            this.lbl_HS_IP_control3.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control3.TabIndex = 39;
            this.lbl_HS_IP_control3.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl3
            // 
            this.cmbBx_HSInputControl3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_HSInputControl3.FormattingEnabled = true;
            this.cmbBx_HSInputControl3.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl3.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl3.Name = "cmbBx_HSInputControl3";
            this.cmbBx_HSInputControl3.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl3.TabIndex = 1;
            this.cmbBx_HSInputControl3.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl3_SelectedIndexChanged);
            // 
            // cmbBx_Modes3
            // 
            this.cmbBx_Modes3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_Modes3.FormattingEnabled = true;
            this.cmbBx_Modes3.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes3.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes3.Name = "cmbBx_Modes3";
            this.cmbBx_Modes3.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes3.TabIndex = 3;
            this.cmbBx_Modes3.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes3_SelectedIndexChanged);
            // 
            // lbl_Mode3
            // 
            this.lbl_Mode3.AutoSize = true;
            this.lbl_Mode3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Mode3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode3.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode3.Name = "lbl_Mode3";
            this.lbl_Mode3.Size = new System.Drawing.Size(44, 15);
            this.lbl_Mode3.TabIndex = 32;
            this.lbl_Mode3.Text = "Modes";
            // 
            // cmbBx_ResetSel3
            // 
            this.cmbBx_ResetSel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_ResetSel3.FormattingEnabled = true;
            this.cmbBx_ResetSel3.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel3.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel3.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel3.Name = "cmbBx_ResetSel3";
            this.cmbBx_ResetSel3.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel3.TabIndex = 6;
            this.cmbBx_ResetSel3.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel3_SelectedIndexChanged);
            // 
            // lbl_ResetSel3
            // 
            this.lbl_ResetSel3.AutoSize = true;
            this.lbl_ResetSel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ResetSel3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel3.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel3.Name = "lbl_ResetSel3";
            this.lbl_ResetSel3.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel3.TabIndex = 23;
            this.lbl_ResetSel3.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg3
            // 
            this.lbl_HS_CounterReg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg3.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg3.Name = "lbl_HS_CounterReg3";
            this.lbl_HS_CounterReg3.Size = new System.Drawing.Size(116, 28);
            this.lbl_HS_CounterReg3.TabIndex = 22;
            this.lbl_HS_CounterReg3.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // cmb_ConfigurationModeX3
            // 
            this.cmb_ConfigurationModeX3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_ConfigurationModeX3.FormattingEnabled = true;
            this.cmb_ConfigurationModeX3.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX3.Name = "cmb_ConfigurationModeX3";
            this.cmb_ConfigurationModeX3.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX3.TabIndex = 2;
            this.cmb_ConfigurationModeX3.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX3_SelectedIndexChanged);
            // 
            // lbl_ConfigMode3
            // 
            this.lbl_ConfigMode3.AutoSize = true;
            this.lbl_ConfigMode3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ConfigMode3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode3.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode3.Name = "lbl_ConfigMode3";
            this.lbl_ConfigMode3.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode3.TabIndex = 19;
            this.lbl_ConfigMode3.Text = "Configuration Mode";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(329, 217);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(0, 13);
            this.label32.TabIndex = 10;
            // 
            // lbl_countingDirection3
            // 
            this.lbl_countingDirection3.AutoSize = true;
            this.lbl_countingDirection3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_countingDirection3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection3.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection3.Name = "lbl_countingDirection3";
            this.lbl_countingDirection3.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection3.TabIndex = 15;
            this.lbl_countingDirection3.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX3
            // 
            this.cmbBx_CountingDirectionX3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_CountingDirectionX3.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX3.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX3.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX3.Name = "cmbBx_CountingDirectionX3";
            this.cmbBx_CountingDirectionX3.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX3.TabIndex = 5;
            // 
            // lbl_edgeSelection3
            // 
            this.lbl_edgeSelection3.AutoSize = true;
            this.lbl_edgeSelection3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_edgeSelection3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection3.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection3.Name = "lbl_edgeSelection3";
            this.lbl_edgeSelection3.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection3.TabIndex = 13;
            this.lbl_edgeSelection3.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl3
            // 
            this.lbl_HS_Input_EnbleControl3.AutoSize = true;
            this.lbl_HS_Input_EnbleControl3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_Input_EnbleControl3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl3.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl3.Name = "lbl_HS_Input_EnbleControl3";
            this.lbl_HS_Input_EnbleControl3.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl3.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl3.Text = "High Speed Input Enable Control";
            // 
            // tabpage_X3
            // 
            this.tabpage_X3.Controls.Add(this.grpBx_ConfigureX3);
            this.tabpage_X3.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X3.Name = "tabpage_X3";
            this.tabpage_X3.Size = new System.Drawing.Size(514, 596);
            this.tabpage_X3.TabIndex = 3;
            this.tabpage_X3.Text = "X3";
            this.tabpage_X3.UseVisualStyleBackColor = true;
            // 
            // lbl_edgeSelection2
            // 
            this.lbl_edgeSelection2.AutoSize = true;
            this.lbl_edgeSelection2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_edgeSelection2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection2.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection2.Name = "lbl_edgeSelection2";
            this.lbl_edgeSelection2.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection2.TabIndex = 13;
            this.lbl_edgeSelection2.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl2
            // 
            this.lbl_HS_Input_EnbleControl2.AutoSize = true;
            this.lbl_HS_Input_EnbleControl2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_Input_EnbleControl2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl2.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl2.Name = "lbl_HS_Input_EnbleControl2";
            this.lbl_HS_Input_EnbleControl2.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl2.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl2.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX2
            // 
            this.cmbBx_EdgeSelectionX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_EdgeSelectionX2.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX2.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX2.Location = new System.Drawing.Point(214, 154);
            this.cmbBx_EdgeSelectionX2.Name = "cmbBx_EdgeSelectionX2";
            this.cmbBx_EdgeSelectionX2.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX2.TabIndex = 4;
            // 
            // cmbBx_CountingDirectionX2
            // 
            this.cmbBx_CountingDirectionX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_CountingDirectionX2.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX2.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX2.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX2.Name = "cmbBx_CountingDirectionX2";
            this.cmbBx_CountingDirectionX2.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX2.TabIndex = 5;
            // 
            // rdbtn_ExecuteLogicCH2
            // 
            this.rdbtn_ExecuteLogicCH2.AutoSize = true;
            this.rdbtn_ExecuteLogicCH2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtn_ExecuteLogicCH2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH2.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH2.Name = "rdbtn_ExecuteLogicCH2";
            this.rdbtn_ExecuteLogicCH2.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH2.TabIndex = 13;
            this.rdbtn_ExecuteLogicCH2.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH2.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH2.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH2_CheckedChanged);
            // 
            // grpBx_select2
            // 
            this.grpBx_select2.Controls.Add(this.lbl_ForceControl2);
            this.grpBx_select2.Controls.Add(this.rdbtn_ExecuteLogicCH2);
            this.grpBx_select2.Controls.Add(this.rdbtn_forceOpCH2);
            this.grpBx_select2.Controls.Add(this.grpBx_executeLadder2);
            this.grpBx_select2.Controls.Add(this.grpBx_forceOP_control2);
            this.grpBx_select2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_select2.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select2.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select2.Name = "grpBx_select2";
            this.grpBx_select2.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select2.TabIndex = 46;
            this.grpBx_select2.TabStop = false;
            // 
            // rdbtn_forceOpCH2
            // 
            this.rdbtn_forceOpCH2.AutoSize = true;
            this.rdbtn_forceOpCH2.Checked = true;
            this.rdbtn_forceOpCH2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtn_forceOpCH2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH2.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH2.Name = "rdbtn_forceOpCH2";
            this.rdbtn_forceOpCH2.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH2.TabIndex = 12;
            this.rdbtn_forceOpCH2.TabStop = true;
            this.rdbtn_forceOpCH2.Text = "Force O/P Control";
            this.rdbtn_forceOpCH2.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH2.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH2_CheckedChanged);
            // 
            // grpBx_executeLadder2
            // 
            this.grpBx_executeLadder2.Controls.Add(this.label3);
            this.grpBx_executeLadder2.Controls.Add(this.lbl_ExecuteLogicblock2);
            this.grpBx_executeLadder2.Controls.Add(this.cmb_ExecuteLogicBlock2);
            this.grpBx_executeLadder2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_executeLadder2.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder2.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder2.Name = "grpBx_executeLadder2";
            this.grpBx_executeLadder2.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder2.TabIndex = 1;
            this.grpBx_executeLadder2.TabStop = false;
            this.grpBx_executeLadder2.Text = "Execute Interrupt Logic";
            // 
            // grpBx_forceOP_control2
            // 
            this.grpBx_forceOP_control2.Controls.Add(this.rbtn_turnOff_preset2);
            this.grpBx_forceOP_control2.Controls.Add(this.rbtn_turnOn_preset2);
            this.grpBx_forceOP_control2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_forceOP_control2.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control2.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control2.Name = "grpBx_forceOP_control2";
            this.grpBx_forceOP_control2.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control2.TabIndex = 0;
            this.grpBx_forceOP_control2.TabStop = false;
            this.grpBx_forceOP_control2.Text = "Force O/P Control";
            // 
            // tabPage_X1
            // 
            this.tabPage_X1.Controls.Add(this.grpBx_ConfigureX1);
            this.tabPage_X1.Location = new System.Drawing.Point(4, 22);
            this.tabPage_X1.Name = "tabPage_X1";
            this.tabPage_X1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_X1.Size = new System.Drawing.Size(514, 596);
            this.tabPage_X1.TabIndex = 1;
            this.tabPage_X1.Text = "X1";
            this.tabPage_X1.UseVisualStyleBackColor = true;
            // 
            // grpBx_ConfigureX1
            // 
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_HSC_Physical_Reset1New);
            this.grpBx_ConfigureX1.Controls.Add(this.rbtn_HighFreqMode1);
            this.grpBx_ConfigureX1.Controls.Add(this.rbtn_LowFreqMode1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_CountingDir1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_HSC_Physical_Reset1);
            this.grpBx_ConfigureX1.Controls.Add(this.groupBox3);
            this.grpBx_ConfigureX1.Controls.Add(this.groupBox4);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_direction1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_ModeInput1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_Mxxx1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_HS_IP_control1);
            this.grpBx_ConfigureX1.Controls.Add(this.cmbBx_HSInputControl1);
            this.grpBx_ConfigureX1.Controls.Add(this.cmbBx_Modes1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_Mode1);
            this.grpBx_ConfigureX1.Controls.Add(this.cmbBx_ResetSel1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_ResetSel1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_HS_CounterReg1);
            this.grpBx_ConfigureX1.Controls.Add(this.cmb_ConfigurationModeX1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_ConfigMode1);
            this.grpBx_ConfigureX1.Controls.Add(this.label18);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_countingDirection1);
            this.grpBx_ConfigureX1.Controls.Add(this.cmbBx_CountingDirectionX1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_edgeSelection1);
            this.grpBx_ConfigureX1.Controls.Add(this.lbl_HS_Input_EnbleControl1);
            this.grpBx_ConfigureX1.Controls.Add(this.cmbBx_EdgeSelectionX1);
            this.grpBx_ConfigureX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_ConfigureX1.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX1.Location = new System.Drawing.Point(8, 6);
            this.grpBx_ConfigureX1.Name = "grpBx_ConfigureX1";
            this.grpBx_ConfigureX1.Size = new System.Drawing.Size(496, 581);
            this.grpBx_ConfigureX1.TabIndex = 5;
            this.grpBx_ConfigureX1.TabStop = false;
            this.grpBx_ConfigureX1.Text = "Configure Channel 2";
            // 
            // lbl_HSC_Physical_Reset1New
            // 
            this.lbl_HSC_Physical_Reset1New.AutoSize = true;
            this.lbl_HSC_Physical_Reset1New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HSC_Physical_Reset1New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset1New.Location = new System.Drawing.Point(356, 244);
            this.lbl_HSC_Physical_Reset1New.Name = "lbl_HSC_Physical_Reset1New";
            this.lbl_HSC_Physical_Reset1New.Size = new System.Drawing.Size(121, 13);
            this.lbl_HSC_Physical_Reset1New.TabIndex = 67;
            this.lbl_HSC_Physical_Reset1New.Text = "PhyResetEdgeSel : Mxx";
            // 
            // rbtn_HighFreqMode1
            // 
            this.rbtn_HighFreqMode1.AutoSize = true;
            this.rbtn_HighFreqMode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_HighFreqMode1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_HighFreqMode1.Location = new System.Drawing.Point(215, 21);
            this.rbtn_HighFreqMode1.Name = "rbtn_HighFreqMode1";
            this.rbtn_HighFreqMode1.Size = new System.Drawing.Size(174, 17);
            this.rbtn_HighFreqMode1.TabIndex = 66;
            this.rbtn_HighFreqMode1.TabStop = true;
            this.rbtn_HighFreqMode1.Text = "High Freq Mode(Up to 200KHz)";
            this.rbtn_HighFreqMode1.UseVisualStyleBackColor = true;
            // 
            // rbtn_LowFreqMode1
            // 
            this.rbtn_LowFreqMode1.AutoSize = true;
            this.rbtn_LowFreqMode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_LowFreqMode1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rbtn_LowFreqMode1.Location = new System.Drawing.Point(16, 21);
            this.rbtn_LowFreqMode1.Name = "rbtn_LowFreqMode1";
            this.rbtn_LowFreqMode1.Size = new System.Drawing.Size(166, 17);
            this.rbtn_LowFreqMode1.TabIndex = 65;
            this.rbtn_LowFreqMode1.TabStop = true;
            this.rbtn_LowFreqMode1.Text = "Low Freq Mode(Up to 25KHz)";
            this.rbtn_LowFreqMode1.UseVisualStyleBackColor = true;
            // 
            // lbl_CountingDir1
            // 
            this.lbl_CountingDir1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CountingDir1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir1.Location = new System.Drawing.Point(361, 188);
            this.lbl_CountingDir1.Name = "lbl_CountingDir1";
            this.lbl_CountingDir1.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir1.TabIndex = 63;
            this.lbl_CountingDir1.Text = "Direction Control Bit : Mxxxxx";
            // 
            // lbl_HSC_Physical_Reset1
            // 
            this.lbl_HSC_Physical_Reset1.AutoSize = true;
            this.lbl_HSC_Physical_Reset1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HSC_Physical_Reset1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset1.Location = new System.Drawing.Point(356, 226);
            this.lbl_HSC_Physical_Reset1.Name = "lbl_HSC_Physical_Reset1";
            this.lbl_HSC_Physical_Reset1.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset1.TabIndex = 62;
            this.lbl_HSC_Physical_Reset1.Text = "HSC Physical Reset: Xx";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.NUD_RateSpanReg1);
            this.groupBox3.Controls.Add(this.lbl_pulsesPerScanReg1);
            this.groupBox3.Controls.Add(this.lbl_rateReg1);
            this.groupBox3.Controls.Add(this.lbl_ms1);
            this.groupBox3.Controls.Add(this.lbl_RateSpan1);
            this.groupBox3.Controls.Add(this.chkBx_Rate1);
            this.groupBox3.Controls.Add(this.lbl_RateCal1);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox3.Location = new System.Drawing.Point(15, 258);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(471, 84);
            this.groupBox3.TabIndex = 54;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg1
            // 
            this.NUD_RateSpanReg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_RateSpanReg1.Location = new System.Drawing.Point(200, 53);
            this.NUD_RateSpanReg1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_RateSpanReg1.Name = "NUD_RateSpanReg1";
            this.NUD_RateSpanReg1.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg1.TabIndex = 25;
            // 
            // lbl_pulsesPerScanReg1
            // 
            this.lbl_pulsesPerScanReg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_pulsesPerScanReg1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_pulsesPerScanReg1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_pulsesPerScanReg1.Location = new System.Drawing.Point(336, 53);
            this.lbl_pulsesPerScanReg1.Name = "lbl_pulsesPerScanReg1";
            this.lbl_pulsesPerScanReg1.Size = new System.Drawing.Size(132, 24);
            this.lbl_pulsesPerScanReg1.TabIndex = 67;
            this.lbl_pulsesPerScanReg1.Text = "Pulses Per Scan  : XWxxxx\r\n          Reg";
            // 
            // lbl_rateReg1
            // 
            this.lbl_rateReg1.AutoSize = true;
            this.lbl_rateReg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_rateReg1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_rateReg1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_rateReg1.Location = new System.Drawing.Point(333, 26);
            this.lbl_rateReg1.Name = "lbl_rateReg1";
            this.lbl_rateReg1.Size = new System.Drawing.Size(100, 13);
            this.lbl_rateReg1.TabIndex = 66;
            this.lbl_rateReg1.Text = "Rate Reg : XWxxxx";
            // 
            // lbl_ms1
            // 
            this.lbl_ms1.AutoSize = true;
            this.lbl_ms1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ms1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ms1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms1.Location = new System.Drawing.Point(297, 57);
            this.lbl_ms1.Name = "lbl_ms1";
            this.lbl_ms1.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms1.TabIndex = 57;
            this.lbl_ms1.Text = "ms";
            // 
            // lbl_RateSpan1
            // 
            this.lbl_RateSpan1.AutoSize = true;
            this.lbl_RateSpan1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_RateSpan1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan1.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan1.Name = "lbl_RateSpan1";
            this.lbl_RateSpan1.Size = new System.Drawing.Size(115, 15);
            this.lbl_RateSpan1.TabIndex = 54;
            this.lbl_RateSpan1.Text = "Rate Span Register";
            // 
            // chkBx_Rate1
            // 
            this.chkBx_Rate1.AutoSize = true;
            this.chkBx_Rate1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate1.Location = new System.Drawing.Point(200, 26);
            this.chkBx_Rate1.Name = "chkBx_Rate1";
            this.chkBx_Rate1.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate1.TabIndex = 24;
            this.chkBx_Rate1.UseVisualStyleBackColor = true;
            this.chkBx_Rate1.CheckedChanged += new System.EventHandler(this.chkBx_Rate1_CheckedChanged);
            // 
            // lbl_RateCal1
            // 
            this.lbl_RateCal1.AutoSize = true;
            this.lbl_RateCal1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_RateCal1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateCal1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateCal1.Location = new System.Drawing.Point(9, 26);
            this.lbl_RateCal1.Name = "lbl_RateCal1";
            this.lbl_RateCal1.Size = new System.Drawing.Size(98, 15);
            this.lbl_RateCal1.TabIndex = 52;
            this.lbl_RateCal1.Text = "Rate Calculation";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.NUD_KPresetValue1);
            this.groupBox4.Controls.Add(this.cmbBx_PresetValueX1);
            this.groupBox4.Controls.Add(this.lbl_presetValue1);
            this.groupBox4.Controls.Add(this.grpBx_select1);
            this.groupBox4.Controls.Add(this.chkBx_actionOnPreset1);
            this.groupBox4.Controls.Add(this.lbl_actionOnPreset1);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox4.Location = new System.Drawing.Point(15, 346);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(471, 229);
            this.groupBox4.TabIndex = 53;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Preset Configuration";
            // 
            // NUD_KPresetValue1
            // 
            this.NUD_KPresetValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_KPresetValue1.Location = new System.Drawing.Point(317, 49);
            this.NUD_KPresetValue1.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_KPresetValue1.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_KPresetValue1.Name = "NUD_KPresetValue1";
            this.NUD_KPresetValue1.Size = new System.Drawing.Size(89, 20);
            this.NUD_KPresetValue1.TabIndex = 28;
            // 
            // cmbBx_PresetValueX1
            // 
            this.cmbBx_PresetValueX1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_PresetValueX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_PresetValueX1.FormattingEnabled = true;
            this.cmbBx_PresetValueX1.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_PresetValueX1.Items.AddRange(new object[] {
            "- - Select - -",
            "K",
            "MW0023"});
            this.cmbBx_PresetValueX1.Location = new System.Drawing.Point(200, 49);
            this.cmbBx_PresetValueX1.Name = "cmbBx_PresetValueX1";
            this.cmbBx_PresetValueX1.Size = new System.Drawing.Size(89, 21);
            this.cmbBx_PresetValueX1.TabIndex = 27;
            this.cmbBx_PresetValueX1.SelectedIndexChanged += new System.EventHandler(this.cmbBx_PresetValueX1_SelectedIndexChanged);
            // 
            // lbl_presetValue1
            // 
            this.lbl_presetValue1.AutoSize = true;
            this.lbl_presetValue1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_presetValue1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_presetValue1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_presetValue1.Location = new System.Drawing.Point(12, 52);
            this.lbl_presetValue1.Name = "lbl_presetValue1";
            this.lbl_presetValue1.Size = new System.Drawing.Size(76, 15);
            this.lbl_presetValue1.TabIndex = 47;
            this.lbl_presetValue1.Text = "Preset Value";
            // 
            // grpBx_select1
            // 
            this.grpBx_select1.Controls.Add(this.lbl_ForceControl1);
            this.grpBx_select1.Controls.Add(this.rdbtn_ExecuteLogicCH1);
            this.grpBx_select1.Controls.Add(this.rdbtn_forceOpCH1);
            this.grpBx_select1.Controls.Add(this.grpBx_executeLadder1);
            this.grpBx_select1.Controls.Add(this.grpBx_forceOP_control1);
            this.grpBx_select1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_select1.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_select1.Location = new System.Drawing.Point(15, 77);
            this.grpBx_select1.Name = "grpBx_select1";
            this.grpBx_select1.Size = new System.Drawing.Size(443, 143);
            this.grpBx_select1.TabIndex = 46;
            this.grpBx_select1.TabStop = false;
            // 
            // lbl_ForceControl1
            // 
            this.lbl_ForceControl1.AutoSize = true;
            this.lbl_ForceControl1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ForceControl1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ForceControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ForceControl1.Location = new System.Drawing.Point(163, 18);
            this.lbl_ForceControl1.Name = "lbl_ForceControl1";
            this.lbl_ForceControl1.Size = new System.Drawing.Size(20, 15);
            this.lbl_ForceControl1.TabIndex = 52;
            this.lbl_ForceControl1.Text = "Y1";
            // 
            // rdbtn_ExecuteLogicCH1
            // 
            this.rdbtn_ExecuteLogicCH1.AutoSize = true;
            this.rdbtn_ExecuteLogicCH1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtn_ExecuteLogicCH1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_ExecuteLogicCH1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_ExecuteLogicCH1.Location = new System.Drawing.Point(234, 14);
            this.rdbtn_ExecuteLogicCH1.Name = "rdbtn_ExecuteLogicCH1";
            this.rdbtn_ExecuteLogicCH1.Size = new System.Drawing.Size(149, 19);
            this.rdbtn_ExecuteLogicCH1.TabIndex = 30;
            this.rdbtn_ExecuteLogicCH1.Text = "Execute Interrupt Logic";
            this.rdbtn_ExecuteLogicCH1.UseVisualStyleBackColor = true;
            this.rdbtn_ExecuteLogicCH1.CheckedChanged += new System.EventHandler(this.rdbtn_ExecuteLogicCH1_CheckedChanged);
            // 
            // rdbtn_forceOpCH1
            // 
            this.rdbtn_forceOpCH1.AutoSize = true;
            this.rdbtn_forceOpCH1.Checked = true;
            this.rdbtn_forceOpCH1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtn_forceOpCH1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbtn_forceOpCH1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbtn_forceOpCH1.Location = new System.Drawing.Point(19, 16);
            this.rdbtn_forceOpCH1.Name = "rdbtn_forceOpCH1";
            this.rdbtn_forceOpCH1.Size = new System.Drawing.Size(123, 19);
            this.rdbtn_forceOpCH1.TabIndex = 29;
            this.rdbtn_forceOpCH1.TabStop = true;
            this.rdbtn_forceOpCH1.Text = "Force O/P Control";
            this.rdbtn_forceOpCH1.UseVisualStyleBackColor = true;
            this.rdbtn_forceOpCH1.CheckedChanged += new System.EventHandler(this.rdbtn_forceOpCH1_CheckedChanged);
            // 
            // grpBx_executeLadder1
            // 
            this.grpBx_executeLadder1.Controls.Add(this.label2);
            this.grpBx_executeLadder1.Controls.Add(this.lbl_ExecuteLogicblock1);
            this.grpBx_executeLadder1.Controls.Add(this.cmb_ExecuteLogicBlock1);
            this.grpBx_executeLadder1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_executeLadder1.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_executeLadder1.Location = new System.Drawing.Point(227, 41);
            this.grpBx_executeLadder1.Name = "grpBx_executeLadder1";
            this.grpBx_executeLadder1.Size = new System.Drawing.Size(208, 98);
            this.grpBx_executeLadder1.TabIndex = 1;
            this.grpBx_executeLadder1.TabStop = false;
            this.grpBx_executeLadder1.Text = "Execute Interrupt Logic";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(5, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Note: Need to define HW Interrupt Block";
            // 
            // lbl_ExecuteLogicblock1
            // 
            this.lbl_ExecuteLogicblock1.AutoSize = true;
            this.lbl_ExecuteLogicblock1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ExecuteLogicblock1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ExecuteLogicblock1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ExecuteLogicblock1.Location = new System.Drawing.Point(13, 21);
            this.lbl_ExecuteLogicblock1.Name = "lbl_ExecuteLogicblock1";
            this.lbl_ExecuteLogicblock1.Size = new System.Drawing.Size(161, 14);
            this.lbl_ExecuteLogicblock1.TabIndex = 32;
            this.lbl_ExecuteLogicblock1.Text = "Execute Interrupt Logic Block";
            // 
            // cmb_ExecuteLogicBlock1
            // 
            this.cmb_ExecuteLogicBlock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExecuteLogicBlock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_ExecuteLogicBlock1.FormattingEnabled = true;
            this.cmb_ExecuteLogicBlock1.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmb_ExecuteLogicBlock1.Items.AddRange(new object[] {
            "- - Select - -"});
            this.cmb_ExecuteLogicBlock1.Location = new System.Drawing.Point(21, 41);
            this.cmb_ExecuteLogicBlock1.Name = "cmb_ExecuteLogicBlock1";
            this.cmb_ExecuteLogicBlock1.Size = new System.Drawing.Size(119, 21);
            this.cmb_ExecuteLogicBlock1.TabIndex = 33;
            this.cmb_ExecuteLogicBlock1.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteLogicBlock1_SelectedIndexChanged);
            // 
            // grpBx_forceOP_control1
            // 
            this.grpBx_forceOP_control1.Controls.Add(this.rbtn_turnOff_preset1);
            this.grpBx_forceOP_control1.Controls.Add(this.rbtn_turnOn_preset1);
            this.grpBx_forceOP_control1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBx_forceOP_control1.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_forceOP_control1.Location = new System.Drawing.Point(14, 41);
            this.grpBx_forceOP_control1.Name = "grpBx_forceOP_control1";
            this.grpBx_forceOP_control1.Size = new System.Drawing.Size(199, 98);
            this.grpBx_forceOP_control1.TabIndex = 0;
            this.grpBx_forceOP_control1.TabStop = false;
            this.grpBx_forceOP_control1.Text = "Force O/P Control";
            // 
            // rbtn_turnOff_preset1
            // 
            this.rbtn_turnOff_preset1.AutoSize = true;
            this.rbtn_turnOff_preset1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_turnOff_preset1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOff_preset1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOff_preset1.Location = new System.Drawing.Point(5, 52);
            this.rbtn_turnOff_preset1.Name = "rbtn_turnOff_preset1";
            this.rbtn_turnOff_preset1.Size = new System.Drawing.Size(177, 19);
            this.rbtn_turnOff_preset1.TabIndex = 32;
            this.rbtn_turnOff_preset1.Text = "Turn Off When Preset Reach";
            this.rbtn_turnOff_preset1.UseVisualStyleBackColor = true;
            // 
            // rbtn_turnOn_preset1
            // 
            this.rbtn_turnOn_preset1.AutoSize = true;
            this.rbtn_turnOn_preset1.Checked = true;
            this.rbtn_turnOn_preset1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_turnOn_preset1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_turnOn_preset1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtn_turnOn_preset1.Location = new System.Drawing.Point(5, 24);
            this.rbtn_turnOn_preset1.Name = "rbtn_turnOn_preset1";
            this.rbtn_turnOn_preset1.Size = new System.Drawing.Size(176, 19);
            this.rbtn_turnOn_preset1.TabIndex = 31;
            this.rbtn_turnOn_preset1.TabStop = true;
            this.rbtn_turnOn_preset1.Text = "Turn On When Preset Reach";
            this.rbtn_turnOn_preset1.UseVisualStyleBackColor = true;
            // 
            // chkBx_actionOnPreset1
            // 
            this.chkBx_actionOnPreset1.AutoSize = true;
            this.chkBx_actionOnPreset1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_actionOnPreset1.Location = new System.Drawing.Point(201, 23);
            this.chkBx_actionOnPreset1.Name = "chkBx_actionOnPreset1";
            this.chkBx_actionOnPreset1.Size = new System.Drawing.Size(15, 14);
            this.chkBx_actionOnPreset1.TabIndex = 26;
            this.chkBx_actionOnPreset1.UseVisualStyleBackColor = true;
            this.chkBx_actionOnPreset1.CheckedChanged += new System.EventHandler(this.chkBx_actionOnPreset1_CheckedChanged);
            // 
            // lbl_actionOnPreset1
            // 
            this.lbl_actionOnPreset1.AutoSize = true;
            this.lbl_actionOnPreset1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_actionOnPreset1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_actionOnPreset1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_actionOnPreset1.Location = new System.Drawing.Point(14, 22);
            this.lbl_actionOnPreset1.Name = "lbl_actionOnPreset1";
            this.lbl_actionOnPreset1.Size = new System.Drawing.Size(98, 15);
            this.lbl_actionOnPreset1.TabIndex = 44;
            this.lbl_actionOnPreset1.Text = "Action On Preset";
            // 
            // lbl_direction1
            // 
            this.lbl_direction1.AutoSize = true;
            this.lbl_direction1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_direction1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_direction1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_direction1.Location = new System.Drawing.Point(358, 132);
            this.lbl_direction1.Name = "lbl_direction1";
            this.lbl_direction1.Size = new System.Drawing.Size(0, 13);
            this.lbl_direction1.TabIndex = 44;
            // 
            // lbl_ModeInput1
            // 
            this.lbl_ModeInput1.AutoSize = true;
            this.lbl_ModeInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ModeInput1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ModeInput1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeInput1.Location = new System.Drawing.Point(358, 117);
            this.lbl_ModeInput1.Name = "lbl_ModeInput1";
            this.lbl_ModeInput1.Size = new System.Drawing.Size(0, 13);
            this.lbl_ModeInput1.TabIndex = 43;
            // 
            // lbl_Mxxx1
            // 
            this.lbl_Mxxx1.AutoSize = true;
            this.lbl_Mxxx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Mxxx1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mxxx1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mxxx1.Location = new System.Drawing.Point(356, 231);
            this.lbl_Mxxx1.Name = "lbl_Mxxx1";
            this.lbl_Mxxx1.Size = new System.Drawing.Size(41, 13);
            this.lbl_Mxxx1.TabIndex = 41;
            this.lbl_Mxxx1.Text = "Mxxxxx";
            // 
            // lbl_HS_IP_control1
            // 
            this.lbl_HS_IP_control1.AutoSize = true;
            this.lbl_HS_IP_control1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_IP_control1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_IP_control1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_IP_control1.Location = new System.Drawing.Point(359, 53);
            this.lbl_HS_IP_control1.Name = "lbl_HS_IP_control1";
            this.lbl_HS_IP_control1.Size = new System.Drawing.Size(123, 13);
            this.lbl_HS_IP_control1.TabIndex = 39;
            this.lbl_HS_IP_control1.Text = "HSC Enable Bit : Mxxxxx";
            // 
            // cmbBx_HSInputControl1
            // 
            this.cmbBx_HSInputControl1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_HSInputControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_HSInputControl1.FormattingEnabled = true;
            this.cmbBx_HSInputControl1.Items.AddRange(new object[] {
            "- - Select - -",
            "At Power ON",
            "Bit Control"});
            this.cmbBx_HSInputControl1.Location = new System.Drawing.Point(214, 49);
            this.cmbBx_HSInputControl1.Name = "cmbBx_HSInputControl1";
            this.cmbBx_HSInputControl1.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_HSInputControl1.TabIndex = 18;
            this.cmbBx_HSInputControl1.SelectedIndexChanged += new System.EventHandler(this.cmbBx_HSInputControl1_SelectedIndexChanged);
            // 
            // cmbBx_Modes1
            // 
            this.cmbBx_Modes1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_Modes1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_Modes1.FormattingEnabled = true;
            this.cmbBx_Modes1.Items.AddRange(new object[] {
            "- - Select - -",
            "U/D Dir Mode",
            "U/D Mode"});
            this.cmbBx_Modes1.Location = new System.Drawing.Point(214, 119);
            this.cmbBx_Modes1.Name = "cmbBx_Modes1";
            this.cmbBx_Modes1.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_Modes1.TabIndex = 20;
            this.cmbBx_Modes1.SelectedIndexChanged += new System.EventHandler(this.cmbBx_Modes1_SelectedIndexChanged);
            // 
            // lbl_Mode1
            // 
            this.lbl_Mode1.AutoSize = true;
            this.lbl_Mode1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Mode1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Mode1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Mode1.Location = new System.Drawing.Point(12, 123);
            this.lbl_Mode1.Name = "lbl_Mode1";
            this.lbl_Mode1.Size = new System.Drawing.Size(44, 15);
            this.lbl_Mode1.TabIndex = 32;
            this.lbl_Mode1.Text = "Modes";
            // 
            // cmbBx_ResetSel1
            // 
            this.cmbBx_ResetSel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_ResetSel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_ResetSel1.FormattingEnabled = true;
            this.cmbBx_ResetSel1.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.cmbBx_ResetSel1.Items.AddRange(new object[] {
            "- - Select - -",
            "Internal Reset Bit",
            "Ext. Physical I/P Reset"});
            this.cmbBx_ResetSel1.Location = new System.Drawing.Point(214, 227);
            this.cmbBx_ResetSel1.Name = "cmbBx_ResetSel1";
            this.cmbBx_ResetSel1.Size = new System.Drawing.Size(130, 21);
            this.cmbBx_ResetSel1.TabIndex = 23;
            this.cmbBx_ResetSel1.SelectedIndexChanged += new System.EventHandler(this.cmbBx_ResetSel1_SelectedIndexChanged);
            // 
            // lbl_ResetSel1
            // 
            this.lbl_ResetSel1.AutoSize = true;
            this.lbl_ResetSel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ResetSel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ResetSel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ResetSel1.Location = new System.Drawing.Point(12, 228);
            this.lbl_ResetSel1.Name = "lbl_ResetSel1";
            this.lbl_ResetSel1.Size = new System.Drawing.Size(94, 15);
            this.lbl_ResetSel1.TabIndex = 23;
            this.lbl_ResetSel1.Text = "Reset Selection";
            // 
            // lbl_HS_CounterReg1
            // 
            this.lbl_HS_CounterReg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_CounterReg1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_CounterReg1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_CounterReg1.Location = new System.Drawing.Point(361, 80);
            this.lbl_HS_CounterReg1.Name = "lbl_HS_CounterReg1";
            this.lbl_HS_CounterReg1.Size = new System.Drawing.Size(110, 28);
            this.lbl_HS_CounterReg1.TabIndex = 22;
            this.lbl_HS_CounterReg1.Text = "High Speed Counter\r\nRegister : MWxxxx";
            // 
            // cmb_ConfigurationModeX1
            // 
            this.cmb_ConfigurationModeX1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_ConfigurationModeX1.FormattingEnabled = true;
            this.cmb_ConfigurationModeX1.Location = new System.Drawing.Point(214, 84);
            this.cmb_ConfigurationModeX1.Name = "cmb_ConfigurationModeX1";
            this.cmb_ConfigurationModeX1.Size = new System.Drawing.Size(130, 21);
            this.cmb_ConfigurationModeX1.TabIndex = 19;
            this.cmb_ConfigurationModeX1.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeX1_SelectedIndexChanged);
            // 
            // lbl_ConfigMode1
            // 
            this.lbl_ConfigMode1.AutoSize = true;
            this.lbl_ConfigMode1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ConfigMode1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ConfigMode1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ConfigMode1.Location = new System.Drawing.Point(12, 88);
            this.lbl_ConfigMode1.Name = "lbl_ConfigMode1";
            this.lbl_ConfigMode1.Size = new System.Drawing.Size(114, 15);
            this.lbl_ConfigMode1.TabIndex = 19;
            this.lbl_ConfigMode1.Text = "Configuration Mode";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(329, 216);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(0, 13);
            this.label18.TabIndex = 10;
            // 
            // lbl_countingDirection1
            // 
            this.lbl_countingDirection1.AutoSize = true;
            this.lbl_countingDirection1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_countingDirection1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection1.Location = new System.Drawing.Point(12, 193);
            this.lbl_countingDirection1.Name = "lbl_countingDirection1";
            this.lbl_countingDirection1.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection1.TabIndex = 15;
            this.lbl_countingDirection1.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX1
            // 
            this.cmbBx_CountingDirectionX1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBx_CountingDirectionX1.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX1.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX1.Location = new System.Drawing.Point(214, 189);
            this.cmbBx_CountingDirectionX1.Name = "cmbBx_CountingDirectionX1";
            this.cmbBx_CountingDirectionX1.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX1.TabIndex = 22;
            // 
            // lbl_edgeSelection1
            // 
            this.lbl_edgeSelection1.AutoSize = true;
            this.lbl_edgeSelection1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_edgeSelection1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection1.Location = new System.Drawing.Point(12, 158);
            this.lbl_edgeSelection1.Name = "lbl_edgeSelection1";
            this.lbl_edgeSelection1.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection1.TabIndex = 13;
            this.lbl_edgeSelection1.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl1
            // 
            this.lbl_HS_Input_EnbleControl1.AutoSize = true;
            this.lbl_HS_Input_EnbleControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HS_Input_EnbleControl1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl1.Location = new System.Drawing.Point(12, 53);
            this.lbl_HS_Input_EnbleControl1.Name = "lbl_HS_Input_EnbleControl1";
            this.lbl_HS_Input_EnbleControl1.Size = new System.Drawing.Size(187, 15);
            this.lbl_HS_Input_EnbleControl1.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl1.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX1
            // 
            this.cmbBx_EdgeSelectionX1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }
    }
}
