namespace ExpansionConfiguration
{
    partial class FrmFLD_HS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            this.NUDTotalPulse = new System.Windows.Forms.NumericUpDown();
            this.NUDDeacclrn = new System.Windows.Forms.NumericUpDown();
            this.grpboxNormalMode = new System.Windows.Forms.GroupBox();
            this.NUDOnDutyRegNormalMode = new System.Windows.Forms.NumericUpDown();
            this.NUDFreqRegNormalmode = new System.Windows.Forms.NumericUpDown();
            this.lblOnDutyReg = new System.Windows.Forms.Label();
            this.lblFreqRegNormalMode = new System.Windows.Forms.Label();
            this.NUDAcclrn = new System.Windows.Forms.NumericUpDown();
            this.NUDMaxFreq = new System.Windows.Forms.NumericUpDown();
            this.NUDMinFreq = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.grpBoxBaseInputConfig = new System.Windows.Forms.GroupBox();
            this.NUDPreset = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbEdge = new System.Windows.Forms.ComboBox();
            this.lblEdge = new System.Windows.Forms.Label();
            this.cmbphysicalResetInput = new System.Windows.Forms.ComboBox();
            this.cmbForceOutput = new System.Windows.Forms.ComboBox();
            this.lblPhysicalResetInput = new System.Windows.Forms.Label();
            this.lblForceOutput = new System.Windows.Forms.Label();
            this.cmbConfigInput = new System.Windows.Forms.ComboBox();
            this.cmbChannelInputConfig = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cmbConfigOutput = new System.Windows.Forms.ComboBox();
            this.btnConfirmDigitalConfiguration = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.grpBoxCC_CCW = new System.Windows.Forms.GroupBox();
            this.NUDFreqRegCCWMode = new System.Windows.Forms.NumericUpDown();
            this.lblFreqRegister = new System.Windows.Forms.Label();
            this.cmbChannelOutputConfig = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFreqRegPulseMode = new System.Windows.Forms.Label();
            this.NUDFreqRegPulseMode = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.grpBoxFixedPulse = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpBoxNotDefine = new System.Windows.Forms.GroupBox();
            this.grpBoxPulseMode = new System.Windows.Forms.GroupBox();
            this.grpBoxOutputConfig = new System.Windows.Forms.GroupBox();
            this.btnCloseDigitalConfiguration = new System.Windows.Forms.Button();
            this.toolTipNUDPWM = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.NUDTotalPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDDeacclrn)).BeginInit();
            this.grpboxNormalMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOnDutyRegNormalMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDFreqRegNormalmode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDAcclrn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMinFreq)).BeginInit();
            this.grpBoxBaseInputConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPreset)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grpBoxCC_CCW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDFreqRegCCWMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDFreqRegPulseMode)).BeginInit();
            this.grpBoxFixedPulse.SuspendLayout();
            this.grpBoxPulseMode.SuspendLayout();
            this.grpBoxOutputConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // NUDTotalPulse
            // 
            this.NUDTotalPulse.Location = new System.Drawing.Point(17, 84);
            this.NUDTotalPulse.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUDTotalPulse.Name = "NUDTotalPulse";
            this.NUDTotalPulse.Size = new System.Drawing.Size(85, 20);
            this.NUDTotalPulse.TabIndex = 14;
            this.NUDTotalPulse.Tag = "";
            // 
            // NUDDeacclrn
            // 
            this.NUDDeacclrn.Location = new System.Drawing.Point(300, 32);
            this.NUDDeacclrn.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUDDeacclrn.Name = "NUDDeacclrn";
            this.NUDDeacclrn.Size = new System.Drawing.Size(80, 20);
            this.NUDDeacclrn.TabIndex = 13;
            // 
            // grpboxNormalMode
            // 
            this.grpboxNormalMode.Controls.Add(this.NUDOnDutyRegNormalMode);
            this.grpboxNormalMode.Controls.Add(this.NUDFreqRegNormalmode);
            this.grpboxNormalMode.Controls.Add(this.lblOnDutyReg);
            this.grpboxNormalMode.Controls.Add(this.lblFreqRegNormalMode);
            this.grpboxNormalMode.Location = new System.Drawing.Point(9, 55);
            this.grpboxNormalMode.Name = "grpboxNormalMode";
            this.grpboxNormalMode.Size = new System.Drawing.Size(399, 114);
            this.grpboxNormalMode.TabIndex = 24;
            this.grpboxNormalMode.TabStop = false;
            // 
            // NUDOnDutyRegNormalMode
            // 
            this.NUDOnDutyRegNormalMode.Location = new System.Drawing.Point(143, 35);
            this.NUDOnDutyRegNormalMode.Name = "NUDOnDutyRegNormalMode";
            this.NUDOnDutyRegNormalMode.Size = new System.Drawing.Size(85, 20);
            this.NUDOnDutyRegNormalMode.TabIndex = 16;
            this.NUDOnDutyRegNormalMode.Tag = "";
            // 
            // NUDFreqRegNormalmode
            // 
            this.NUDFreqRegNormalmode.Location = new System.Drawing.Point(12, 35);
            this.NUDFreqRegNormalmode.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUDFreqRegNormalmode.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUDFreqRegNormalmode.Name = "NUDFreqRegNormalmode";
            this.NUDFreqRegNormalmode.Size = new System.Drawing.Size(85, 20);
            this.NUDFreqRegNormalmode.TabIndex = 15;
            this.NUDFreqRegNormalmode.Tag = "";
            // 
            // lblOnDutyReg
            // 
            this.lblOnDutyReg.AutoSize = true;
            this.lblOnDutyReg.Location = new System.Drawing.Point(141, 16);
            this.lblOnDutyReg.Name = "lblOnDutyReg";
            this.lblOnDutyReg.Size = new System.Drawing.Size(88, 13);
            this.lblOnDutyReg.TabIndex = 2;
            this.lblOnDutyReg.Text = "On Duty Register";
            // 
            // lblFreqRegNormalMode
            // 
            this.lblFreqRegNormalMode.AutoSize = true;
            this.lblFreqRegNormalMode.Location = new System.Drawing.Point(9, 16);
            this.lblFreqRegNormalMode.Name = "lblFreqRegNormalMode";
            this.lblFreqRegNormalMode.Size = new System.Drawing.Size(99, 13);
            this.lblFreqRegNormalMode.TabIndex = 0;
            this.lblFreqRegNormalMode.Text = "Frequency Register";
            // 
            // NUDAcclrn
            // 
            this.NUDAcclrn.Location = new System.Drawing.Point(211, 32);
            this.NUDAcclrn.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUDAcclrn.Name = "NUDAcclrn";
            this.NUDAcclrn.Size = new System.Drawing.Size(80, 20);
            this.NUDAcclrn.TabIndex = 12;
            // 
            // NUDMaxFreq
            // 
            this.NUDMaxFreq.Location = new System.Drawing.Point(114, 32);
            this.NUDMaxFreq.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUDMaxFreq.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUDMaxFreq.Name = "NUDMaxFreq";
            this.NUDMaxFreq.Size = new System.Drawing.Size(85, 20);
            this.NUDMaxFreq.TabIndex = 11;
            // 
            // NUDMinFreq
            // 
            this.NUDMinFreq.Location = new System.Drawing.Point(16, 33);
            this.NUDMinFreq.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUDMinFreq.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUDMinFreq.Name = "NUDMinFreq";
            this.NUDMinFreq.Size = new System.Drawing.Size(85, 20);
            this.NUDMinFreq.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Total Pulses";
            // 
            // grpBoxBaseInputConfig
            // 
            this.grpBoxBaseInputConfig.Controls.Add(this.NUDPreset);
            this.grpBoxBaseInputConfig.Controls.Add(this.label3);
            this.grpBoxBaseInputConfig.Controls.Add(this.cmbEdge);
            this.grpBoxBaseInputConfig.Controls.Add(this.lblEdge);
            this.grpBoxBaseInputConfig.Controls.Add(this.cmbphysicalResetInput);
            this.grpBoxBaseInputConfig.Controls.Add(this.cmbForceOutput);
            this.grpBoxBaseInputConfig.Controls.Add(this.lblPhysicalResetInput);
            this.grpBoxBaseInputConfig.Controls.Add(this.lblForceOutput);
            this.grpBoxBaseInputConfig.Controls.Add(this.cmbConfigInput);
            this.grpBoxBaseInputConfig.Controls.Add(this.cmbChannelInputConfig);
            this.grpBoxBaseInputConfig.Controls.Add(this.label9);
            this.grpBoxBaseInputConfig.Controls.Add(this.label8);
            this.grpBoxBaseInputConfig.Location = new System.Drawing.Point(5, 12);
            this.grpBoxBaseInputConfig.Name = "grpBoxBaseInputConfig";
            this.grpBoxBaseInputConfig.Size = new System.Drawing.Size(414, 124);
            this.grpBoxBaseInputConfig.TabIndex = 44;
            this.grpBoxBaseInputConfig.TabStop = false;
            this.grpBoxBaseInputConfig.Text = "HSC Input";
            // 
            // NUDPreset
            // 
            this.NUDPreset.Location = new System.Drawing.Point(270, 97);
            this.NUDPreset.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUDPreset.Name = "NUDPreset";
            this.NUDPreset.Size = new System.Drawing.Size(89, 20);
            this.NUDPreset.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Preset";
            // 
            // cmbEdge
            // 
            this.cmbEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEdge.FormattingEnabled = true;
            this.cmbEdge.Items.AddRange(new object[] {
            "Falling Edge",
            "Rising Edge"});
            this.cmbEdge.Location = new System.Drawing.Point(67, 96);
            this.cmbEdge.Name = "cmbEdge";
            this.cmbEdge.Size = new System.Drawing.Size(97, 21);
            this.cmbEdge.TabIndex = 5;
            // 
            // lblEdge
            // 
            this.lblEdge.AutoSize = true;
            this.lblEdge.Location = new System.Drawing.Point(15, 99);
            this.lblEdge.Name = "lblEdge";
            this.lblEdge.Size = new System.Drawing.Size(32, 13);
            this.lblEdge.TabIndex = 19;
            this.lblEdge.Text = "Edge";
            // 
            // cmbphysicalResetInput
            // 
            this.cmbphysicalResetInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbphysicalResetInput.FormattingEnabled = true;
            this.cmbphysicalResetInput.Items.AddRange(new object[] {
            "SW or HW",
            "SW Only",
            "HW Only"});
            this.cmbphysicalResetInput.Location = new System.Drawing.Point(270, 57);
            this.cmbphysicalResetInput.Name = "cmbphysicalResetInput";
            this.cmbphysicalResetInput.Size = new System.Drawing.Size(125, 21);
            this.cmbphysicalResetInput.TabIndex = 4;
            // 
            // cmbForceOutput
            // 
            this.cmbForceOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForceOutput.FormattingEnabled = true;
            this.cmbForceOutput.Items.AddRange(new object[] {
            "After",
            "Before"});
            this.cmbForceOutput.Location = new System.Drawing.Point(67, 57);
            this.cmbForceOutput.Name = "cmbForceOutput";
            this.cmbForceOutput.Size = new System.Drawing.Size(97, 21);
            this.cmbForceOutput.TabIndex = 3;
            // 
            // lblPhysicalResetInput
            // 
            this.lblPhysicalResetInput.Location = new System.Drawing.Point(195, 60);
            this.lblPhysicalResetInput.Name = "lblPhysicalResetInput";
            this.lblPhysicalResetInput.Size = new System.Drawing.Size(71, 27);
            this.lblPhysicalResetInput.TabIndex = 16;
            this.lblPhysicalResetInput.Text = "Reset Input";
            // 
            // lblForceOutput
            // 
            this.lblForceOutput.Location = new System.Drawing.Point(15, 54);
            this.lblForceOutput.Name = "lblForceOutput";
            this.lblForceOutput.Size = new System.Drawing.Size(46, 33);
            this.lblForceOutput.TabIndex = 15;
            this.lblForceOutput.Text = "Output (Preset)";
            // 
            // cmbConfigInput
            // 
            this.cmbConfigInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfigInput.FormattingEnabled = true;
            this.cmbConfigInput.IntegralHeight = false;
            this.cmbConfigInput.Location = new System.Drawing.Point(270, 18);
            this.cmbConfigInput.MaxDropDownItems = 5;
            this.cmbConfigInput.Name = "cmbConfigInput";
            this.cmbConfigInput.Size = new System.Drawing.Size(125, 21);
            this.cmbConfigInput.TabIndex = 2;
            this.cmbConfigInput.SelectedIndexChanged += new System.EventHandler(this.cmbConfigInput_SelectedIndexChanged);
            // 
            // cmbChannelInputConfig
            // 
            this.cmbChannelInputConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelInputConfig.FormattingEnabled = true;
            this.cmbChannelInputConfig.IntegralHeight = false;
            this.cmbChannelInputConfig.Location = new System.Drawing.Point(67, 18);
            this.cmbChannelInputConfig.MaxDropDownItems = 5;
            this.cmbChannelInputConfig.Name = "cmbChannelInputConfig";
            this.cmbChannelInputConfig.Size = new System.Drawing.Size(97, 21);
            this.cmbChannelInputConfig.TabIndex = 1;
            this.cmbChannelInputConfig.SelectedIndexChanged += new System.EventHandler(this.cmbChannelInputConfig_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(195, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Configuration";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Channel";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Min Freq.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(125, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Max Freq.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new System.Drawing.Point(5, 356);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 169);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listView1.Location = new System.Drawing.Point(9, 19);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(399, 145);
            this.listView1.TabIndex = 45;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channels";
            this.columnHeader1.Width = 148;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Configuration";
            this.columnHeader2.Width = 244;
            // 
            // cmbConfigOutput
            // 
            this.cmbConfigOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfigOutput.FormattingEnabled = true;
            this.cmbConfigOutput.IntegralHeight = false;
            this.cmbConfigOutput.Location = new System.Drawing.Point(270, 22);
            this.cmbConfigOutput.MaxDropDownItems = 5;
            this.cmbConfigOutput.Name = "cmbConfigOutput";
            this.cmbConfigOutput.Size = new System.Drawing.Size(125, 21);
            this.cmbConfigOutput.TabIndex = 8;
            this.cmbConfigOutput.SelectedIndexChanged += new System.EventHandler(this.cmbConfigOutput_SelectedIndexChanged);
            // 
            // btnConfirmDigitalConfiguration
            // 
            this.btnConfirmDigitalConfiguration.Location = new System.Drawing.Point(345, 328);
            this.btnConfirmDigitalConfiguration.Name = "btnConfirmDigitalConfiguration";
            this.btnConfirmDigitalConfiguration.Size = new System.Drawing.Size(68, 23);
            this.btnConfirmDigitalConfiguration.TabIndex = 18;
            this.btnConfirmDigitalConfiguration.Text = "Confirm";
            this.btnConfirmDigitalConfiguration.UseVisualStyleBackColor = true;
            this.btnConfirmDigitalConfiguration.Click += new System.EventHandler(this.btnConfirmDigitalConfiguration_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(195, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Configuration";
            // 
            // grpBoxCC_CCW
            // 
            this.grpBoxCC_CCW.Controls.Add(this.NUDFreqRegCCWMode);
            this.grpBoxCC_CCW.Controls.Add(this.lblFreqRegister);
            this.grpBoxCC_CCW.Location = new System.Drawing.Point(9, 55);
            this.grpBoxCC_CCW.Name = "grpBoxCC_CCW";
            this.grpBoxCC_CCW.Size = new System.Drawing.Size(399, 114);
            this.grpBoxCC_CCW.TabIndex = 23;
            this.grpBoxCC_CCW.TabStop = false;
            // 
            // NUDFreqRegCCWMode
            // 
            this.NUDFreqRegCCWMode.Location = new System.Drawing.Point(20, 34);
            this.NUDFreqRegCCWMode.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUDFreqRegCCWMode.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUDFreqRegCCWMode.Name = "NUDFreqRegCCWMode";
            this.NUDFreqRegCCWMode.Size = new System.Drawing.Size(85, 20);
            this.NUDFreqRegCCWMode.TabIndex = 9;
            this.NUDFreqRegCCWMode.Tag = "";
            // 
            // lblFreqRegister
            // 
            this.lblFreqRegister.AutoSize = true;
            this.lblFreqRegister.Location = new System.Drawing.Point(15, 16);
            this.lblFreqRegister.Name = "lblFreqRegister";
            this.lblFreqRegister.Size = new System.Drawing.Size(99, 13);
            this.lblFreqRegister.TabIndex = 0;
            this.lblFreqRegister.Text = "Frequency Register";
            // 
            // cmbChannelOutputConfig
            // 
            this.cmbChannelOutputConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelOutputConfig.FormattingEnabled = true;
            this.cmbChannelOutputConfig.IntegralHeight = false;
            this.cmbChannelOutputConfig.Location = new System.Drawing.Point(67, 22);
            this.cmbChannelOutputConfig.MaxDropDownItems = 5;
            this.cmbChannelOutputConfig.Name = "cmbChannelOutputConfig";
            this.cmbChannelOutputConfig.Size = new System.Drawing.Size(97, 21);
            this.cmbChannelOutputConfig.TabIndex = 7;
            this.cmbChannelOutputConfig.SelectedIndexChanged += new System.EventHandler(this.cmbChannelOutputConfig_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Channel";
            // 
            // lblFreqRegPulseMode
            // 
            this.lblFreqRegPulseMode.AutoSize = true;
            this.lblFreqRegPulseMode.Location = new System.Drawing.Point(17, 16);
            this.lblFreqRegPulseMode.Name = "lblFreqRegPulseMode";
            this.lblFreqRegPulseMode.Size = new System.Drawing.Size(99, 13);
            this.lblFreqRegPulseMode.TabIndex = 31;
            this.lblFreqRegPulseMode.Text = "Frequency Register";
            // 
            // NUDFreqRegPulseMode
            // 
            this.NUDFreqRegPulseMode.Location = new System.Drawing.Point(20, 36);
            this.NUDFreqRegPulseMode.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUDFreqRegPulseMode.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUDFreqRegPulseMode.Name = "NUDFreqRegPulseMode";
            this.NUDFreqRegPulseMode.Size = new System.Drawing.Size(85, 20);
            this.NUDFreqRegPulseMode.TabIndex = 17;
            this.NUDFreqRegPulseMode.Tag = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(219, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Accln. Time";
            // 
            // grpBoxFixedPulse
            // 
            this.grpBoxFixedPulse.Controls.Add(this.NUDTotalPulse);
            this.grpBoxFixedPulse.Controls.Add(this.NUDDeacclrn);
            this.grpBoxFixedPulse.Controls.Add(this.NUDAcclrn);
            this.grpBoxFixedPulse.Controls.Add(this.NUDMaxFreq);
            this.grpBoxFixedPulse.Controls.Add(this.NUDMinFreq);
            this.grpBoxFixedPulse.Controls.Add(this.label7);
            this.grpBoxFixedPulse.Controls.Add(this.label1);
            this.grpBoxFixedPulse.Controls.Add(this.label4);
            this.grpBoxFixedPulse.Controls.Add(this.label5);
            this.grpBoxFixedPulse.Controls.Add(this.label6);
            this.grpBoxFixedPulse.Location = new System.Drawing.Point(9, 55);
            this.grpBoxFixedPulse.Name = "grpBoxFixedPulse";
            this.grpBoxFixedPulse.Size = new System.Drawing.Size(399, 114);
            this.grpBoxFixedPulse.TabIndex = 17;
            this.grpBoxFixedPulse.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(305, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Dccln. Time";
            // 
            // grpBoxNotDefine
            // 
            this.grpBoxNotDefine.Location = new System.Drawing.Point(9, 55);
            this.grpBoxNotDefine.Name = "grpBoxNotDefine";
            this.grpBoxNotDefine.Size = new System.Drawing.Size(399, 114);
            this.grpBoxNotDefine.TabIndex = 25;
            this.grpBoxNotDefine.TabStop = false;
            // 
            // grpBoxPulseMode
            // 
            this.grpBoxPulseMode.Controls.Add(this.NUDFreqRegPulseMode);
            this.grpBoxPulseMode.Controls.Add(this.lblFreqRegPulseMode);
            this.grpBoxPulseMode.Location = new System.Drawing.Point(9, 55);
            this.grpBoxPulseMode.Name = "grpBoxPulseMode";
            this.grpBoxPulseMode.Size = new System.Drawing.Size(399, 114);
            this.grpBoxPulseMode.TabIndex = 45;
            this.grpBoxPulseMode.TabStop = false;
            // 
            // grpBoxOutputConfig
            // 
            this.grpBoxOutputConfig.Controls.Add(this.grpBoxFixedPulse);
            this.grpBoxOutputConfig.Controls.Add(this.grpBoxNotDefine);
            this.grpBoxOutputConfig.Controls.Add(this.grpBoxPulseMode);
            this.grpBoxOutputConfig.Controls.Add(this.grpboxNormalMode);
            this.grpBoxOutputConfig.Controls.Add(this.cmbConfigOutput);
            this.grpBoxOutputConfig.Controls.Add(this.grpBoxCC_CCW);
            this.grpBoxOutputConfig.Controls.Add(this.cmbChannelOutputConfig);
            this.grpBoxOutputConfig.Controls.Add(this.label2);
            this.grpBoxOutputConfig.Controls.Add(this.label10);
            this.grpBoxOutputConfig.Location = new System.Drawing.Point(5, 142);
            this.grpBoxOutputConfig.Name = "grpBoxOutputConfig";
            this.grpBoxOutputConfig.Size = new System.Drawing.Size(414, 180);
            this.grpBoxOutputConfig.TabIndex = 45;
            this.grpBoxOutputConfig.TabStop = false;
            this.grpBoxOutputConfig.Text = "PWM Output";
            // 
            // btnCloseDigitalConfiguration
            // 
            this.btnCloseDigitalConfiguration.Location = new System.Drawing.Point(337, 531);
            this.btnCloseDigitalConfiguration.Name = "btnCloseDigitalConfiguration";
            this.btnCloseDigitalConfiguration.Size = new System.Drawing.Size(76, 23);
            this.btnCloseDigitalConfiguration.TabIndex = 19;
            this.btnCloseDigitalConfiguration.Text = "Close";
            this.btnCloseDigitalConfiguration.UseVisualStyleBackColor = true;
            this.btnCloseDigitalConfiguration.Click += new System.EventHandler(this.btnCloseDigitalConfiguration_Click);
            // 
            // FrmFLD_HS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 560);
            this.Controls.Add(this.grpBoxBaseInputConfig);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnConfirmDigitalConfiguration);
            this.Controls.Add(this.grpBoxOutputConfig);
            this.Controls.Add(this.btnCloseDigitalConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmFLD_HS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFLD_HS";
            this.Load += new System.EventHandler(this.FrmFLD_HS_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmFLD_HS_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.NUDTotalPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDDeacclrn)).EndInit();
            this.grpboxNormalMode.ResumeLayout(false);
            this.grpboxNormalMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOnDutyRegNormalMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDFreqRegNormalmode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDAcclrn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMinFreq)).EndInit();
            this.grpBoxBaseInputConfig.ResumeLayout(false);
            this.grpBoxBaseInputConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPreset)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.grpBoxCC_CCW.ResumeLayout(false);
            this.grpBoxCC_CCW.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDFreqRegCCWMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDFreqRegPulseMode)).EndInit();
            this.grpBoxFixedPulse.ResumeLayout(false);
            this.grpBoxFixedPulse.PerformLayout();
            this.grpBoxPulseMode.ResumeLayout(false);
            this.grpBoxPulseMode.PerformLayout();
            this.grpBoxOutputConfig.ResumeLayout(false);
            this.grpBoxOutputConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

      
        private System.Windows.Forms.NumericUpDown NUDTotalPulse;
        private System.Windows.Forms.NumericUpDown NUDDeacclrn;
        private System.Windows.Forms.GroupBox grpboxNormalMode;
        private System.Windows.Forms.NumericUpDown NUDOnDutyRegNormalMode;
        private System.Windows.Forms.NumericUpDown NUDFreqRegNormalmode;
        private System.Windows.Forms.Label lblOnDutyReg;
        private System.Windows.Forms.Label lblFreqRegNormalMode;
        private System.Windows.Forms.NumericUpDown NUDAcclrn;
        private System.Windows.Forms.NumericUpDown NUDMaxFreq;
        private System.Windows.Forms.NumericUpDown NUDMinFreq;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox grpBoxBaseInputConfig;
        private System.Windows.Forms.NumericUpDown NUDPreset;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbEdge;
        private System.Windows.Forms.Label lblEdge;
        private System.Windows.Forms.ComboBox cmbphysicalResetInput;
        private System.Windows.Forms.ComboBox cmbForceOutput;
        private System.Windows.Forms.Label lblPhysicalResetInput;
        private System.Windows.Forms.Label lblForceOutput;
        private System.Windows.Forms.ComboBox cmbConfigInput;
        private System.Windows.Forms.ComboBox cmbChannelInputConfig;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ComboBox cmbConfigOutput;
        private System.Windows.Forms.Button btnConfirmDigitalConfiguration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpBoxCC_CCW;
        private System.Windows.Forms.NumericUpDown NUDFreqRegCCWMode;
        private System.Windows.Forms.Label lblFreqRegister;
        private System.Windows.Forms.ComboBox cmbChannelOutputConfig;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblFreqRegPulseMode;
        private System.Windows.Forms.NumericUpDown NUDFreqRegPulseMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpBoxFixedPulse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpBoxPulseMode;
        private System.Windows.Forms.GroupBox grpBoxOutputConfig;
        private System.Windows.Forms.Button btnCloseDigitalConfiguration;
        private System.Windows.Forms.ToolTip toolTipNUDPWM;
        private System.Windows.Forms.GroupBox grpBoxNotDefine;
    }
}
