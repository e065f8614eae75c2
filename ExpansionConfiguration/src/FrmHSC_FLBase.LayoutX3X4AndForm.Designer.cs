namespace ExpansionConfiguration
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class FrmHSC_FLBase : System.Windows.Forms.Form
    {
        
        private void InitializeComponentPart6()
        {
            // 
            // label54
            // 
            this.label54.Size = new System.Drawing.Size(0, 13);
            this.label54.TabIndex = 10;
            // 
            // lbl_countingDirection2
            // 
            this.lbl_countingDirection2.AutoSize = true;
            this.lbl_countingDirection2.Font = new System.Drawing.Font("Arial", 9f);
            this.lbl_countingDirection2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_countingDirection2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_countingDirection2.Location = new System.Drawing.Point(12, 169);
            this.lbl_countingDirection2.Name = "lbl_countingDirection2";
            this.lbl_countingDirection2.Size = new System.Drawing.Size(109, 15);
            this.lbl_countingDirection2.TabIndex = 15;
            this.lbl_countingDirection2.Text = "Counting Direction";
            // 
            // cmbBx_CountingDirectionX2
            // 
            this.cmbBx_CountingDirectionX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_CountingDirectionX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.cmbBx_CountingDirectionX2.FormattingEnabled = true;
            this.cmbBx_CountingDirectionX2.Items.AddRange(new object[] {
            "- - Select - -",
            "Up",
            "Down"});
            this.cmbBx_CountingDirectionX2.Location = new System.Drawing.Point(214, 165);
            this.cmbBx_CountingDirectionX2.Name = "cmbBx_CountingDirectionX2";
            this.cmbBx_CountingDirectionX2.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_CountingDirectionX2.TabIndex = 5;
            // 
            // lbl_edgeSelection2
            // 
            this.lbl_edgeSelection2.AutoSize = true;
            this.lbl_edgeSelection2.Font = new System.Drawing.Font("Arial", 9f);
            this.lbl_edgeSelection2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_edgeSelection2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_edgeSelection2.Location = new System.Drawing.Point(12, 134);
            this.lbl_edgeSelection2.Name = "lbl_edgeSelection2";
            this.lbl_edgeSelection2.Size = new System.Drawing.Size(90, 15);
            this.lbl_edgeSelection2.TabIndex = 13;
            this.lbl_edgeSelection2.Text = "Edge Selection";
            // 
            // lbl_HS_Input_EnbleControl2
            // 
            this.lbl_HS_Input_EnbleControl2.AutoSize = true;
            this.lbl_HS_Input_EnbleControl2.Font = new System.Drawing.Font("Arial", 9f);
            this.lbl_HS_Input_EnbleControl2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HS_Input_EnbleControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HS_Input_EnbleControl2.Location = new System.Drawing.Point(12, 29);
            this.lbl_HS_Input_EnbleControl2.Name = "lbl_HS_Input_EnbleControl2";
            this.lbl_HS_Input_EnbleControl2.Size = new System.Drawing.Size(189, 15);
            this.lbl_HS_Input_EnbleControl2.TabIndex = 12;
            this.lbl_HS_Input_EnbleControl2.Text = "High Speed Input Enable Control";
            // 
            // cmbBx_EdgeSelectionX2
            // 
            this.cmbBx_EdgeSelectionX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_EdgeSelectionX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.cmbBx_EdgeSelectionX2.FormattingEnabled = true;
            this.cmbBx_EdgeSelectionX2.Items.AddRange(new object[] {
            "- - Select - -",
            "Rising",
            "Falling",
            "Rising and Falling"});
            this.cmbBx_EdgeSelectionX2.Location = new System.Drawing.Point(214, 130);
            this.cmbBx_EdgeSelectionX2.Name = "cmbBx_EdgeSelectionX2";
            this.cmbBx_EdgeSelectionX2.Size = new System.Drawing.Size(115, 21);
            this.cmbBx_EdgeSelectionX2.TabIndex = 4;
            // 
            // tabpage_X3
            // 
            this.tabpage_X3.Controls.Add(this.grpBx_ConfigureX3);
            this.tabpage_X3.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X3.Name = "tabpage_X3";
            this.tabpage_X3.Size = new System.Drawing.Size(514, 563);
            this.tabpage_X3.TabIndex = 3;
            this.tabpage_X3.Text = "X3";
            this.tabpage_X3.UseVisualStyleBackColor = true;
            // 
            // grpBx_ConfigureX3
            // 
            this.grpBx_ConfigureX3.Controls.Add(this.lbl_HSC_Physical_Reset3New);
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
            this.grpBx_ConfigureX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX3.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX3.Location = new System.Drawing.Point(6, 6);
            this.grpBx_ConfigureX3.Name = "grpBx_ConfigureX3";
            this.grpBx_ConfigureX3.Size = new System.Drawing.Size(502, 557);
            this.grpBx_ConfigureX3.TabIndex = 4;
            this.grpBx_ConfigureX3.TabStop = false;
            this.grpBx_ConfigureX3.Text = "Configure Channel 4";
            // 
            // lbl_HSC_Physical_Reset3New
            // 
            this.lbl_HSC_Physical_Reset3New.AutoSize = true;
            this.lbl_HSC_Physical_Reset3New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.lbl_HSC_Physical_Reset3New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset3New.Location = new System.Drawing.Point(356, 217);
            this.lbl_HSC_Physical_Reset3New.Name = "lbl_HSC_Physical_Reset3New";
            this.lbl_HSC_Physical_Reset3New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset3New.TabIndex = 66;
            this.lbl_HSC_Physical_Reset3New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // lbl_CountingDir3
            // 
            this.lbl_CountingDir3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.lbl_CountingDir3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir3.Location = new System.Drawing.Point(361, 162);
            this.lbl_CountingDir3.Name = "lbl_CountingDir3";
            this.lbl_CountingDir3.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir3.TabIndex = 65;
            this.lbl_CountingDir3.Text = "Direction Control Bit : Mxxxxx";
            // 
            // tabpage_X4
            // 
            this.tabpage_X4.Controls.Add(this.grpBx_ConfigureX4);
            this.tabpage_X4.Location = new System.Drawing.Point(4, 22);
            this.tabpage_X4.Name = "tabpage_X4";
            this.tabpage_X4.Size = new System.Drawing.Size(514, 563);
            this.tabpage_X4.TabIndex = 4;
            this.tabpage_X4.Text = "X4";
            this.tabpage_X4.UseVisualStyleBackColor = true;
            // 
            // grpBx_ConfigureX4
            // 
            this.grpBx_ConfigureX4.Controls.Add(this.lbl_HSC_Physical_Reset4New);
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
            this.grpBx_ConfigureX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
            this.grpBx_ConfigureX4.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx_ConfigureX4.Location = new System.Drawing.Point(6, 6);
            this.grpBx_ConfigureX4.Name = "grpBx_ConfigureX4";
            this.grpBx_ConfigureX4.Size = new System.Drawing.Size(502, 557);
            this.grpBx_ConfigureX4.TabIndex = 3;
            this.grpBx_ConfigureX4.TabStop = false;
            this.grpBx_ConfigureX4.Text = "Configure Channel 5";
            // 
            // lbl_HSC_Physical_Reset4New
            // 
            this.lbl_HSC_Physical_Reset4New.AutoSize = true;
            this.lbl_HSC_Physical_Reset4New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.lbl_HSC_Physical_Reset4New.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset4New.Location = new System.Drawing.Point(356, 217);
            this.lbl_HSC_Physical_Reset4New.Name = "lbl_HSC_Physical_Reset4New";
            this.lbl_HSC_Physical_Reset4New.Size = new System.Drawing.Size(118, 13);
            this.lbl_HSC_Physical_Reset4New.TabIndex = 66;
            this.lbl_HSC_Physical_Reset4New.Text = "PhyResetEdgeSel: Mxx";
            // 
            // lbl_CountingDir4
            // 
            this.lbl_CountingDir4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.lbl_CountingDir4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_CountingDir4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CountingDir4.Location = new System.Drawing.Point(361, 162);
            this.lbl_CountingDir4.Name = "lbl_CountingDir4";
            this.lbl_CountingDir4.Size = new System.Drawing.Size(101, 26);
            this.lbl_CountingDir4.TabIndex = 65;
            this.lbl_CountingDir4.Text = "Direction Control Bit : Mxxxxx";
            // 
            // lbl_HSC_Physical_Reset4
            // 
            this.lbl_HSC_Physical_Reset4.AutoSize = true;
            this.lbl_HSC_Physical_Reset4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.lbl_HSC_Physical_Reset4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HSC_Physical_Reset4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HSC_Physical_Reset4.Location = new System.Drawing.Point(356, 200);
            this.lbl_HSC_Physical_Reset4.Name = "lbl_HSC_Physical_Reset4";
            this.lbl_HSC_Physical_Reset4.Size = new System.Drawing.Size(120, 13);
            this.lbl_HSC_Physical_Reset4.TabIndex = 64;
            this.lbl_HSC_Physical_Reset4.Text = "HSC Physical Reset: Xx";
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
            this.groupBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
            this.groupBox18.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBox18.Location = new System.Drawing.Point(15, 231);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(471, 84);
            this.groupBox18.TabIndex = 60;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Rate Configuration";
            // 
            // NUD_RateSpanReg4
            // 
            this.NUD_RateSpanReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.NUD_RateSpanReg4.Location = new System.Drawing.Point(202, 53);
            this.NUD_RateSpanReg4.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_RateSpanReg4.Name = "NUD_RateSpanReg4";
            this.NUD_RateSpanReg4.Size = new System.Drawing.Size(89, 20);
            this.NUD_RateSpanReg4.TabIndex = 67;
            // 
            // lbl_pulsesPerScanReg4
            // 
            this.lbl_pulsesPerScanReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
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
            this.lbl_rateReg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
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
            this.lbl_ms4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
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
            this.lbl_RateSpan4.Font = new System.Drawing.Font("Arial", 9f);
            this.lbl_RateSpan4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RateSpan4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_RateSpan4.Location = new System.Drawing.Point(9, 53);
            this.lbl_RateSpan4.Name = "lbl_RateSpan4";
            this.lbl_RateSpan4.Size = new System.Drawing.Size(114, 15);
            this.lbl_RateSpan4.TabIndex = 60;
            this.lbl_RateSpan4.Text = "Rate Span Register";
            // 
            // chkBx_Rate4
            // 
            this.chkBx_Rate4.AutoSize = true;
            this.chkBx_Rate4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkBx_Rate4.Location = new System.Drawing.Point(202, 26);
            this.chkBx_Rate4.Name = "chkBx_Rate4";
            this.chkBx_Rate4.Size = new System.Drawing.Size(15, 14);
            this.chkBx_Rate4.TabIndex = 59;
            this.chkBx_Rate4.UseVisualStyleBackColor = true;
            this.chkBx_Rate4.CheckedChanged += new System.EventHandler(this.chkBx_Rate4_CheckedChanged);
            // 
            // btn_Configure
            // 
            this.btn_Configure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.btn_Configure.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Configure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Configure.Location = new System.Drawing.Point(357, 603);
            this.btn_Configure.Name = "btn_Configure";
            this.btn_Configure.Size = new System.Drawing.Size(72, 21);
            this.btn_Configure.TabIndex = 17;
            this.btn_Configure.Text = "Configure";
            this.btn_Configure.UseVisualStyleBackColor = true;
            this.btn_Configure.Click += new System.EventHandler(this.btn_Configure_Click);
            // 
            // FrmHSC_FLBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 630);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Reset);
            this.Controls.Add(this.TBC_ChannelNo);
            this.Controls.Add(this.btn_Configure);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(399, 371);
            this.Name = "FrmHSC_FLBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewFLBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.btn_Close_Click);
            this.Load += new System.EventHandler(this.HSC_FLBase_Load);
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue5)).EndInit();
            this.grpBx_select5.ResumeLayout(false);
            this.grpBx_select5.PerformLayout();
            this.grpBx_executeLadder5.ResumeLayout(false);
            this.grpBx_executeLadder5.PerformLayout();
            this.grpBx_forceOP_control5.ResumeLayout(false);
            this.grpBx_forceOP_control5.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg5)).EndInit();
            this.tabpage_X5.ResumeLayout(false);
            this.grpBx_ConfigureX5.ResumeLayout(false);
            this.grpBx_ConfigureX5.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue4)).EndInit();
            this.grpBx_select4.ResumeLayout(false);
            this.grpBx_select4.PerformLayout();
            this.grpBx_executeLadder4.ResumeLayout(false);
            this.grpBx_executeLadder4.PerformLayout();
            this.grpBx_forceOP_control4.ResumeLayout(false);
            this.grpBx_forceOP_control4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue3)).EndInit();
            this.grpBx_select3.ResumeLayout(false);
            this.grpBx_select3.PerformLayout();
            this.grpBx_executeLadder3.ResumeLayout(false);
            this.grpBx_executeLadder3.PerformLayout();
            this.grpBx_forceOP_control3.ResumeLayout(false);
            this.grpBx_forceOP_control3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg3)).EndInit();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue7)).EndInit();
            this.grpBx_select7.ResumeLayout(false);
            this.grpBx_select7.PerformLayout();
            this.grpBx_executeLadder7.ResumeLayout(false);
            this.grpBx_executeLadder7.PerformLayout();
            this.grpBx_forceOP_control7.ResumeLayout(false);
            this.grpBx_forceOP_control7.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg6)).EndInit();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue6)).EndInit();
            this.grpBx_select6.ResumeLayout(false);
            this.grpBx_select6.PerformLayout();
            this.grpBx_executeLadder6.ResumeLayout(false);
            this.grpBx_executeLadder6.PerformLayout();
            this.grpBx_forceOP_control6.ResumeLayout(false);
            this.grpBx_forceOP_control6.PerformLayout();
            this.grpBx_ConfigureX6.ResumeLayout(false);
            this.grpBx_ConfigureX6.PerformLayout();
            this.tabpage_X6.ResumeLayout(false);
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg7)).EndInit();
            this.grpBx_ConfigureX7.ResumeLayout(false);
            this.grpBx_ConfigureX7.PerformLayout();
            this.tabpage_X7.ResumeLayout(false);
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
            this.TBC_ChannelNo.ResumeLayout(false);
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
            this.tabpage_X2.ResumeLayout(false);
            this.grpBx_ConfigureX2.ResumeLayout(false);
            this.grpBx_ConfigureX2.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg2)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KPresetValue2)).EndInit();
            this.grpBx_select2.ResumeLayout(false);
            this.grpBx_select2.PerformLayout();
            this.grpBx_executeLadder2.ResumeLayout(false);
            this.grpBx_executeLadder2.PerformLayout();
            this.grpBx_forceOP_control2.ResumeLayout(false);
            this.grpBx_forceOP_control2.PerformLayout();
            this.tabpage_X3.ResumeLayout(false);
            this.grpBx_ConfigureX3.ResumeLayout(false);
            this.grpBx_ConfigureX3.PerformLayout();
            this.tabpage_X4.ResumeLayout(false);
            this.grpBx_ConfigureX4.ResumeLayout(false);
            this.grpBx_ConfigureX4.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RateSpanReg4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
