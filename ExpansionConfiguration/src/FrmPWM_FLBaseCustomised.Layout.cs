/*
 * Builds a four-tab pulse output form; each tab stacks five same-sized mode panels in one place.
 */
using System;


using System.ComponentModel;


using System.Drawing;




using System.Windows.Forms;








namespace ExpansionConfiguration

{
    public partial class FrmPWM_FLBaseCustomised : Form

    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNoteY4 = new System.Windows.Forms.Label();
            this.NUD_DutyCycleNormModeRunTimeY4 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeRunTimeY4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DutyCycleNormModeY4 = new System.Windows.Forms.Label();
            this.lbl_Hz_NormalMode_Y4 = new System.Windows.Forms.Label();
            this.NUD_DutyCycleNormModeY4 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeY4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FreqReg_NormModeY4 = new System.Windows.Forms.Label();
            this.lbl_DirOpY5 = new System.Windows.Forms.Label();
            this.lbl_PulseOpY4 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeY4 = new System.Windows.Forms.ComboBox();
            this.lblConfigrtionModeY4 = new System.Windows.Forms.Label();
            this.grpBx_NormalModeY4 = new System.Windows.Forms.GroupBox();
            this.grpbx_EmptyY4 = new System.Windows.Forms.GroupBox();
            this.grpBx_PulseDIR_Y4 = new System.Windows.Forms.GroupBox();
            this.NUD_FreqReg_PDIR_RunTimeY4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Hz_PulseDIR_Y4 = new System.Windows.Forms.Label();
            this.NUD_FreqReg_PDIR_Y4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FreqReg_PDIR_Y4 = new System.Windows.Forms.Label();
            this.grpBxTabY4 = new System.Windows.Forms.GroupBox();
            this.grpBx2_Y4 = new System.Windows.Forms.GroupBox();
            this.grpbx_FixpulsemodeY4 = new System.Windows.Forms.GroupBox();
            this.btn_ViewGraphY4 = new System.Windows.Forms.Button();
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4 = new System.Windows.Forms.Label();
            this.lbl_AclTime_FixPulsMode_Y4 = new System.Windows.Forms.Label();
            this.lbl_HzMax_FixPulsMode_Y4 = new System.Windows.Forms.Label();
            this.lbl_HzMin_FixPulsMode_Y4 = new System.Windows.Forms.Label();
            this.lbl_ElapseVal_Fix_PulsY4 = new System.Windows.Forms.Label();
            this.NUD_TotalPulse_FixPuls_Y4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_TotalPulse_FixPuls_Y4 = new System.Windows.Forms.Label();
            this.NUD_DeAcclrnTime_FixPuls_Y4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DeAcclrnTime_FixPuls_Y4 = new System.Windows.Forms.Label();
            this.NUD_AcclrnTime_FixPuls_Y4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_AcclrnTime_FixPuls_Y4 = new System.Windows.Forms.Label();
            this.NUD_MaxFreq_FixPuls_Y4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_MaxFreq_FixPuls_Y4 = new System.Windows.Forms.Label();
            this.NUD_MinFreq_FixPuls_Y4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_MinFreq_FixPuls_Y4 = new System.Windows.Forms.Label();
            this.grpBx_CCW_Y4 = new System.Windows.Forms.GroupBox();
            this.NUD_Freq_CCW_RunTimeY4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Hz_CCW_Y4 = new System.Windows.Forms.Label();
            this.NUD_Freq_CCW_Y4 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Freq_CCW_Y4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.NUD_Freq_CCW_RunTimeY0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Hz_CCW_Y0 = new System.Windows.Forms.Label();
            this.NUD_Freq_CCW_Y0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Freq_CCW_Y0 = new System.Windows.Forms.Label();
            this.grpBx_CCW_Y0 = new System.Windows.Forms.GroupBox();
            this.btn_ViewGraphY0 = new System.Windows.Forms.Button();
            this.grpbx_FixpulsemodeY0 = new System.Windows.Forms.GroupBox();
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0 = new System.Windows.Forms.Label();
            this.lbl_AclTime_FixPulsMode_Y0 = new System.Windows.Forms.Label();
            this.lbl_HzMax_FixPulsMode_Y0 = new System.Windows.Forms.Label();
            this.lbl_HzMin_FixPulsMode_Y0 = new System.Windows.Forms.Label();
            this.lbl_ElapseVal_Fix_PulsY0 = new System.Windows.Forms.Label();
            this.NUD_TotalPulse_FixPuls_Y0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_TotalPulse_FixPuls_Y0 = new System.Windows.Forms.Label();
            this.NUD_DeAcclrnTime_FixPuls_Y0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DeAcclrnTime_FixPuls_Y0 = new System.Windows.Forms.Label();
            this.NUD_AcclrnTime_FixPuls_Y0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_AcclrnTime_FixPuls_Y0 = new System.Windows.Forms.Label();
            this.NUD_MaxFreq_FixPuls_Y0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_MaxFreq_FixPuls_Y0 = new System.Windows.Forms.Label();
            this.NUD_MinFreq_FixPuls_Y0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_MinFreq_FixPuls_Y0 = new System.Windows.Forms.Label();
            this.lbl_Hz_PulseDIR_Y0 = new System.Windows.Forms.Label();
            this.NUD_FreqReg_PDIR_Y0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FreqReg_PDIR_Y0 = new System.Windows.Forms.Label();
            this.grpBx_PulseDIR_Y0 = new System.Windows.Forms.GroupBox();
            this.NUD_FreqReg_PDIR_RunTimeY0 = new System.Windows.Forms.NumericUpDown();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Configure = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.toolTip_PwmFLBase = new System.Windows.Forms.ToolTip(this.components);
            this.NUD_FreqReg_PDIR_Y2 = new System.Windows.Forms.NumericUpDown();
            this.btn_ViewGraphY2 = new System.Windows.Forms.Button();
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2 = new System.Windows.Forms.Label();
            this.lbl_AclTime_FixPulsMode_Y2 = new System.Windows.Forms.Label();
            this.lblNoteY2 = new System.Windows.Forms.Label();
            this.lbl_DirOpY3 = new System.Windows.Forms.Label();
            this.lbl_PulseOpY2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeY2 = new System.Windows.Forms.ComboBox();
            this.lblConfigrtionModeY2 = new System.Windows.Forms.Label();
            this.lbl_HzMax_FixPulsMode_Y2 = new System.Windows.Forms.Label();
            this.lbl_HzMin_FixPulsMode_Y2 = new System.Windows.Forms.Label();
            this.lbl_ElapseVal_Fix_PulsY2 = new System.Windows.Forms.Label();
            this.grpBx_NormalModeY2 = new System.Windows.Forms.GroupBox();
            this.NUD_DutyCycleNormModeRunTimeY2 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeRunTimeY2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DutyCycleNormModeY2 = new System.Windows.Forms.Label();
            this.lbl_Hz_NormalMode_Y2 = new System.Windows.Forms.Label();
            this.NUD_DutyCycleNormModeY2 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeY2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FreqReg_NormModeY2 = new System.Windows.Forms.Label();
            this.lbl_TotalPulse_FixPuls_Y2 = new System.Windows.Forms.Label();
            this.lbl_FreqReg_PDIR_Y2 = new System.Windows.Forms.Label();
            this.NUD_TotalPulse_FixPuls_Y2 = new System.Windows.Forms.NumericUpDown();
            this.NUD_DeAcclrnTime_FixPuls_Y2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DeAcclrnTime_FixPuls_Y2 = new System.Windows.Forms.Label();
            this.NUD_AcclrnTime_FixPuls_Y2 = new System.Windows.Forms.NumericUpDown();
            this.NUD_MaxFreq_FixPuls_Y2 = new System.Windows.Forms.NumericUpDown();
            this.grpbx_EmptyY2 = new System.Windows.Forms.GroupBox();
            this.NUD_FreqReg_PDIR_RunTimeY2 = new System.Windows.Forms.NumericUpDown();
            this.grpBx_PulseDIR_Y2 = new System.Windows.Forms.GroupBox();
            this.lbl_Hz_PulseDIR_Y2 = new System.Windows.Forms.Label();
            this.grpbx_FixpulsemodeY2 = new System.Windows.Forms.GroupBox();
            this.lbl_AcclrnTime_FixPuls_Y2 = new System.Windows.Forms.Label();
            this.lbl_MaxFreq_FixPuls_Y2 = new System.Windows.Forms.Label();
            this.NUD_MinFreq_FixPuls_Y2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_MinFreq_FixPuls_Y2 = new System.Windows.Forms.Label();
            this.grpBx2_Y2 = new System.Windows.Forms.GroupBox();
            this.grpBx_CCW_Y2 = new System.Windows.Forms.GroupBox();
            this.NUD_Freq_CCW_RunTimeY2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Hz_CCW_Y2 = new System.Windows.Forms.Label();
            this.NUD_Freq_CCW_Y2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Freq_CCW_Y2 = new System.Windows.Forms.Label();
            this.grpBxTabY2 = new System.Windows.Forms.GroupBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TBC_PWM = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpBxTabY0 = new System.Windows.Forms.GroupBox();
            this.grpBx2_Y0 = new System.Windows.Forms.GroupBox();
            this.lblNoteY0 = new System.Windows.Forms.Label();
            this.lbl_DirOpY1 = new System.Windows.Forms.Label();
            this.lbl_PulseOpY0 = new System.Windows.Forms.Label();
            this.HighspeedInputModeLabel = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeY0 = new System.Windows.Forms.ComboBox();
            this.lblConfigrtionModeY0 = new System.Windows.Forms.Label();
            this.grpbx_EmptyY0 = new System.Windows.Forms.GroupBox();
            this.grpBx_NormalModeY0 = new System.Windows.Forms.GroupBox();
            this.NUD_DutyCycleNormModeRunTimeY0 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeRunTimeY0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DutyCycleNormModeY0 = new System.Windows.Forms.Label();
            this.lbl_Hz_NormalMode_Y0 = new System.Windows.Forms.Label();
            this.NUD_DutyCycleNormModeY0 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeY0 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FreqReg_NormModeY0 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.grpBxTabY6 = new System.Windows.Forms.GroupBox();
            this.grpBx2_Y6 = new System.Windows.Forms.GroupBox();
            this.lblNoteY6 = new System.Windows.Forms.Label();
            this.lbl_DirOpY7 = new System.Windows.Forms.Label();
            this.lbl_PulseOpY6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_ConfigurationModeY6 = new System.Windows.Forms.ComboBox();
            this.lblConfigrtionModeY6 = new System.Windows.Forms.Label();
            this.grpBx_NormalModeY6 = new System.Windows.Forms.GroupBox();
            this.NUD_DutyCycleNormModeRunTimeY6 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeRunTimeY6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DutyCycleNormModeY6 = new System.Windows.Forms.Label();
            this.lbl_Hz_NormalMode_Y6 = new System.Windows.Forms.Label();
            this.NUD_DutyCycleNormModeY6 = new System.Windows.Forms.NumericUpDown();
            this.NUD_FreqReg_NormModeY6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FreqReg_NormModeY6 = new System.Windows.Forms.Label();
            this.grpbx_EmptyY6 = new System.Windows.Forms.GroupBox();
            this.grpBx_PulseDIR_Y6 = new System.Windows.Forms.GroupBox();
            this.NUD_FreqReg_PDIR_RunTimeY6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Hz_PulseDIR_Y6 = new System.Windows.Forms.Label();
            this.NUD_FreqReg_PDIR_Y6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FreqReg_PDIR_Y6 = new System.Windows.Forms.Label();
            this.grpbx_FixpulsemodeY6 = new System.Windows.Forms.GroupBox();
            this.btn_ViewGraphY6 = new System.Windows.Forms.Button();
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6 = new System.Windows.Forms.Label();
            this.lbl_AclTime_FixPulsMode_Y6 = new System.Windows.Forms.Label();
            this.lbl_HzMax_FixPulsMode_Y6 = new System.Windows.Forms.Label();
            this.lbl_HzMin_FixPulsMode_Y6 = new System.Windows.Forms.Label();
            this.lbl_ElapseVal_Fix_PulsY6 = new System.Windows.Forms.Label();
            this.NUD_TotalPulse_FixPuls_Y6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_TotalPulse_FixPuls_Y6 = new System.Windows.Forms.Label();
            this.NUD_DeAcclrnTime_FixPuls_Y6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_DeAcclrnTime_FixPuls_Y6 = new System.Windows.Forms.Label();
            this.NUD_AcclrnTime_FixPuls_Y6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_AcclrnTime_FixPuls_Y6 = new System.Windows.Forms.Label();
            this.NUD_MaxFreq_FixPuls_Y6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_MaxFreq_FixPuls_Y6 = new System.Windows.Forms.Label();
            this.NUD_MinFreq_FixPuls_Y6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_MinFreq_FixPuls_Y6 = new System.Windows.Forms.Label();
            this.grpBx_CCW_Y6 = new System.Windows.Forms.GroupBox();
            this.NUD_Freq_CCW_RunTimeY6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Hz_CCW_Y6 = new System.Windows.Forms.Label();
            this.NUD_Freq_CCW_Y6 = new System.Windows.Forms.NumericUpDown();
            this.lbl_Freq_CCW_Y6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY4)).BeginInit();
            this.grpBx_NormalModeY4.SuspendLayout();
            this.grpBx_PulseDIR_Y4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y4)).BeginInit();
            this.grpBxTabY4.SuspendLayout();
            this.grpBx2_Y4.SuspendLayout();
            this.grpbx_FixpulsemodeY4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y4)).BeginInit();
            this.grpBx_CCW_Y4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y4)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y0)).BeginInit();
            this.grpBx_CCW_Y0.SuspendLayout();
            this.grpbx_FixpulsemodeY0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y0)).BeginInit();
            this.grpBx_PulseDIR_Y0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y2)).BeginInit();
            this.grpBx_NormalModeY2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY2)).BeginInit();
            this.grpBx_PulseDIR_Y2.SuspendLayout();
            this.grpbx_FixpulsemodeY2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y2)).BeginInit();
            this.grpBx2_Y2.SuspendLayout();
            this.grpBx_CCW_Y2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y2)).BeginInit();
            this.grpBxTabY2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.TBC_PWM.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpBxTabY0.SuspendLayout();
            this.grpBx2_Y0.SuspendLayout();
            this.grpBx_NormalModeY0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY0)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.grpBxTabY6.SuspendLayout();
            this.grpBx2_Y6.SuspendLayout();
            this.grpBx_NormalModeY6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY6)).BeginInit();
            this.grpBx_PulseDIR_Y6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y6)).BeginInit();
            this.grpbx_FixpulsemodeY6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y6)).BeginInit();
            this.grpBx_CCW_Y6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y6)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNoteY4
            // 
            this.lblNoteY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteY4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNoteY4.Location = new System.Drawing.Point(5, 315);
            this.lblNoteY4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoteY4.Name = "lblNoteY4";
            this.lblNoteY4.Size = new System.Drawing.Size(559, 55);
            this.lblNoteY4.TabIndex = 2;
            this.lblNoteY4.Text = "    Note:- Y4 is used for force output control for High Speed Input channel 3.\r\n If Y" +
    "4 is selected for force output control or instructions, then pulse output setti" +
    "ngs will not be effective.";
            // 
            // NUD_DutyCycleNormModeRunTimeY4
            // 
            this.NUD_DutyCycleNormModeRunTimeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeRunTimeY4.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeRunTimeY4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeRunTimeY4.Name = "NUD_DutyCycleNormModeRunTimeY4";
            this.NUD_DutyCycleNormModeRunTimeY4.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeRunTimeY4.TabIndex = 36;
            // 
            // NUD_FreqReg_NormModeRunTimeY4
            // 
            this.NUD_FreqReg_NormModeRunTimeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeRunTimeY4.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeRunTimeY4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeRunTimeY4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeRunTimeY4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeRunTimeY4.Name = "NUD_FreqReg_NormModeRunTimeY4";
            this.NUD_FreqReg_NormModeRunTimeY4.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeRunTimeY4.TabIndex = 35;
            // 
            // lbl_DutyCycleNormModeY4
            // 
            this.lbl_DutyCycleNormModeY4.AutoSize = true;
            this.lbl_DutyCycleNormModeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DutyCycleNormModeY4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DutyCycleNormModeY4.Location = new System.Drawing.Point(244, 50);
            this.lbl_DutyCycleNormModeY4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DutyCycleNormModeY4.Name = "lbl_DutyCycleNormModeY4";
            this.lbl_DutyCycleNormModeY4.Size = new System.Drawing.Size(75, 17);
            this.lbl_DutyCycleNormModeY4.TabIndex = 34;
            this.lbl_DutyCycleNormModeY4.Text = "Duty Cycle";
            // 
            // lbl_Hz_NormalMode_Y4
            // 
            this.lbl_Hz_NormalMode_Y4.AutoSize = true;
            this.lbl_Hz_NormalMode_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_NormalMode_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_NormalMode_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_NormalMode_Y4.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_NormalMode_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_NormalMode_Y4.Name = "lbl_Hz_NormalMode_Y4";
            this.lbl_Hz_NormalMode_Y4.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_NormalMode_Y4.TabIndex = 33;
            this.lbl_Hz_NormalMode_Y4.Text = "Hz";
            // 
            // NUD_DutyCycleNormModeY4
            // 
            this.NUD_DutyCycleNormModeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeY4.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeY4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeY4.Name = "NUD_DutyCycleNormModeY4";
            this.NUD_DutyCycleNormModeY4.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeY4.TabIndex = 32;
            // 
            // NUD_FreqReg_NormModeY4
            // 
            this.NUD_FreqReg_NormModeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeY4.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeY4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeY4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeY4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeY4.Name = "NUD_FreqReg_NormModeY4";
            this.NUD_FreqReg_NormModeY4.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeY4.TabIndex = 31;
            // 
            // lbl_FreqReg_NormModeY4
            // 
            this.lbl_FreqReg_NormModeY4.AutoSize = true;
            this.lbl_FreqReg_NormModeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_NormModeY4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_NormModeY4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_NormModeY4.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_NormModeY4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_NormModeY4.Name = "lbl_FreqReg_NormModeY4";
            this.lbl_FreqReg_NormModeY4.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_NormModeY4.TabIndex = 30;
            this.lbl_FreqReg_NormModeY4.Text = "Frequency";
            // 
            // lbl_DirOpY5
            // 
            this.lbl_DirOpY5.AutoSize = true;
            this.lbl_DirOpY5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_DirOpY5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DirOpY5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DirOpY5.Location = new System.Drawing.Point(405, 65);
            this.lbl_DirOpY5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DirOpY5.Name = "lbl_DirOpY5";
            this.lbl_DirOpY5.Size = new System.Drawing.Size(140, 17);
            this.lbl_DirOpY5.TabIndex = 55;
            this.lbl_DirOpY5.Text = "Direction Output : Y5";
            // 
            // lbl_PulseOpY4
            // 
            this.lbl_PulseOpY4.AutoSize = true;
            this.lbl_PulseOpY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_PulseOpY4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_PulseOpY4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_PulseOpY4.Location = new System.Drawing.Point(407, 41);
            this.lbl_PulseOpY4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_PulseOpY4.Name = "lbl_PulseOpY4";
            this.lbl_PulseOpY4.Size = new System.Drawing.Size(139, 17);
            this.lbl_PulseOpY4.TabIndex = 54;
            this.lbl_PulseOpY4.Text = "Pulse Output      : Y4";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label37.Location = new System.Drawing.Point(377, 38);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(0, 17);
            this.label37.TabIndex = 51;
            // 
            // cmb_ConfigurationModeY4
            // 
            this.cmb_ConfigurationModeY4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeY4.FormattingEnabled = true;
            this.cmb_ConfigurationModeY4.Location = new System.Drawing.Point(185, 36);
            this.cmb_ConfigurationModeY4.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_ConfigurationModeY4.Name = "cmb_ConfigurationModeY4";
            this.cmb_ConfigurationModeY4.Size = new System.Drawing.Size(208, 25);
            this.cmb_ConfigurationModeY4.TabIndex = 50;
            this.cmb_ConfigurationModeY4.SelectedIndexChanged += new System.EventHandler(this.cmb_ConfigurationModeY4_SelectedIndexChanged);
            // 
            // lblConfigrtionModeY4
            // 
            this.lblConfigrtionModeY4.AutoSize = true;
            this.lblConfigrtionModeY4.Font = new System.Drawing.Font("Arial", 9F);
            this.lblConfigrtionModeY4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblConfigrtionModeY4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfigrtionModeY4.Location = new System.Drawing.Point(15, 41);
            this.lblConfigrtionModeY4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConfigrtionModeY4.Name = "lblConfigrtionModeY4";
            this.lblConfigrtionModeY4.Size = new System.Drawing.Size(133, 17);
            this.lblConfigrtionModeY4.TabIndex = 49;
            this.lblConfigrtionModeY4.Text = "Configuration Mode";
            // 
            // grpBx_NormalModeY4
            // 
            this.grpBx_NormalModeY4.Controls.Add(this.NUD_DutyCycleNormModeRunTimeY4);
            this.grpBx_NormalModeY4.Controls.Add(this.NUD_FreqReg_NormModeRunTimeY4);
            this.grpBx_NormalModeY4.Controls.Add(this.lbl_DutyCycleNormModeY4);
            this.grpBx_NormalModeY4.Controls.Add(this.lbl_Hz_NormalMode_Y4);
            this.grpBx_NormalModeY4.Controls.Add(this.NUD_DutyCycleNormModeY4);
            this.grpBx_NormalModeY4.Controls.Add(this.NUD_FreqReg_NormModeY4);
            this.grpBx_NormalModeY4.Controls.Add(this.lbl_FreqReg_NormModeY4);
            this.grpBx_NormalModeY4.Location = new System.Drawing.Point(19, 97);
            this.grpBx_NormalModeY4.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY4.Name = "grpBx_NormalModeY4";
            this.grpBx_NormalModeY4.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY4.Size = new System.Drawing.Size(545, 180);
            this.grpBx_NormalModeY4.TabIndex = 68;
            this.grpBx_NormalModeY4.TabStop = false;
            // 
            // grpbx_EmptyY4
            // 
            this.grpbx_EmptyY4.Location = new System.Drawing.Point(19, 97);
            this.grpbx_EmptyY4.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY4.Name = "grpbx_EmptyY4";
            this.grpbx_EmptyY4.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY4.Size = new System.Drawing.Size(545, 180);
            this.grpbx_EmptyY4.TabIndex = 20;
            this.grpbx_EmptyY4.TabStop = false;
            // 
            // grpBx_PulseDIR_Y4
            // 
            this.grpBx_PulseDIR_Y4.Controls.Add(this.NUD_FreqReg_PDIR_RunTimeY4);
            this.grpBx_PulseDIR_Y4.Controls.Add(this.lbl_Hz_PulseDIR_Y4);
            this.grpBx_PulseDIR_Y4.Controls.Add(this.NUD_FreqReg_PDIR_Y4);
            this.grpBx_PulseDIR_Y4.Controls.Add(this.lbl_FreqReg_PDIR_Y4);
            this.grpBx_PulseDIR_Y4.Location = new System.Drawing.Point(19, 97);
            this.grpBx_PulseDIR_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y4.Name = "grpBx_PulseDIR_Y4";
            this.grpBx_PulseDIR_Y4.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y4.Size = new System.Drawing.Size(545, 180);
            this.grpBx_PulseDIR_Y4.TabIndex = 73;
            this.grpBx_PulseDIR_Y4.TabStop = false;
            // 
            // NUD_FreqReg_PDIR_RunTimeY4
            // 
            this.NUD_FreqReg_PDIR_RunTimeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_RunTimeY4.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_RunTimeY4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_RunTimeY4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_RunTimeY4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_RunTimeY4.Name = "NUD_FreqReg_PDIR_RunTimeY4";
            this.NUD_FreqReg_PDIR_RunTimeY4.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_RunTimeY4.TabIndex = 19;
            // 
            // lbl_Hz_PulseDIR_Y4
            // 
            this.lbl_Hz_PulseDIR_Y4.AutoSize = true;
            this.lbl_Hz_PulseDIR_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_PulseDIR_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_PulseDIR_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_PulseDIR_Y4.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_PulseDIR_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_PulseDIR_Y4.Name = "lbl_Hz_PulseDIR_Y4";
            this.lbl_Hz_PulseDIR_Y4.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_PulseDIR_Y4.TabIndex = 18;
            this.lbl_Hz_PulseDIR_Y4.Text = "Hz";
            // 
            // NUD_FreqReg_PDIR_Y4
            // 
            this.NUD_FreqReg_PDIR_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_Y4.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_Y4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_Y4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_Y4.Name = "NUD_FreqReg_PDIR_Y4";
            this.NUD_FreqReg_PDIR_Y4.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_Y4.TabIndex = 16;
            // 
            // lbl_FreqReg_PDIR_Y4
            // 
            this.lbl_FreqReg_PDIR_Y4.AutoSize = true;
            this.lbl_FreqReg_PDIR_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_PDIR_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_PDIR_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_PDIR_Y4.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_PDIR_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_PDIR_Y4.Name = "lbl_FreqReg_PDIR_Y4";
            this.lbl_FreqReg_PDIR_Y4.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_PDIR_Y4.TabIndex = 14;
            this.lbl_FreqReg_PDIR_Y4.Text = "Frequency";
            // 
            // grpBxTabY4
            // 
            this.grpBxTabY4.Controls.Add(this.grpBx2_Y4);
            this.grpBxTabY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBxTabY4.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBxTabY4.Location = new System.Drawing.Point(1, 7);
            this.grpBxTabY4.Margin = new System.Windows.Forms.Padding(4);
            this.grpBxTabY4.Name = "grpBxTabY4";
            this.grpBxTabY4.Padding = new System.Windows.Forms.Padding(4);
            this.grpBxTabY4.Size = new System.Drawing.Size(600, 402);
            this.grpBxTabY4.TabIndex = 3;
            this.grpBxTabY4.TabStop = false;
            this.grpBxTabY4.Text = "Configure Channel 3";
            // 
            // grpBx2_Y4
            // 
            this.grpBx2_Y4.Controls.Add(this.lblNoteY4);
            this.grpBx2_Y4.Controls.Add(this.lbl_DirOpY5);
            this.grpBx2_Y4.Controls.Add(this.lbl_PulseOpY4);
            this.grpBx2_Y4.Controls.Add(this.label37);
            this.grpBx2_Y4.Controls.Add(this.cmb_ConfigurationModeY4);
            this.grpBx2_Y4.Controls.Add(this.lblConfigrtionModeY4);
            this.grpBx2_Y4.Controls.Add(this.grpBx_PulseDIR_Y4);
            this.grpBx2_Y4.Controls.Add(this.grpbx_FixpulsemodeY4);
            this.grpBx2_Y4.Controls.Add(this.grpBx_CCW_Y4);
            this.grpBx2_Y4.Controls.Add(this.grpBx_NormalModeY4);
            this.grpBx2_Y4.Controls.Add(this.grpbx_EmptyY4);
            this.grpBx2_Y4.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx2_Y4.Location = new System.Drawing.Point(9, 25);
            this.grpBx2_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y4.Name = "grpBx2_Y4";
            this.grpBx2_Y4.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y4.Size = new System.Drawing.Size(579, 374);
            this.grpBx2_Y4.TabIndex = 0;
            this.grpBx2_Y4.TabStop = false;
            // 
            // grpbx_FixpulsemodeY4
            // 
            this.grpbx_FixpulsemodeY4.Controls.Add(this.btn_ViewGraphY4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_ms_DeAcclrnTime_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_AclTime_FixPulsMode_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_HzMax_FixPulsMode_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_HzMin_FixPulsMode_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_ElapseVal_Fix_PulsY4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.NUD_TotalPulse_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_TotalPulse_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.NUD_DeAcclrnTime_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_DeAcclrnTime_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.NUD_AcclrnTime_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_AcclrnTime_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.NUD_MaxFreq_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_MaxFreq_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.NUD_MinFreq_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Controls.Add(this.lbl_MinFreq_FixPuls_Y4);
            this.grpbx_FixpulsemodeY4.Location = new System.Drawing.Point(19, 97);
            this.grpbx_FixpulsemodeY4.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY4.Name = "grpbx_FixpulsemodeY4";
            this.grpbx_FixpulsemodeY4.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY4.Size = new System.Drawing.Size(545, 180);
            this.grpbx_FixpulsemodeY4.TabIndex = 72;
            this.grpbx_FixpulsemodeY4.TabStop = false;
            // 
            // btn_ViewGraphY4
            // 
            this.btn_ViewGraphY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_ViewGraphY4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ViewGraphY4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_ViewGraphY4.Location = new System.Drawing.Point(424, 144);
            this.btn_ViewGraphY4.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ViewGraphY4.Name = "btn_ViewGraphY4";
            this.btn_ViewGraphY4.Size = new System.Drawing.Size(100, 28);
            this.btn_ViewGraphY4.TabIndex = 61;
            this.btn_ViewGraphY4.Text = "View Graph";
            this.btn_ViewGraphY4.UseVisualStyleBackColor = true;
            this.btn_ViewGraphY4.Click += new System.EventHandler(this.btn_ViewGraphY4_Click);
            // 
            // lbl_ms_DeAcclrnTime_FixPuls_Y4
            // 
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.AutoSize = true;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.Location = new System.Drawing.Point(143, 117);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.Name = "lbl_ms_DeAcclrnTime_FixPuls_Y4";
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.Size = new System.Drawing.Size(26, 17);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.TabIndex = 31;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y4.Text = "ms";
            // 
            // lbl_AclTime_FixPulsMode_Y4
            // 
            this.lbl_AclTime_FixPulsMode_Y4.AutoSize = true;
            this.lbl_AclTime_FixPulsMode_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_AclTime_FixPulsMode_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AclTime_FixPulsMode_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AclTime_FixPulsMode_Y4.Location = new System.Drawing.Point(505, 60);
            this.lbl_AclTime_FixPulsMode_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AclTime_FixPulsMode_Y4.Name = "lbl_AclTime_FixPulsMode_Y4";
            this.lbl_AclTime_FixPulsMode_Y4.Size = new System.Drawing.Size(26, 17);
            this.lbl_AclTime_FixPulsMode_Y4.TabIndex = 30;
            this.lbl_AclTime_FixPulsMode_Y4.Text = "ms";
            // 
            // lbl_HzMax_FixPulsMode_Y4
            // 
            this.lbl_HzMax_FixPulsMode_Y4.AutoSize = true;
            this.lbl_HzMax_FixPulsMode_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMax_FixPulsMode_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMax_FixPulsMode_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMax_FixPulsMode_Y4.Location = new System.Drawing.Point(323, 60);
            this.lbl_HzMax_FixPulsMode_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMax_FixPulsMode_Y4.Name = "lbl_HzMax_FixPulsMode_Y4";
            this.lbl_HzMax_FixPulsMode_Y4.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMax_FixPulsMode_Y4.TabIndex = 29;
            this.lbl_HzMax_FixPulsMode_Y4.Text = "Hz";
            // 
            // lbl_HzMin_FixPulsMode_Y4
            // 
            this.lbl_HzMin_FixPulsMode_Y4.AutoSize = true;
            this.lbl_HzMin_FixPulsMode_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMin_FixPulsMode_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMin_FixPulsMode_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMin_FixPulsMode_Y4.Location = new System.Drawing.Point(143, 60);
            this.lbl_HzMin_FixPulsMode_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMin_FixPulsMode_Y4.Name = "lbl_HzMin_FixPulsMode_Y4";
            this.lbl_HzMin_FixPulsMode_Y4.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMin_FixPulsMode_Y4.TabIndex = 28;
            this.lbl_HzMin_FixPulsMode_Y4.Text = "Hz";
            // 
            // lbl_ElapseVal_Fix_PulsY4
            // 
            this.lbl_ElapseVal_Fix_PulsY4.AutoSize = true;
            this.lbl_ElapseVal_Fix_PulsY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ElapseVal_Fix_PulsY4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ElapseVal_Fix_PulsY4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ElapseVal_Fix_PulsY4.Location = new System.Drawing.Point(359, 112);
            this.lbl_ElapseVal_Fix_PulsY4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ElapseVal_Fix_PulsY4.Name = "lbl_ElapseVal_Fix_PulsY4";
            this.lbl_ElapseVal_Fix_PulsY4.Size = new System.Drawing.Size(159, 17);
            this.lbl_ElapseVal_Fix_PulsY4.TabIndex = 27;
            this.lbl_ElapseVal_Fix_PulsY4.Text = "Elapsed Value : MWxxxx";
            // 
            // NUD_TotalPulse_FixPuls_Y4
            // 
            this.NUD_TotalPulse_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_TotalPulse_FixPuls_Y4.Location = new System.Drawing.Point(192, 112);
            this.NUD_TotalPulse_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_TotalPulse_FixPuls_Y4.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_TotalPulse_FixPuls_Y4.Name = "NUD_TotalPulse_FixPuls_Y4";
            this.NUD_TotalPulse_FixPuls_Y4.Size = new System.Drawing.Size(129, 23);
            this.NUD_TotalPulse_FixPuls_Y4.TabIndex = 26;
            // 
            // lbl_TotalPulse_FixPuls_Y4
            // 
            this.lbl_TotalPulse_FixPuls_Y4.AutoSize = true;
            this.lbl_TotalPulse_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_TotalPulse_FixPuls_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_TotalPulse_FixPuls_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TotalPulse_FixPuls_Y4.Location = new System.Drawing.Point(205, 89);
            this.lbl_TotalPulse_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_TotalPulse_FixPuls_Y4.Name = "lbl_TotalPulse_FixPuls_Y4";
            this.lbl_TotalPulse_FixPuls_Y4.Size = new System.Drawing.Size(90, 18);
            this.lbl_TotalPulse_FixPuls_Y4.TabIndex = 25;
            this.lbl_TotalPulse_FixPuls_Y4.Text = "Total Pulses";
            // 
            // NUD_DeAcclrnTime_FixPuls_Y4
            // 
            this.NUD_DeAcclrnTime_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DeAcclrnTime_FixPuls_Y4.Location = new System.Drawing.Point(12, 112);
            this.NUD_DeAcclrnTime_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DeAcclrnTime_FixPuls_Y4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_DeAcclrnTime_FixPuls_Y4.Name = "NUD_DeAcclrnTime_FixPuls_Y4";
            this.NUD_DeAcclrnTime_FixPuls_Y4.Size = new System.Drawing.Size(129, 23);
            this.NUD_DeAcclrnTime_FixPuls_Y4.TabIndex = 24;
            // 
            // lbl_DeAcclrnTime_FixPuls_Y4
            // 
            this.lbl_DeAcclrnTime_FixPuls_Y4.AutoSize = true;
            this.lbl_DeAcclrnTime_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_DeAcclrnTime_FixPuls_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DeAcclrnTime_FixPuls_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DeAcclrnTime_FixPuls_Y4.Location = new System.Drawing.Point(9, 87);
            this.lbl_DeAcclrnTime_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DeAcclrnTime_FixPuls_Y4.Name = "lbl_DeAcclrnTime_FixPuls_Y4";
            this.lbl_DeAcclrnTime_FixPuls_Y4.Size = new System.Drawing.Size(128, 18);
            this.lbl_DeAcclrnTime_FixPuls_Y4.TabIndex = 23;
            this.lbl_DeAcclrnTime_FixPuls_Y4.Text = "Deceleration Time";
            // 
            // NUD_AcclrnTime_FixPuls_Y4
            // 
            this.NUD_AcclrnTime_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_AcclrnTime_FixPuls_Y4.Location = new System.Drawing.Point(376, 57);
            this.NUD_AcclrnTime_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_AcclrnTime_FixPuls_Y4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_AcclrnTime_FixPuls_Y4.Name = "NUD_AcclrnTime_FixPuls_Y4";
            this.NUD_AcclrnTime_FixPuls_Y4.Size = new System.Drawing.Size(129, 23);
            this.NUD_AcclrnTime_FixPuls_Y4.TabIndex = 22;
            // 
            // lbl_AcclrnTime_FixPuls_Y4
            // 
            this.lbl_AcclrnTime_FixPuls_Y4.AutoSize = true;
            this.lbl_AcclrnTime_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_AcclrnTime_FixPuls_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AcclrnTime_FixPuls_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AcclrnTime_FixPuls_Y4.Location = new System.Drawing.Point(373, 31);
            this.lbl_AcclrnTime_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AcclrnTime_FixPuls_Y4.Name = "lbl_AcclrnTime_FixPuls_Y4";
            this.lbl_AcclrnTime_FixPuls_Y4.Size = new System.Drawing.Size(126, 18);
            this.lbl_AcclrnTime_FixPuls_Y4.TabIndex = 21;
            this.lbl_AcclrnTime_FixPuls_Y4.Text = "Acceleration Time";
            // 
            // NUD_MaxFreq_FixPuls_Y4
            // 
            this.NUD_MaxFreq_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MaxFreq_FixPuls_Y4.Location = new System.Drawing.Point(192, 57);
            this.NUD_MaxFreq_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MaxFreq_FixPuls_Y4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MaxFreq_FixPuls_Y4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MaxFreq_FixPuls_Y4.Name = "NUD_MaxFreq_FixPuls_Y4";
            this.NUD_MaxFreq_FixPuls_Y4.Size = new System.Drawing.Size(129, 23);
            this.NUD_MaxFreq_FixPuls_Y4.TabIndex = 20;
            // 
            // lbl_MaxFreq_FixPuls_Y4
            // 
            this.lbl_MaxFreq_FixPuls_Y4.AutoSize = true;
            this.lbl_MaxFreq_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MaxFreq_FixPuls_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MaxFreq_FixPuls_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MaxFreq_FixPuls_Y4.Location = new System.Drawing.Point(223, 31);
            this.lbl_MaxFreq_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MaxFreq_FixPuls_Y4.Name = "lbl_MaxFreq_FixPuls_Y4";
            this.lbl_MaxFreq_FixPuls_Y4.Size = new System.Drawing.Size(74, 18);
            this.lbl_MaxFreq_FixPuls_Y4.TabIndex = 19;
            this.lbl_MaxFreq_FixPuls_Y4.Text = "Max Freq.";
            // 
            // NUD_MinFreq_FixPuls_Y4
            // 
            this.NUD_MinFreq_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MinFreq_FixPuls_Y4.Location = new System.Drawing.Point(12, 57);
            this.NUD_MinFreq_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MinFreq_FixPuls_Y4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MinFreq_FixPuls_Y4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MinFreq_FixPuls_Y4.Name = "NUD_MinFreq_FixPuls_Y4";
            this.NUD_MinFreq_FixPuls_Y4.Size = new System.Drawing.Size(129, 23);
            this.NUD_MinFreq_FixPuls_Y4.TabIndex = 18;
            // 
            // lbl_MinFreq_FixPuls_Y4
            // 
            this.lbl_MinFreq_FixPuls_Y4.AutoSize = true;
            this.lbl_MinFreq_FixPuls_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MinFreq_FixPuls_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MinFreq_FixPuls_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MinFreq_FixPuls_Y4.Location = new System.Drawing.Point(43, 31);
            this.lbl_MinFreq_FixPuls_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MinFreq_FixPuls_Y4.Name = "lbl_MinFreq_FixPuls_Y4";
            this.lbl_MinFreq_FixPuls_Y4.Size = new System.Drawing.Size(70, 18);
            this.lbl_MinFreq_FixPuls_Y4.TabIndex = 17;
            this.lbl_MinFreq_FixPuls_Y4.Text = "Min Freq.";
            // 
            // grpBx_CCW_Y4
            // 
            this.grpBx_CCW_Y4.Controls.Add(this.NUD_Freq_CCW_RunTimeY4);
            this.grpBx_CCW_Y4.Controls.Add(this.lbl_Hz_CCW_Y4);
            this.grpBx_CCW_Y4.Controls.Add(this.NUD_Freq_CCW_Y4);
            this.grpBx_CCW_Y4.Controls.Add(this.lbl_Freq_CCW_Y4);
            this.grpBx_CCW_Y4.Location = new System.Drawing.Point(19, 97);
            this.grpBx_CCW_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y4.Name = "grpBx_CCW_Y4";
            this.grpBx_CCW_Y4.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y4.Size = new System.Drawing.Size(545, 180);
            this.grpBx_CCW_Y4.TabIndex = 71;
            this.grpBx_CCW_Y4.TabStop = false;
            // 
            // NUD_Freq_CCW_RunTimeY4
            // 
            this.NUD_Freq_CCW_RunTimeY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_RunTimeY4.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_RunTimeY4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_RunTimeY4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_RunTimeY4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_RunTimeY4.Name = "NUD_Freq_CCW_RunTimeY4";
            this.NUD_Freq_CCW_RunTimeY4.Size = new System.Drawing.Size(116, 23);
            this.NUD_Freq_CCW_RunTimeY4.TabIndex = 36;
            // 
            // lbl_Hz_CCW_Y4
            // 
            this.lbl_Hz_CCW_Y4.AutoSize = true;
            this.lbl_Hz_CCW_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_CCW_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_CCW_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_CCW_Y4.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_CCW_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_CCW_Y4.Name = "lbl_Hz_CCW_Y4";
            this.lbl_Hz_CCW_Y4.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_CCW_Y4.TabIndex = 33;
            this.lbl_Hz_CCW_Y4.Text = "Hz";
            // 
            // NUD_Freq_CCW_Y4
            // 
            this.NUD_Freq_CCW_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_Y4.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_Y4.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_Y4.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_Y4.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_Y4.Name = "NUD_Freq_CCW_Y4";
            this.NUD_Freq_CCW_Y4.Size = new System.Drawing.Size(116, 23);
            this.NUD_Freq_CCW_Y4.TabIndex = 31;
            // 
            // lbl_Freq_CCW_Y4
            // 
            this.lbl_Freq_CCW_Y4.AutoSize = true;
            this.lbl_Freq_CCW_Y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_Freq_CCW_Y4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Freq_CCW_Y4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Freq_CCW_Y4.Location = new System.Drawing.Point(73, 48);
            this.lbl_Freq_CCW_Y4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Freq_CCW_Y4.Name = "lbl_Freq_CCW_Y4";
            this.lbl_Freq_CCW_Y4.Size = new System.Drawing.Size(77, 18);
            this.lbl_Freq_CCW_Y4.TabIndex = 30;
            this.lbl_Freq_CCW_Y4.Text = "Frequency";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grpBxTabY4);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage3.Size = new System.Drawing.Size(599, 419);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Y4";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // NUD_Freq_CCW_RunTimeY0
            // 
            this.NUD_Freq_CCW_RunTimeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_RunTimeY0.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_RunTimeY0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_RunTimeY0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_RunTimeY0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_RunTimeY0.Name = "NUD_Freq_CCW_RunTimeY0";
            this.NUD_Freq_CCW_RunTimeY0.Size = new System.Drawing.Size(116, 23);
            this.NUD_Freq_CCW_RunTimeY0.TabIndex = 34;
            // 
            // lbl_Hz_CCW_Y0
            // 
            this.lbl_Hz_CCW_Y0.AutoSize = true;
            this.lbl_Hz_CCW_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_CCW_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_CCW_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_CCW_Y0.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_CCW_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_CCW_Y0.Name = "lbl_Hz_CCW_Y0";
            this.lbl_Hz_CCW_Y0.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_CCW_Y0.TabIndex = 33;
            this.lbl_Hz_CCW_Y0.Text = "Hz";
            // 
            // NUD_Freq_CCW_Y0
            // 
            this.NUD_Freq_CCW_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_Y0.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_Y0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_Y0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_Y0.Name = "NUD_Freq_CCW_Y0";
            this.NUD_Freq_CCW_Y0.Size = new System.Drawing.Size(101, 23);
            this.NUD_Freq_CCW_Y0.TabIndex = 31;
            // 
            // lbl_Freq_CCW_Y0
            // 
            this.lbl_Freq_CCW_Y0.AutoSize = true;
            this.lbl_Freq_CCW_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_Freq_CCW_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Freq_CCW_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Freq_CCW_Y0.Location = new System.Drawing.Point(73, 48);
            this.lbl_Freq_CCW_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Freq_CCW_Y0.Name = "lbl_Freq_CCW_Y0";
            this.lbl_Freq_CCW_Y0.Size = new System.Drawing.Size(77, 18);
            this.lbl_Freq_CCW_Y0.TabIndex = 30;
            this.lbl_Freq_CCW_Y0.Text = "Frequency";
            // 
            // grpBx_CCW_Y0
            // 
            this.grpBx_CCW_Y0.Controls.Add(this.NUD_Freq_CCW_RunTimeY0);
            this.grpBx_CCW_Y0.Controls.Add(this.lbl_Hz_CCW_Y0);
            this.grpBx_CCW_Y0.Controls.Add(this.NUD_Freq_CCW_Y0);
            this.grpBx_CCW_Y0.Controls.Add(this.lbl_Freq_CCW_Y0);
            this.grpBx_CCW_Y0.Location = new System.Drawing.Point(20, 97);
            this.grpBx_CCW_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y0.Name = "grpBx_CCW_Y0";
            this.grpBx_CCW_Y0.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y0.Size = new System.Drawing.Size(545, 180);
            this.grpBx_CCW_Y0.TabIndex = 67;
            this.grpBx_CCW_Y0.TabStop = false;
            // 
            // btn_ViewGraphY0
            // 
            this.btn_ViewGraphY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_ViewGraphY0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ViewGraphY0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_ViewGraphY0.Location = new System.Drawing.Point(424, 144);
            this.btn_ViewGraphY0.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ViewGraphY0.Name = "btn_ViewGraphY0";
            this.btn_ViewGraphY0.Size = new System.Drawing.Size(100, 28);
            this.btn_ViewGraphY0.TabIndex = 61;
            this.btn_ViewGraphY0.Text = "View Graph";
            this.btn_ViewGraphY0.UseVisualStyleBackColor = true;
            this.btn_ViewGraphY0.Click += new System.EventHandler(this.btn_ViewGraphY0_Click);
            // 
            // grpbx_FixpulsemodeY0
            // 
            this.grpbx_FixpulsemodeY0.Controls.Add(this.btn_ViewGraphY0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_ms_DeAcclrnTime_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_AclTime_FixPulsMode_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_HzMax_FixPulsMode_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_HzMin_FixPulsMode_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_ElapseVal_Fix_PulsY0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.NUD_TotalPulse_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_TotalPulse_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.NUD_DeAcclrnTime_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_DeAcclrnTime_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.NUD_AcclrnTime_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_AcclrnTime_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.NUD_MaxFreq_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_MaxFreq_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.NUD_MinFreq_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Controls.Add(this.lbl_MinFreq_FixPuls_Y0);
            this.grpbx_FixpulsemodeY0.Location = new System.Drawing.Point(19, 97);
            this.grpbx_FixpulsemodeY0.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY0.Name = "grpbx_FixpulsemodeY0";
            this.grpbx_FixpulsemodeY0.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY0.Size = new System.Drawing.Size(545, 180);
            this.grpbx_FixpulsemodeY0.TabIndex = 68;
            this.grpbx_FixpulsemodeY0.TabStop = false;
            // 
            // lbl_ms_DeAcclrnTime_FixPuls_Y0
            // 
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.AutoSize = true;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.Location = new System.Drawing.Point(143, 117);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.Name = "lbl_ms_DeAcclrnTime_FixPuls_Y0";
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.Size = new System.Drawing.Size(26, 17);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.TabIndex = 31;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y0.Text = "ms";
            // 
            // lbl_AclTime_FixPulsMode_Y0
            // 
            this.lbl_AclTime_FixPulsMode_Y0.AutoSize = true;
            this.lbl_AclTime_FixPulsMode_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_AclTime_FixPulsMode_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AclTime_FixPulsMode_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AclTime_FixPulsMode_Y0.Location = new System.Drawing.Point(505, 60);
            this.lbl_AclTime_FixPulsMode_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AclTime_FixPulsMode_Y0.Name = "lbl_AclTime_FixPulsMode_Y0";
            this.lbl_AclTime_FixPulsMode_Y0.Size = new System.Drawing.Size(26, 17);
            this.lbl_AclTime_FixPulsMode_Y0.TabIndex = 30;
            this.lbl_AclTime_FixPulsMode_Y0.Text = "ms";
            // 
            // lbl_HzMax_FixPulsMode_Y0
            // 
            this.lbl_HzMax_FixPulsMode_Y0.AutoSize = true;
            this.lbl_HzMax_FixPulsMode_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMax_FixPulsMode_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMax_FixPulsMode_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMax_FixPulsMode_Y0.Location = new System.Drawing.Point(323, 60);
            this.lbl_HzMax_FixPulsMode_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMax_FixPulsMode_Y0.Name = "lbl_HzMax_FixPulsMode_Y0";
            this.lbl_HzMax_FixPulsMode_Y0.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMax_FixPulsMode_Y0.TabIndex = 29;
            this.lbl_HzMax_FixPulsMode_Y0.Text = "Hz";
            // 
            // lbl_HzMin_FixPulsMode_Y0
            // 
            this.lbl_HzMin_FixPulsMode_Y0.AutoSize = true;
            this.lbl_HzMin_FixPulsMode_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMin_FixPulsMode_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMin_FixPulsMode_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMin_FixPulsMode_Y0.Location = new System.Drawing.Point(143, 60);
            this.lbl_HzMin_FixPulsMode_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMin_FixPulsMode_Y0.Name = "lbl_HzMin_FixPulsMode_Y0";
            this.lbl_HzMin_FixPulsMode_Y0.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMin_FixPulsMode_Y0.TabIndex = 28;
            this.lbl_HzMin_FixPulsMode_Y0.Text = "Hz";
            // 
            // lbl_ElapseVal_Fix_PulsY0
            // 
            this.lbl_ElapseVal_Fix_PulsY0.AutoSize = true;
            this.lbl_ElapseVal_Fix_PulsY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ElapseVal_Fix_PulsY0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ElapseVal_Fix_PulsY0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ElapseVal_Fix_PulsY0.Location = new System.Drawing.Point(359, 112);
            this.lbl_ElapseVal_Fix_PulsY0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ElapseVal_Fix_PulsY0.Name = "lbl_ElapseVal_Fix_PulsY0";
            this.lbl_ElapseVal_Fix_PulsY0.Size = new System.Drawing.Size(159, 17);
            this.lbl_ElapseVal_Fix_PulsY0.TabIndex = 27;
            this.lbl_ElapseVal_Fix_PulsY0.Text = "Elapsed Value : MWxxxx";
            // 
            // NUD_TotalPulse_FixPuls_Y0
            // 
            this.NUD_TotalPulse_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_TotalPulse_FixPuls_Y0.Location = new System.Drawing.Point(192, 112);
            this.NUD_TotalPulse_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_TotalPulse_FixPuls_Y0.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_TotalPulse_FixPuls_Y0.Name = "NUD_TotalPulse_FixPuls_Y0";
            this.NUD_TotalPulse_FixPuls_Y0.Size = new System.Drawing.Size(129, 23);
            this.NUD_TotalPulse_FixPuls_Y0.TabIndex = 26;
            // 
            // lbl_TotalPulse_FixPuls_Y0
            // 
            this.lbl_TotalPulse_FixPuls_Y0.AutoSize = true;
            this.lbl_TotalPulse_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_TotalPulse_FixPuls_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_TotalPulse_FixPuls_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TotalPulse_FixPuls_Y0.Location = new System.Drawing.Point(205, 89);
            this.lbl_TotalPulse_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_TotalPulse_FixPuls_Y0.Name = "lbl_TotalPulse_FixPuls_Y0";
            this.lbl_TotalPulse_FixPuls_Y0.Size = new System.Drawing.Size(90, 18);
            this.lbl_TotalPulse_FixPuls_Y0.TabIndex = 25;
            this.lbl_TotalPulse_FixPuls_Y0.Text = "Total Pulses";
            // 
            // NUD_DeAcclrnTime_FixPuls_Y0
            // 
            this.NUD_DeAcclrnTime_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DeAcclrnTime_FixPuls_Y0.Location = new System.Drawing.Point(12, 112);
            this.NUD_DeAcclrnTime_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DeAcclrnTime_FixPuls_Y0.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_DeAcclrnTime_FixPuls_Y0.Name = "NUD_DeAcclrnTime_FixPuls_Y0";
            this.NUD_DeAcclrnTime_FixPuls_Y0.Size = new System.Drawing.Size(129, 23);
            this.NUD_DeAcclrnTime_FixPuls_Y0.TabIndex = 24;
            // 
            // lbl_DeAcclrnTime_FixPuls_Y0
            // 
            this.lbl_DeAcclrnTime_FixPuls_Y0.AutoSize = true;
            this.lbl_DeAcclrnTime_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_DeAcclrnTime_FixPuls_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DeAcclrnTime_FixPuls_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DeAcclrnTime_FixPuls_Y0.Location = new System.Drawing.Point(9, 87);
            this.lbl_DeAcclrnTime_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DeAcclrnTime_FixPuls_Y0.Name = "lbl_DeAcclrnTime_FixPuls_Y0";
            this.lbl_DeAcclrnTime_FixPuls_Y0.Size = new System.Drawing.Size(128, 18);
            this.lbl_DeAcclrnTime_FixPuls_Y0.TabIndex = 23;
            this.lbl_DeAcclrnTime_FixPuls_Y0.Text = "Deceleration Time";
            // 
            // NUD_AcclrnTime_FixPuls_Y0
            // 
            this.NUD_AcclrnTime_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_AcclrnTime_FixPuls_Y0.Location = new System.Drawing.Point(376, 57);
            this.NUD_AcclrnTime_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_AcclrnTime_FixPuls_Y0.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_AcclrnTime_FixPuls_Y0.Name = "NUD_AcclrnTime_FixPuls_Y0";
            this.NUD_AcclrnTime_FixPuls_Y0.Size = new System.Drawing.Size(129, 23);
            this.NUD_AcclrnTime_FixPuls_Y0.TabIndex = 22;
            // 
            // lbl_AcclrnTime_FixPuls_Y0
            // 
            this.lbl_AcclrnTime_FixPuls_Y0.AutoSize = true;
            this.lbl_AcclrnTime_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_AcclrnTime_FixPuls_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AcclrnTime_FixPuls_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AcclrnTime_FixPuls_Y0.Location = new System.Drawing.Point(373, 31);
            this.lbl_AcclrnTime_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AcclrnTime_FixPuls_Y0.Name = "lbl_AcclrnTime_FixPuls_Y0";
            this.lbl_AcclrnTime_FixPuls_Y0.Size = new System.Drawing.Size(126, 18);
            this.lbl_AcclrnTime_FixPuls_Y0.TabIndex = 21;
            this.lbl_AcclrnTime_FixPuls_Y0.Text = "Acceleration Time";
            // 
            // NUD_MaxFreq_FixPuls_Y0
            // 
            this.NUD_MaxFreq_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MaxFreq_FixPuls_Y0.Location = new System.Drawing.Point(192, 57);
            this.NUD_MaxFreq_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MaxFreq_FixPuls_Y0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MaxFreq_FixPuls_Y0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MaxFreq_FixPuls_Y0.Name = "NUD_MaxFreq_FixPuls_Y0";
            this.NUD_MaxFreq_FixPuls_Y0.Size = new System.Drawing.Size(129, 23);
            this.NUD_MaxFreq_FixPuls_Y0.TabIndex = 20;
            // 
            // lbl_MaxFreq_FixPuls_Y0
            // 
            this.lbl_MaxFreq_FixPuls_Y0.AutoSize = true;
            this.lbl_MaxFreq_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MaxFreq_FixPuls_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MaxFreq_FixPuls_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MaxFreq_FixPuls_Y0.Location = new System.Drawing.Point(223, 31);
            this.lbl_MaxFreq_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MaxFreq_FixPuls_Y0.Name = "lbl_MaxFreq_FixPuls_Y0";
            this.lbl_MaxFreq_FixPuls_Y0.Size = new System.Drawing.Size(74, 18);
            this.lbl_MaxFreq_FixPuls_Y0.TabIndex = 19;
            this.lbl_MaxFreq_FixPuls_Y0.Text = "Max Freq.";
            // 
            // NUD_MinFreq_FixPuls_Y0
            // 
            this.NUD_MinFreq_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MinFreq_FixPuls_Y0.Location = new System.Drawing.Point(12, 57);
            this.NUD_MinFreq_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MinFreq_FixPuls_Y0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MinFreq_FixPuls_Y0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MinFreq_FixPuls_Y0.Name = "NUD_MinFreq_FixPuls_Y0";
            this.NUD_MinFreq_FixPuls_Y0.Size = new System.Drawing.Size(129, 23);
            this.NUD_MinFreq_FixPuls_Y0.TabIndex = 18;
            // 
            // lbl_MinFreq_FixPuls_Y0
            // 
            this.lbl_MinFreq_FixPuls_Y0.AutoSize = true;
            this.lbl_MinFreq_FixPuls_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MinFreq_FixPuls_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MinFreq_FixPuls_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MinFreq_FixPuls_Y0.Location = new System.Drawing.Point(43, 31);
            this.lbl_MinFreq_FixPuls_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MinFreq_FixPuls_Y0.Name = "lbl_MinFreq_FixPuls_Y0";
            this.lbl_MinFreq_FixPuls_Y0.Size = new System.Drawing.Size(70, 18);
            this.lbl_MinFreq_FixPuls_Y0.TabIndex = 17;
            this.lbl_MinFreq_FixPuls_Y0.Text = "Min Freq.";
            // 
            // lbl_Hz_PulseDIR_Y0
            // 
            this.lbl_Hz_PulseDIR_Y0.AutoSize = true;
            this.lbl_Hz_PulseDIR_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_PulseDIR_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_PulseDIR_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_PulseDIR_Y0.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_PulseDIR_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_PulseDIR_Y0.Name = "lbl_Hz_PulseDIR_Y0";
            this.lbl_Hz_PulseDIR_Y0.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_PulseDIR_Y0.TabIndex = 18;
            this.lbl_Hz_PulseDIR_Y0.Text = "Hz";
            // 
            // NUD_FreqReg_PDIR_Y0
            // 
            this.NUD_FreqReg_PDIR_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_Y0.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_Y0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_Y0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_Y0.Name = "NUD_FreqReg_PDIR_Y0";
            this.NUD_FreqReg_PDIR_Y0.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_Y0.TabIndex = 16;
            // 
            // lbl_FreqReg_PDIR_Y0
            // 
            this.lbl_FreqReg_PDIR_Y0.AutoSize = true;
            this.lbl_FreqReg_PDIR_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_PDIR_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_PDIR_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_PDIR_Y0.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_PDIR_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_PDIR_Y0.Name = "lbl_FreqReg_PDIR_Y0";
            this.lbl_FreqReg_PDIR_Y0.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_PDIR_Y0.TabIndex = 14;
            this.lbl_FreqReg_PDIR_Y0.Text = "Frequency";
            // 
            // grpBx_PulseDIR_Y0
            // 
            this.grpBx_PulseDIR_Y0.Controls.Add(this.NUD_FreqReg_PDIR_RunTimeY0);
            this.grpBx_PulseDIR_Y0.Controls.Add(this.lbl_Hz_PulseDIR_Y0);
            this.grpBx_PulseDIR_Y0.Controls.Add(this.NUD_FreqReg_PDIR_Y0);
            this.grpBx_PulseDIR_Y0.Controls.Add(this.lbl_FreqReg_PDIR_Y0);
            this.grpBx_PulseDIR_Y0.Location = new System.Drawing.Point(19, 97);
            this.grpBx_PulseDIR_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y0.Name = "grpBx_PulseDIR_Y0";
            this.grpBx_PulseDIR_Y0.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y0.Size = new System.Drawing.Size(545, 180);
            this.grpBx_PulseDIR_Y0.TabIndex = 69;
            this.grpBx_PulseDIR_Y0.TabStop = false;
            // 
            // NUD_FreqReg_PDIR_RunTimeY0
            // 
            this.NUD_FreqReg_PDIR_RunTimeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_RunTimeY0.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_RunTimeY0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_RunTimeY0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_RunTimeY0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_RunTimeY0.Name = "NUD_FreqReg_PDIR_RunTimeY0";
            this.NUD_FreqReg_PDIR_RunTimeY0.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_RunTimeY0.TabIndex = 19;
            // 
            // btn_Close
            // 
            this.btn_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_Close.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Close.Location = new System.Drawing.Point(504, 454);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(100, 28);
            this.btn_Close.TabIndex = 69;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Configure
            // 
            this.btn_Configure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_Configure.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Configure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Configure.Location = new System.Drawing.Point(401, 454);
            this.btn_Configure.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Configure.Name = "btn_Configure";
            this.btn_Configure.Size = new System.Drawing.Size(100, 28);
            this.btn_Configure.TabIndex = 68;
            this.btn_Configure.Text = "Configure";
            this.btn_Configure.UseVisualStyleBackColor = true;
            this.btn_Configure.Click += new System.EventHandler(this.btn_Configure_Click);
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnReset.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnReset.Location = new System.Drawing.Point(12, 454);
            this.btnReset.Margin = new System.Windows.Forms.Padding(4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 28);
            this.btnReset.TabIndex = 67;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // NUD_FreqReg_PDIR_Y2
            // 
            this.NUD_FreqReg_PDIR_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_Y2.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_Y2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_Y2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_Y2.Name = "NUD_FreqReg_PDIR_Y2";
            this.NUD_FreqReg_PDIR_Y2.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_Y2.TabIndex = 16;
            // 
            // btn_ViewGraphY2
            // 
            this.btn_ViewGraphY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_ViewGraphY2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ViewGraphY2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_ViewGraphY2.Location = new System.Drawing.Point(424, 144);
            this.btn_ViewGraphY2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ViewGraphY2.Name = "btn_ViewGraphY2";
            this.btn_ViewGraphY2.Size = new System.Drawing.Size(100, 28);
            this.btn_ViewGraphY2.TabIndex = 61;
            this.btn_ViewGraphY2.Text = "View Graph";
            this.btn_ViewGraphY2.UseVisualStyleBackColor = true;
            this.btn_ViewGraphY2.Click += new System.EventHandler(this.btn_ViewGraphY2_Click);
            // 
            // lbl_ms_DeAcclrnTime_FixPuls_Y2
            // 
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.AutoSize = true;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.Location = new System.Drawing.Point(143, 117);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.Name = "lbl_ms_DeAcclrnTime_FixPuls_Y2";
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.Size = new System.Drawing.Size(26, 17);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.TabIndex = 31;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y2.Text = "ms";
            // 
            // lbl_AclTime_FixPulsMode_Y2
            // 
            this.lbl_AclTime_FixPulsMode_Y2.AutoSize = true;
            this.lbl_AclTime_FixPulsMode_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_AclTime_FixPulsMode_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AclTime_FixPulsMode_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AclTime_FixPulsMode_Y2.Location = new System.Drawing.Point(505, 60);
            this.lbl_AclTime_FixPulsMode_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AclTime_FixPulsMode_Y2.Name = "lbl_AclTime_FixPulsMode_Y2";
            this.lbl_AclTime_FixPulsMode_Y2.Size = new System.Drawing.Size(26, 17);
            this.lbl_AclTime_FixPulsMode_Y2.TabIndex = 30;
            this.lbl_AclTime_FixPulsMode_Y2.Text = "ms";
            // 
            // lblNoteY2
            // 
            this.lblNoteY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteY2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNoteY2.Location = new System.Drawing.Point(5, 315);
            this.lblNoteY2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoteY2.Name = "lblNoteY2";
            this.lblNoteY2.Size = new System.Drawing.Size(559, 55);
            this.lblNoteY2.TabIndex = 2;
            this.lblNoteY2.Text = "    Note:- Y2 is used for force output control for High Speed Input channel 2.\r\n If Y" +
    "2 is selected for force output control or instructions, then pulse output setti" +
    "ngs will not be effective.";
            // 
            // lbl_DirOpY3
            // 
            this.lbl_DirOpY3.AutoSize = true;
            this.lbl_DirOpY3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_DirOpY3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DirOpY3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DirOpY3.Location = new System.Drawing.Point(405, 65);
            this.lbl_DirOpY3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DirOpY3.Name = "lbl_DirOpY3";
            this.lbl_DirOpY3.Size = new System.Drawing.Size(140, 17);
            this.lbl_DirOpY3.TabIndex = 55;
            this.lbl_DirOpY3.Text = "Direction Output : Y3";
            // 
            // lbl_PulseOpY2
            // 
            this.lbl_PulseOpY2.AutoSize = true;
            this.lbl_PulseOpY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_PulseOpY2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_PulseOpY2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_PulseOpY2.Location = new System.Drawing.Point(407, 41);
            this.lbl_PulseOpY2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_PulseOpY2.Name = "lbl_PulseOpY2";
            this.lbl_PulseOpY2.Size = new System.Drawing.Size(139, 17);
            this.lbl_PulseOpY2.TabIndex = 54;
            this.lbl_PulseOpY2.Text = "Pulse Output      : Y2";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(377, 38);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 17);
            this.label15.TabIndex = 51;
            // 
            // cmb_ConfigurationModeY2
            // 
            this.cmb_ConfigurationModeY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeY2.FormattingEnabled = true;
            this.cmb_ConfigurationModeY2.Location = new System.Drawing.Point(185, 36);
            this.cmb_ConfigurationModeY2.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_ConfigurationModeY2.Name = "cmb_ConfigurationModeY2";
            this.cmb_ConfigurationModeY2.Size = new System.Drawing.Size(208, 25);
            this.cmb_ConfigurationModeY2.TabIndex = 50;
            this.cmb_ConfigurationModeY2.SelectedIndexChanged += new System.EventHandler(this.cmb_ConfigurationModeY2_SelectedIndexChanged);
            // 
            // lblConfigrtionModeY2
            // 
            this.lblConfigrtionModeY2.AutoSize = true;
            this.lblConfigrtionModeY2.Font = new System.Drawing.Font("Arial", 9F);
            this.lblConfigrtionModeY2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblConfigrtionModeY2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfigrtionModeY2.Location = new System.Drawing.Point(15, 41);
            this.lblConfigrtionModeY2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConfigrtionModeY2.Name = "lblConfigrtionModeY2";
            this.lblConfigrtionModeY2.Size = new System.Drawing.Size(133, 17);
            this.lblConfigrtionModeY2.TabIndex = 49;
            this.lblConfigrtionModeY2.Text = "Configuration Mode";
            // 
            // lbl_HzMax_FixPulsMode_Y2
            // 
            this.lbl_HzMax_FixPulsMode_Y2.AutoSize = true;
            this.lbl_HzMax_FixPulsMode_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMax_FixPulsMode_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMax_FixPulsMode_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMax_FixPulsMode_Y2.Location = new System.Drawing.Point(323, 60);
            this.lbl_HzMax_FixPulsMode_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMax_FixPulsMode_Y2.Name = "lbl_HzMax_FixPulsMode_Y2";
            this.lbl_HzMax_FixPulsMode_Y2.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMax_FixPulsMode_Y2.TabIndex = 29;
            this.lbl_HzMax_FixPulsMode_Y2.Text = "Hz";
            // 
            // lbl_HzMin_FixPulsMode_Y2
            // 
            this.lbl_HzMin_FixPulsMode_Y2.AutoSize = true;
            this.lbl_HzMin_FixPulsMode_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMin_FixPulsMode_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMin_FixPulsMode_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMin_FixPulsMode_Y2.Location = new System.Drawing.Point(143, 60);
            this.lbl_HzMin_FixPulsMode_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMin_FixPulsMode_Y2.Name = "lbl_HzMin_FixPulsMode_Y2";
            this.lbl_HzMin_FixPulsMode_Y2.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMin_FixPulsMode_Y2.TabIndex = 28;
            this.lbl_HzMin_FixPulsMode_Y2.Text = "Hz";
            // 
            // lbl_ElapseVal_Fix_PulsY2
            // 
            this.lbl_ElapseVal_Fix_PulsY2.AutoSize = true;
            this.lbl_ElapseVal_Fix_PulsY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ElapseVal_Fix_PulsY2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ElapseVal_Fix_PulsY2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ElapseVal_Fix_PulsY2.Location = new System.Drawing.Point(359, 112);
            this.lbl_ElapseVal_Fix_PulsY2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ElapseVal_Fix_PulsY2.Name = "lbl_ElapseVal_Fix_PulsY2";
            this.lbl_ElapseVal_Fix_PulsY2.Size = new System.Drawing.Size(159, 17);
            this.lbl_ElapseVal_Fix_PulsY2.TabIndex = 27;
            this.lbl_ElapseVal_Fix_PulsY2.Text = "Elapsed Value : MWxxxx";
            // 
            // grpBx_NormalModeY2
            // 
            this.grpBx_NormalModeY2.Controls.Add(this.NUD_DutyCycleNormModeRunTimeY2);
            this.grpBx_NormalModeY2.Controls.Add(this.NUD_FreqReg_NormModeRunTimeY2);
            this.grpBx_NormalModeY2.Controls.Add(this.lbl_DutyCycleNormModeY2);
            this.grpBx_NormalModeY2.Controls.Add(this.lbl_Hz_NormalMode_Y2);
            this.grpBx_NormalModeY2.Controls.Add(this.NUD_DutyCycleNormModeY2);
            this.grpBx_NormalModeY2.Controls.Add(this.NUD_FreqReg_NormModeY2);
            this.grpBx_NormalModeY2.Controls.Add(this.lbl_FreqReg_NormModeY2);
            this.grpBx_NormalModeY2.Location = new System.Drawing.Point(19, 97);
            this.grpBx_NormalModeY2.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY2.Name = "grpBx_NormalModeY2";
            this.grpBx_NormalModeY2.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY2.Size = new System.Drawing.Size(545, 180);
            this.grpBx_NormalModeY2.TabIndex = 68;
            this.grpBx_NormalModeY2.TabStop = false;
            // 
            // NUD_DutyCycleNormModeRunTimeY2
            // 
            this.NUD_DutyCycleNormModeRunTimeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeRunTimeY2.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeRunTimeY2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeRunTimeY2.Name = "NUD_DutyCycleNormModeRunTimeY2";
            this.NUD_DutyCycleNormModeRunTimeY2.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeRunTimeY2.TabIndex = 36;
            // 
            // NUD_FreqReg_NormModeRunTimeY2
            // 
            this.NUD_FreqReg_NormModeRunTimeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeRunTimeY2.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeRunTimeY2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeRunTimeY2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeRunTimeY2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeRunTimeY2.Name = "NUD_FreqReg_NormModeRunTimeY2";
            this.NUD_FreqReg_NormModeRunTimeY2.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeRunTimeY2.TabIndex = 35;
            // 
            // lbl_DutyCycleNormModeY2
            // 
            this.lbl_DutyCycleNormModeY2.AutoSize = true;
            this.lbl_DutyCycleNormModeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DutyCycleNormModeY2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DutyCycleNormModeY2.Location = new System.Drawing.Point(244, 50);
            this.lbl_DutyCycleNormModeY2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DutyCycleNormModeY2.Name = "lbl_DutyCycleNormModeY2";
            this.lbl_DutyCycleNormModeY2.Size = new System.Drawing.Size(75, 17);
            this.lbl_DutyCycleNormModeY2.TabIndex = 34;
            this.lbl_DutyCycleNormModeY2.Text = "Duty Cycle";
            // 
            // lbl_Hz_NormalMode_Y2
            // 
            this.lbl_Hz_NormalMode_Y2.AutoSize = true;
            this.lbl_Hz_NormalMode_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_NormalMode_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_NormalMode_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_NormalMode_Y2.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_NormalMode_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_NormalMode_Y2.Name = "lbl_Hz_NormalMode_Y2";
            this.lbl_Hz_NormalMode_Y2.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_NormalMode_Y2.TabIndex = 33;
            this.lbl_Hz_NormalMode_Y2.Text = "Hz";
            // 
            // NUD_DutyCycleNormModeY2
            // 
            this.NUD_DutyCycleNormModeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeY2.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeY2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeY2.Name = "NUD_DutyCycleNormModeY2";
            this.NUD_DutyCycleNormModeY2.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeY2.TabIndex = 32;
            // 
            // NUD_FreqReg_NormModeY2
            // 
            this.NUD_FreqReg_NormModeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeY2.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeY2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeY2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeY2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeY2.Name = "NUD_FreqReg_NormModeY2";
            this.NUD_FreqReg_NormModeY2.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeY2.TabIndex = 31;
            // 
            // lbl_FreqReg_NormModeY2
            // 
            this.lbl_FreqReg_NormModeY2.AutoSize = true;
            this.lbl_FreqReg_NormModeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_NormModeY2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_NormModeY2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_NormModeY2.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_NormModeY2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_NormModeY2.Name = "lbl_FreqReg_NormModeY2";
            this.lbl_FreqReg_NormModeY2.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_NormModeY2.TabIndex = 30;
            this.lbl_FreqReg_NormModeY2.Text = "Frequency";
            // 
            // lbl_TotalPulse_FixPuls_Y2
            // 
            this.lbl_TotalPulse_FixPuls_Y2.AutoSize = true;
            this.lbl_TotalPulse_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_TotalPulse_FixPuls_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_TotalPulse_FixPuls_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TotalPulse_FixPuls_Y2.Location = new System.Drawing.Point(205, 89);
            this.lbl_TotalPulse_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_TotalPulse_FixPuls_Y2.Name = "lbl_TotalPulse_FixPuls_Y2";
            this.lbl_TotalPulse_FixPuls_Y2.Size = new System.Drawing.Size(90, 18);
            this.lbl_TotalPulse_FixPuls_Y2.TabIndex = 25;
            this.lbl_TotalPulse_FixPuls_Y2.Text = "Total Pulses";
            // 
            // lbl_FreqReg_PDIR_Y2
            // 
            this.lbl_FreqReg_PDIR_Y2.AutoSize = true;
            this.lbl_FreqReg_PDIR_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_PDIR_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_PDIR_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_PDIR_Y2.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_PDIR_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_PDIR_Y2.Name = "lbl_FreqReg_PDIR_Y2";
            this.lbl_FreqReg_PDIR_Y2.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_PDIR_Y2.TabIndex = 14;
            this.lbl_FreqReg_PDIR_Y2.Text = "Frequency";
            // 
            // NUD_TotalPulse_FixPuls_Y2
            // 
            this.NUD_TotalPulse_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_TotalPulse_FixPuls_Y2.Location = new System.Drawing.Point(192, 112);
            this.NUD_TotalPulse_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_TotalPulse_FixPuls_Y2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_TotalPulse_FixPuls_Y2.Name = "NUD_TotalPulse_FixPuls_Y2";
            this.NUD_TotalPulse_FixPuls_Y2.Size = new System.Drawing.Size(129, 23);
            this.NUD_TotalPulse_FixPuls_Y2.TabIndex = 26;
            // 
            // NUD_DeAcclrnTime_FixPuls_Y2
            // 
            this.NUD_DeAcclrnTime_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DeAcclrnTime_FixPuls_Y2.Location = new System.Drawing.Point(12, 112);
            this.NUD_DeAcclrnTime_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DeAcclrnTime_FixPuls_Y2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_DeAcclrnTime_FixPuls_Y2.Name = "NUD_DeAcclrnTime_FixPuls_Y2";
            this.NUD_DeAcclrnTime_FixPuls_Y2.Size = new System.Drawing.Size(129, 23);
            this.NUD_DeAcclrnTime_FixPuls_Y2.TabIndex = 24;
            // 
            // lbl_DeAcclrnTime_FixPuls_Y2
            // 
            this.lbl_DeAcclrnTime_FixPuls_Y2.AutoSize = true;
            this.lbl_DeAcclrnTime_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_DeAcclrnTime_FixPuls_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DeAcclrnTime_FixPuls_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DeAcclrnTime_FixPuls_Y2.Location = new System.Drawing.Point(9, 87);
            this.lbl_DeAcclrnTime_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DeAcclrnTime_FixPuls_Y2.Name = "lbl_DeAcclrnTime_FixPuls_Y2";
            this.lbl_DeAcclrnTime_FixPuls_Y2.Size = new System.Drawing.Size(128, 18);
            this.lbl_DeAcclrnTime_FixPuls_Y2.TabIndex = 23;
            this.lbl_DeAcclrnTime_FixPuls_Y2.Text = "Deceleration Time";
            // 
            // NUD_AcclrnTime_FixPuls_Y2
            // 
            this.NUD_AcclrnTime_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_AcclrnTime_FixPuls_Y2.Location = new System.Drawing.Point(376, 57);
            this.NUD_AcclrnTime_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_AcclrnTime_FixPuls_Y2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_AcclrnTime_FixPuls_Y2.Name = "NUD_AcclrnTime_FixPuls_Y2";
            this.NUD_AcclrnTime_FixPuls_Y2.Size = new System.Drawing.Size(129, 23);
            this.NUD_AcclrnTime_FixPuls_Y2.TabIndex = 22;
            // 
            // NUD_MaxFreq_FixPuls_Y2
            // 
            this.NUD_MaxFreq_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MaxFreq_FixPuls_Y2.Location = new System.Drawing.Point(192, 57);
            this.NUD_MaxFreq_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MaxFreq_FixPuls_Y2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MaxFreq_FixPuls_Y2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MaxFreq_FixPuls_Y2.Name = "NUD_MaxFreq_FixPuls_Y2";
            this.NUD_MaxFreq_FixPuls_Y2.Size = new System.Drawing.Size(129, 23);
            this.NUD_MaxFreq_FixPuls_Y2.TabIndex = 20;
            // 
            // grpbx_EmptyY2
            // 
            this.grpbx_EmptyY2.Location = new System.Drawing.Point(19, 97);
            this.grpbx_EmptyY2.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY2.Name = "grpbx_EmptyY2";
            this.grpbx_EmptyY2.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY2.Size = new System.Drawing.Size(545, 180);
            this.grpbx_EmptyY2.TabIndex = 20;
            this.grpbx_EmptyY2.TabStop = false;
            // 
            // NUD_FreqReg_PDIR_RunTimeY2
            // 
            this.NUD_FreqReg_PDIR_RunTimeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_RunTimeY2.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_RunTimeY2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_RunTimeY2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_RunTimeY2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_RunTimeY2.Name = "NUD_FreqReg_PDIR_RunTimeY2";
            this.NUD_FreqReg_PDIR_RunTimeY2.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_RunTimeY2.TabIndex = 19;
            // 
            // grpBx_PulseDIR_Y2
            // 
            this.grpBx_PulseDIR_Y2.Controls.Add(this.NUD_FreqReg_PDIR_RunTimeY2);
            this.grpBx_PulseDIR_Y2.Controls.Add(this.lbl_Hz_PulseDIR_Y2);
            this.grpBx_PulseDIR_Y2.Controls.Add(this.NUD_FreqReg_PDIR_Y2);
            this.grpBx_PulseDIR_Y2.Controls.Add(this.lbl_FreqReg_PDIR_Y2);
            this.grpBx_PulseDIR_Y2.Location = new System.Drawing.Point(19, 97);
            this.grpBx_PulseDIR_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y2.Name = "grpBx_PulseDIR_Y2";
            this.grpBx_PulseDIR_Y2.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y2.Size = new System.Drawing.Size(545, 180);
            this.grpBx_PulseDIR_Y2.TabIndex = 73;
            this.grpBx_PulseDIR_Y2.TabStop = false;
            // 
            // lbl_Hz_PulseDIR_Y2
            // 
            this.lbl_Hz_PulseDIR_Y2.AutoSize = true;
            this.lbl_Hz_PulseDIR_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_PulseDIR_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_PulseDIR_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_PulseDIR_Y2.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_PulseDIR_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_PulseDIR_Y2.Name = "lbl_Hz_PulseDIR_Y2";
            this.lbl_Hz_PulseDIR_Y2.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_PulseDIR_Y2.TabIndex = 18;
            this.lbl_Hz_PulseDIR_Y2.Text = "Hz";
            // 
            // grpbx_FixpulsemodeY2
            // 
            this.grpbx_FixpulsemodeY2.Controls.Add(this.btn_ViewGraphY2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_ms_DeAcclrnTime_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_AclTime_FixPulsMode_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_HzMax_FixPulsMode_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_HzMin_FixPulsMode_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_ElapseVal_Fix_PulsY2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.NUD_TotalPulse_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_TotalPulse_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.NUD_DeAcclrnTime_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_DeAcclrnTime_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.NUD_AcclrnTime_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_AcclrnTime_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.NUD_MaxFreq_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_MaxFreq_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.NUD_MinFreq_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Controls.Add(this.lbl_MinFreq_FixPuls_Y2);
            this.grpbx_FixpulsemodeY2.Location = new System.Drawing.Point(19, 97);
            this.grpbx_FixpulsemodeY2.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY2.Name = "grpbx_FixpulsemodeY2";
            this.grpbx_FixpulsemodeY2.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY2.Size = new System.Drawing.Size(545, 180);
            this.grpbx_FixpulsemodeY2.TabIndex = 72;
            this.grpbx_FixpulsemodeY2.TabStop = false;
            // 
            // lbl_AcclrnTime_FixPuls_Y2
            // 
            this.lbl_AcclrnTime_FixPuls_Y2.AutoSize = true;
            this.lbl_AcclrnTime_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_AcclrnTime_FixPuls_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AcclrnTime_FixPuls_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AcclrnTime_FixPuls_Y2.Location = new System.Drawing.Point(373, 31);
            this.lbl_AcclrnTime_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AcclrnTime_FixPuls_Y2.Name = "lbl_AcclrnTime_FixPuls_Y2";
            this.lbl_AcclrnTime_FixPuls_Y2.Size = new System.Drawing.Size(126, 18);
            this.lbl_AcclrnTime_FixPuls_Y2.TabIndex = 21;
            this.lbl_AcclrnTime_FixPuls_Y2.Text = "Acceleration Time";
            // 
            // lbl_MaxFreq_FixPuls_Y2
            // 
            this.lbl_MaxFreq_FixPuls_Y2.AutoSize = true;
            this.lbl_MaxFreq_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MaxFreq_FixPuls_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MaxFreq_FixPuls_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MaxFreq_FixPuls_Y2.Location = new System.Drawing.Point(223, 31);
            this.lbl_MaxFreq_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MaxFreq_FixPuls_Y2.Name = "lbl_MaxFreq_FixPuls_Y2";
            this.lbl_MaxFreq_FixPuls_Y2.Size = new System.Drawing.Size(74, 18);
            this.lbl_MaxFreq_FixPuls_Y2.TabIndex = 19;
            this.lbl_MaxFreq_FixPuls_Y2.Text = "Max Freq.";
            // 
            // NUD_MinFreq_FixPuls_Y2
            // 
            this.NUD_MinFreq_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MinFreq_FixPuls_Y2.Location = new System.Drawing.Point(12, 57);
            this.NUD_MinFreq_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MinFreq_FixPuls_Y2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MinFreq_FixPuls_Y2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MinFreq_FixPuls_Y2.Name = "NUD_MinFreq_FixPuls_Y2";
            this.NUD_MinFreq_FixPuls_Y2.Size = new System.Drawing.Size(129, 23);
            this.NUD_MinFreq_FixPuls_Y2.TabIndex = 18;
            // 
            // lbl_MinFreq_FixPuls_Y2
            // 
            this.lbl_MinFreq_FixPuls_Y2.AutoSize = true;
            this.lbl_MinFreq_FixPuls_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MinFreq_FixPuls_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MinFreq_FixPuls_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MinFreq_FixPuls_Y2.Location = new System.Drawing.Point(43, 31);
            this.lbl_MinFreq_FixPuls_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MinFreq_FixPuls_Y2.Name = "lbl_MinFreq_FixPuls_Y2";
            this.lbl_MinFreq_FixPuls_Y2.Size = new System.Drawing.Size(70, 18);
            this.lbl_MinFreq_FixPuls_Y2.TabIndex = 17;
            this.lbl_MinFreq_FixPuls_Y2.Text = "Min Freq.";
            // 
            // grpBx2_Y2
            // 
            this.grpBx2_Y2.Controls.Add(this.lblNoteY2);
            this.grpBx2_Y2.Controls.Add(this.lbl_DirOpY3);
            this.grpBx2_Y2.Controls.Add(this.lbl_PulseOpY2);
            this.grpBx2_Y2.Controls.Add(this.label15);
            this.grpBx2_Y2.Controls.Add(this.cmb_ConfigurationModeY2);
            this.grpBx2_Y2.Controls.Add(this.lblConfigrtionModeY2);
            this.grpBx2_Y2.Controls.Add(this.grpBx_NormalModeY2);
            this.grpBx2_Y2.Controls.Add(this.grpbx_EmptyY2);
            this.grpBx2_Y2.Controls.Add(this.grpBx_PulseDIR_Y2);
            this.grpBx2_Y2.Controls.Add(this.grpbx_FixpulsemodeY2);
            this.grpBx2_Y2.Controls.Add(this.grpBx_CCW_Y2);
            this.grpBx2_Y2.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx2_Y2.Location = new System.Drawing.Point(9, 25);
            this.grpBx2_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y2.Name = "grpBx2_Y2";
            this.grpBx2_Y2.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y2.Size = new System.Drawing.Size(579, 374);
            this.grpBx2_Y2.TabIndex = 0;
            this.grpBx2_Y2.TabStop = false;
            // 
            // grpBx_CCW_Y2
            // 
            this.grpBx_CCW_Y2.Controls.Add(this.NUD_Freq_CCW_RunTimeY2);
            this.grpBx_CCW_Y2.Controls.Add(this.lbl_Hz_CCW_Y2);
            this.grpBx_CCW_Y2.Controls.Add(this.NUD_Freq_CCW_Y2);
            this.grpBx_CCW_Y2.Controls.Add(this.lbl_Freq_CCW_Y2);
            this.grpBx_CCW_Y2.Location = new System.Drawing.Point(19, 97);
            this.grpBx_CCW_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y2.Name = "grpBx_CCW_Y2";
            this.grpBx_CCW_Y2.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y2.Size = new System.Drawing.Size(545, 180);
            this.grpBx_CCW_Y2.TabIndex = 71;
            this.grpBx_CCW_Y2.TabStop = false;
            // 
            // NUD_Freq_CCW_RunTimeY2
            // 
            this.NUD_Freq_CCW_RunTimeY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_RunTimeY2.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_RunTimeY2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_RunTimeY2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_RunTimeY2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_RunTimeY2.Name = "NUD_Freq_CCW_RunTimeY2";
            this.NUD_Freq_CCW_RunTimeY2.Size = new System.Drawing.Size(116, 23);
            this.NUD_Freq_CCW_RunTimeY2.TabIndex = 35;
            // 
            // lbl_Hz_CCW_Y2
            // 
            this.lbl_Hz_CCW_Y2.AutoSize = true;
            this.lbl_Hz_CCW_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_CCW_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_CCW_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_CCW_Y2.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_CCW_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_CCW_Y2.Name = "lbl_Hz_CCW_Y2";
            this.lbl_Hz_CCW_Y2.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_CCW_Y2.TabIndex = 33;
            this.lbl_Hz_CCW_Y2.Text = "Hz";
            // 
            // NUD_Freq_CCW_Y2
            // 
            this.NUD_Freq_CCW_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_Y2.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_Y2.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_Y2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_Y2.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_Y2.Name = "NUD_Freq_CCW_Y2";
            this.NUD_Freq_CCW_Y2.Size = new System.Drawing.Size(116, 23);
            this.NUD_Freq_CCW_Y2.TabIndex = 31;
            // 
            // lbl_Freq_CCW_Y2
            // 
            this.lbl_Freq_CCW_Y2.AutoSize = true;
            this.lbl_Freq_CCW_Y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_Freq_CCW_Y2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Freq_CCW_Y2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Freq_CCW_Y2.Location = new System.Drawing.Point(73, 48);
            this.lbl_Freq_CCW_Y2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Freq_CCW_Y2.Name = "lbl_Freq_CCW_Y2";
            this.lbl_Freq_CCW_Y2.Size = new System.Drawing.Size(77, 18);
            this.lbl_Freq_CCW_Y2.TabIndex = 30;
            this.lbl_Freq_CCW_Y2.Text = "Frequency";
            // 
            // grpBxTabY2
            // 
            this.grpBxTabY2.Controls.Add(this.grpBx2_Y2);
            this.grpBxTabY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBxTabY2.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBxTabY2.Location = new System.Drawing.Point(1, 7);
            this.grpBxTabY2.Margin = new System.Windows.Forms.Padding(4);
            this.grpBxTabY2.Name = "grpBxTabY2";
            this.grpBxTabY2.Padding = new System.Windows.Forms.Padding(4);
            this.grpBxTabY2.Size = new System.Drawing.Size(600, 402);
            this.grpBxTabY2.TabIndex = 2;
            this.grpBxTabY2.TabStop = false;
            this.grpBxTabY2.Text = "Configure Channel 2";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpBxTabY2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(599, 419);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Y2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TBC_PWM
            // 
            this.TBC_PWM.Controls.Add(this.tabPage1);
            this.TBC_PWM.Controls.Add(this.tabPage2);
            this.TBC_PWM.Controls.Add(this.tabPage3);
            this.TBC_PWM.Controls.Add(this.tabPage4);
            this.TBC_PWM.Location = new System.Drawing.Point(1, 2);
            this.TBC_PWM.Margin = new System.Windows.Forms.Padding(4);
            this.TBC_PWM.Name = "TBC_PWM";
            this.TBC_PWM.SelectedIndex = 0;
            this.TBC_PWM.Size = new System.Drawing.Size(607, 448);
            this.TBC_PWM.TabIndex = 66;
            this.TBC_PWM.SelectedIndexChanged += new System.EventHandler(this.TBC_PWM_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpBxTabY0);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(599, 419);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Y0";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpBxTabY0
            // 
            this.grpBxTabY0.Controls.Add(this.grpBx2_Y0);
            this.grpBxTabY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBxTabY0.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBxTabY0.Location = new System.Drawing.Point(1, 7);
            this.grpBxTabY0.Margin = new System.Windows.Forms.Padding(4);
            this.grpBxTabY0.Name = "grpBxTabY0";
            this.grpBxTabY0.Padding = new System.Windows.Forms.Padding(4);
            this.grpBxTabY0.Size = new System.Drawing.Size(600, 402);
            this.grpBxTabY0.TabIndex = 1;
            this.grpBxTabY0.TabStop = false;
            this.grpBxTabY0.Text = "Configure Channel 1";
            // 
            // grpBx2_Y0
            // 
            this.grpBx2_Y0.Controls.Add(this.lblNoteY0);
            this.grpBx2_Y0.Controls.Add(this.lbl_DirOpY1);
            this.grpBx2_Y0.Controls.Add(this.lbl_PulseOpY0);
            this.grpBx2_Y0.Controls.Add(this.HighspeedInputModeLabel);
            this.grpBx2_Y0.Controls.Add(this.cmb_ConfigurationModeY0);
            this.grpBx2_Y0.Controls.Add(this.lblConfigrtionModeY0);
            this.grpBx2_Y0.Controls.Add(this.grpbx_EmptyY0);
            this.grpBx2_Y0.Controls.Add(this.grpBx_PulseDIR_Y0);
            this.grpBx2_Y0.Controls.Add(this.grpbx_FixpulsemodeY0);
            this.grpBx2_Y0.Controls.Add(this.grpBx_CCW_Y0);
            this.grpBx2_Y0.Controls.Add(this.grpBx_NormalModeY0);
            this.grpBx2_Y0.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx2_Y0.Location = new System.Drawing.Point(9, 25);
            this.grpBx2_Y0.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y0.Name = "grpBx2_Y0";
            this.grpBx2_Y0.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y0.Size = new System.Drawing.Size(579, 374);
            this.grpBx2_Y0.TabIndex = 0;
            this.grpBx2_Y0.TabStop = false;
            // 
            // lblNoteY0
            // 
            this.lblNoteY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteY0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNoteY0.Location = new System.Drawing.Point(5, 315);
            this.lblNoteY0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoteY0.Name = "lblNoteY0";
            this.lblNoteY0.Size = new System.Drawing.Size(559, 55);
            this.lblNoteY0.TabIndex = 70;
            this.lblNoteY0.Text = "    Note:- Y0 is used for force output control for High Speed Input channel 1.\r\n If Y" +
    "0 is selected for force output control or instructions, then pulse output setti" +
    "ngs will not be effective.";
            // 
            // lbl_DirOpY1
            // 
            this.lbl_DirOpY1.AutoSize = true;
            this.lbl_DirOpY1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_DirOpY1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DirOpY1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DirOpY1.Location = new System.Drawing.Point(405, 65);
            this.lbl_DirOpY1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DirOpY1.Name = "lbl_DirOpY1";
            this.lbl_DirOpY1.Size = new System.Drawing.Size(140, 17);
            this.lbl_DirOpY1.TabIndex = 55;
            this.lbl_DirOpY1.Text = "Direction Output : Y1";
            // 
            // lbl_PulseOpY0
            // 
            this.lbl_PulseOpY0.AutoSize = true;
            this.lbl_PulseOpY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_PulseOpY0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_PulseOpY0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_PulseOpY0.Location = new System.Drawing.Point(407, 41);
            this.lbl_PulseOpY0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_PulseOpY0.Name = "lbl_PulseOpY0";
            this.lbl_PulseOpY0.Size = new System.Drawing.Size(139, 17);
            this.lbl_PulseOpY0.TabIndex = 54;
            this.lbl_PulseOpY0.Text = "Pulse Output      : Y0";
            // 
            // HighspeedInputModeLabel
            // 
            this.HighspeedInputModeLabel.AutoSize = true;
            this.HighspeedInputModeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.HighspeedInputModeLabel.Location = new System.Drawing.Point(377, 38);
            this.HighspeedInputModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.HighspeedInputModeLabel.Name = "HighspeedInputModeLabel";
            this.HighspeedInputModeLabel.Size = new System.Drawing.Size(0, 17);
            this.HighspeedInputModeLabel.TabIndex = 51;
            // 
            // cmb_ConfigurationModeY0
            // 
            this.cmb_ConfigurationModeY0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeY0.FormattingEnabled = true;
            this.cmb_ConfigurationModeY0.Location = new System.Drawing.Point(185, 36);
            this.cmb_ConfigurationModeY0.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_ConfigurationModeY0.Name = "cmb_ConfigurationModeY0";
            this.cmb_ConfigurationModeY0.Size = new System.Drawing.Size(208, 25);
            this.cmb_ConfigurationModeY0.TabIndex = 50;
            this.cmb_ConfigurationModeY0.SelectedIndexChanged += new System.EventHandler(this.cmb_ConfigurationModeY0_SelectedIndexChanged);
            // 
            // lblConfigrtionModeY0
            // 
            this.lblConfigrtionModeY0.AutoSize = true;
            this.lblConfigrtionModeY0.Font = new System.Drawing.Font("Arial", 9F);
            this.lblConfigrtionModeY0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblConfigrtionModeY0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfigrtionModeY0.Location = new System.Drawing.Point(15, 41);
            this.lblConfigrtionModeY0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConfigrtionModeY0.Name = "lblConfigrtionModeY0";
            this.lblConfigrtionModeY0.Size = new System.Drawing.Size(133, 17);
            this.lblConfigrtionModeY0.TabIndex = 49;
            this.lblConfigrtionModeY0.Text = "Configuration Mode";
            // 
            // grpbx_EmptyY0
            // 
            this.grpbx_EmptyY0.Location = new System.Drawing.Point(19, 97);
            this.grpbx_EmptyY0.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY0.Name = "grpbx_EmptyY0";
            this.grpbx_EmptyY0.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY0.Size = new System.Drawing.Size(545, 180);
            this.grpbx_EmptyY0.TabIndex = 20;
            this.grpbx_EmptyY0.TabStop = false;
            // 
            // grpBx_NormalModeY0
            // 
            this.grpBx_NormalModeY0.Controls.Add(this.NUD_DutyCycleNormModeRunTimeY0);
            this.grpBx_NormalModeY0.Controls.Add(this.NUD_FreqReg_NormModeRunTimeY0);
            this.grpBx_NormalModeY0.Controls.Add(this.lbl_DutyCycleNormModeY0);
            this.grpBx_NormalModeY0.Controls.Add(this.lbl_Hz_NormalMode_Y0);
            this.grpBx_NormalModeY0.Controls.Add(this.NUD_DutyCycleNormModeY0);
            this.grpBx_NormalModeY0.Controls.Add(this.NUD_FreqReg_NormModeY0);
            this.grpBx_NormalModeY0.Controls.Add(this.lbl_FreqReg_NormModeY0);
            this.grpBx_NormalModeY0.Location = new System.Drawing.Point(19, 97);
            this.grpBx_NormalModeY0.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY0.Name = "grpBx_NormalModeY0";
            this.grpBx_NormalModeY0.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY0.Size = new System.Drawing.Size(545, 180);
            this.grpBx_NormalModeY0.TabIndex = 64;
            this.grpBx_NormalModeY0.TabStop = false;
            // 
            // NUD_DutyCycleNormModeRunTimeY0
            // 
            this.NUD_DutyCycleNormModeRunTimeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeRunTimeY0.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeRunTimeY0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeRunTimeY0.Name = "NUD_DutyCycleNormModeRunTimeY0";
            this.NUD_DutyCycleNormModeRunTimeY0.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeRunTimeY0.TabIndex = 36;
            // 
            // NUD_FreqReg_NormModeRunTimeY0
            // 
            this.NUD_FreqReg_NormModeRunTimeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeRunTimeY0.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeRunTimeY0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeRunTimeY0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeRunTimeY0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeRunTimeY0.Name = "NUD_FreqReg_NormModeRunTimeY0";
            this.NUD_FreqReg_NormModeRunTimeY0.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeRunTimeY0.TabIndex = 35;
            // 
            // lbl_DutyCycleNormModeY0
            // 
            this.lbl_DutyCycleNormModeY0.AutoSize = true;
            this.lbl_DutyCycleNormModeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DutyCycleNormModeY0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DutyCycleNormModeY0.Location = new System.Drawing.Point(244, 50);
            this.lbl_DutyCycleNormModeY0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DutyCycleNormModeY0.Name = "lbl_DutyCycleNormModeY0";
            this.lbl_DutyCycleNormModeY0.Size = new System.Drawing.Size(75, 17);
            this.lbl_DutyCycleNormModeY0.TabIndex = 34;
            this.lbl_DutyCycleNormModeY0.Text = "Duty Cycle";
            // 
            // lbl_Hz_NormalMode_Y0
            // 
            this.lbl_Hz_NormalMode_Y0.AutoSize = true;
            this.lbl_Hz_NormalMode_Y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_NormalMode_Y0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_NormalMode_Y0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_NormalMode_Y0.Location = new System.Drawing.Point(188, 84);
            this.lbl_Hz_NormalMode_Y0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_NormalMode_Y0.Name = "lbl_Hz_NormalMode_Y0";
            this.lbl_Hz_NormalMode_Y0.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_NormalMode_Y0.TabIndex = 33;
            this.lbl_Hz_NormalMode_Y0.Text = "Hz";
            // 
            // NUD_DutyCycleNormModeY0
            // 
            this.NUD_DutyCycleNormModeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeY0.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeY0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeY0.Name = "NUD_DutyCycleNormModeY0";
            this.NUD_DutyCycleNormModeY0.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeY0.TabIndex = 32;
            // 
            // NUD_FreqReg_NormModeY0
            // 
            this.NUD_FreqReg_NormModeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeY0.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeY0.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeY0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeY0.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeY0.Name = "NUD_FreqReg_NormModeY0";
            this.NUD_FreqReg_NormModeY0.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeY0.TabIndex = 31;
            // 
            // lbl_FreqReg_NormModeY0
            // 
            this.lbl_FreqReg_NormModeY0.AutoSize = true;
            this.lbl_FreqReg_NormModeY0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_NormModeY0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_NormModeY0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_NormModeY0.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_NormModeY0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_NormModeY0.Name = "lbl_FreqReg_NormModeY0";
            this.lbl_FreqReg_NormModeY0.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_NormModeY0.TabIndex = 30;
            this.lbl_FreqReg_NormModeY0.Text = "Frequency";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.grpBxTabY6);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage4.Size = new System.Drawing.Size(599, 419);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Y6";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // grpBxTabY6
            // 
            this.grpBxTabY6.Controls.Add(this.grpBx2_Y6);
            this.grpBxTabY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBxTabY6.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBxTabY6.Location = new System.Drawing.Point(1, 7);
            this.grpBxTabY6.Margin = new System.Windows.Forms.Padding(4);
            this.grpBxTabY6.Name = "grpBxTabY6";
            this.grpBxTabY6.Padding = new System.Windows.Forms.Padding(4);
            this.grpBxTabY6.Size = new System.Drawing.Size(600, 402);
            this.grpBxTabY6.TabIndex = 4;
            this.grpBxTabY6.TabStop = false;
            this.grpBxTabY6.Text = "Configure Channel 4";
            // 
            // grpBx2_Y6
            // 
            this.grpBx2_Y6.Controls.Add(this.lblNoteY6);
            this.grpBx2_Y6.Controls.Add(this.lbl_DirOpY7);
            this.grpBx2_Y6.Controls.Add(this.lbl_PulseOpY6);
            this.grpBx2_Y6.Controls.Add(this.label4);
            this.grpBx2_Y6.Controls.Add(this.cmb_ConfigurationModeY6);
            this.grpBx2_Y6.Controls.Add(this.lblConfigrtionModeY6);
            this.grpBx2_Y6.Controls.Add(this.grpBx_NormalModeY6);
            this.grpBx2_Y6.Controls.Add(this.grpbx_EmptyY6);
            this.grpBx2_Y6.Controls.Add(this.grpBx_PulseDIR_Y6);
            this.grpBx2_Y6.Controls.Add(this.grpbx_FixpulsemodeY6);
            this.grpBx2_Y6.Controls.Add(this.grpBx_CCW_Y6);
            this.grpBx2_Y6.ForeColor = System.Drawing.Color.Firebrick;
            this.grpBx2_Y6.Location = new System.Drawing.Point(9, 25);
            this.grpBx2_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y6.Name = "grpBx2_Y6";
            this.grpBx2_Y6.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx2_Y6.Size = new System.Drawing.Size(579, 374);
            this.grpBx2_Y6.TabIndex = 0;
            this.grpBx2_Y6.TabStop = false;
            // 
            // lblNoteY6
            // 
            this.lblNoteY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteY6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNoteY6.Location = new System.Drawing.Point(5, 315);
            this.lblNoteY6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoteY6.Name = "lblNoteY6";
            this.lblNoteY6.Size = new System.Drawing.Size(559, 55);
            this.lblNoteY6.TabIndex = 2;
            this.lblNoteY6.Text = "    Note:- Y6 is used for force output control for High Speed Input channel 4.\r\n If Y" +
    "6 is selected for force output control or instructions, then pulse output setti" +
    "ngs will not be effective.";
            // 
            // lbl_DirOpY7
            // 
            this.lbl_DirOpY7.AutoSize = true;
            this.lbl_DirOpY7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_DirOpY7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DirOpY7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DirOpY7.Location = new System.Drawing.Point(405, 65);
            this.lbl_DirOpY7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DirOpY7.Name = "lbl_DirOpY7";
            this.lbl_DirOpY7.Size = new System.Drawing.Size(140, 17);
            this.lbl_DirOpY7.TabIndex = 55;
            this.lbl_DirOpY7.Text = "Direction Output : Y7";
            // 
            // lbl_PulseOpY6
            // 
            this.lbl_PulseOpY6.AutoSize = true;
            this.lbl_PulseOpY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_PulseOpY6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_PulseOpY6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_PulseOpY6.Location = new System.Drawing.Point(407, 41);
            this.lbl_PulseOpY6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_PulseOpY6.Name = "lbl_PulseOpY6";
            this.lbl_PulseOpY6.Size = new System.Drawing.Size(139, 17);
            this.lbl_PulseOpY6.TabIndex = 54;
            this.lbl_PulseOpY6.Text = "Pulse Output      : Y6";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(377, 38);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 17);
            this.label4.TabIndex = 51;
            // 
            // cmb_ConfigurationModeY6
            // 
            this.cmb_ConfigurationModeY6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationModeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmb_ConfigurationModeY6.FormattingEnabled = true;
            this.cmb_ConfigurationModeY6.Location = new System.Drawing.Point(185, 36);
            this.cmb_ConfigurationModeY6.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_ConfigurationModeY6.Name = "cmb_ConfigurationModeY6";
            this.cmb_ConfigurationModeY6.Size = new System.Drawing.Size(208, 25);
            this.cmb_ConfigurationModeY6.TabIndex = 50;
            this.cmb_ConfigurationModeY6.SelectedIndexChanged += new System.EventHandler(this.cmb_ConfigurationModeY6_SelectedIndexChanged);
            // 
            // lblConfigrtionModeY6
            // 
            this.lblConfigrtionModeY6.AutoSize = true;
            this.lblConfigrtionModeY6.Font = new System.Drawing.Font("Arial", 9F);
            this.lblConfigrtionModeY6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblConfigrtionModeY6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfigrtionModeY6.Location = new System.Drawing.Point(15, 41);
            this.lblConfigrtionModeY6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConfigrtionModeY6.Name = "lblConfigrtionModeY6";
            this.lblConfigrtionModeY6.Size = new System.Drawing.Size(133, 17);
            this.lblConfigrtionModeY6.TabIndex = 49;
            this.lblConfigrtionModeY6.Text = "Configuration Mode";
            // 
            // grpBx_NormalModeY6
            // 
            this.grpBx_NormalModeY6.Controls.Add(this.NUD_DutyCycleNormModeRunTimeY6);
            this.grpBx_NormalModeY6.Controls.Add(this.NUD_FreqReg_NormModeRunTimeY6);
            this.grpBx_NormalModeY6.Controls.Add(this.lbl_DutyCycleNormModeY6);
            this.grpBx_NormalModeY6.Controls.Add(this.lbl_Hz_NormalMode_Y6);
            this.grpBx_NormalModeY6.Controls.Add(this.NUD_DutyCycleNormModeY6);
            this.grpBx_NormalModeY6.Controls.Add(this.NUD_FreqReg_NormModeY6);
            this.grpBx_NormalModeY6.Controls.Add(this.lbl_FreqReg_NormModeY6);
            this.grpBx_NormalModeY6.Location = new System.Drawing.Point(19, 97);
            this.grpBx_NormalModeY6.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY6.Name = "grpBx_NormalModeY6";
            this.grpBx_NormalModeY6.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_NormalModeY6.Size = new System.Drawing.Size(545, 180);
            this.grpBx_NormalModeY6.TabIndex = 70;
            this.grpBx_NormalModeY6.TabStop = false;
            // 
            // NUD_DutyCycleNormModeRunTimeY6
            // 
            this.NUD_DutyCycleNormModeRunTimeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeRunTimeY6.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeRunTimeY6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeRunTimeY6.Name = "NUD_DutyCycleNormModeRunTimeY6";
            this.NUD_DutyCycleNormModeRunTimeY6.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeRunTimeY6.TabIndex = 36;
            // 
            // NUD_FreqReg_NormModeRunTimeY6
            // 
            this.NUD_FreqReg_NormModeRunTimeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeRunTimeY6.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeRunTimeY6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeRunTimeY6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeRunTimeY6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeRunTimeY6.Name = "NUD_FreqReg_NormModeRunTimeY6";
            this.NUD_FreqReg_NormModeRunTimeY6.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeRunTimeY6.TabIndex = 35;
            // 
            // lbl_DutyCycleNormModeY6
            // 
            this.lbl_DutyCycleNormModeY6.AutoSize = true;
            this.lbl_DutyCycleNormModeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DutyCycleNormModeY6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DutyCycleNormModeY6.Location = new System.Drawing.Point(244, 50);
            this.lbl_DutyCycleNormModeY6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DutyCycleNormModeY6.Name = "lbl_DutyCycleNormModeY6";
            this.lbl_DutyCycleNormModeY6.Size = new System.Drawing.Size(75, 17);
            this.lbl_DutyCycleNormModeY6.TabIndex = 34;
            this.lbl_DutyCycleNormModeY6.Text = "Duty Cycle";
            // 
            // lbl_Hz_NormalMode_Y6
            // 
            this.lbl_Hz_NormalMode_Y6.AutoSize = true;
            this.lbl_Hz_NormalMode_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_NormalMode_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_NormalMode_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_NormalMode_Y6.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_NormalMode_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_NormalMode_Y6.Name = "lbl_Hz_NormalMode_Y6";
            this.lbl_Hz_NormalMode_Y6.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_NormalMode_Y6.TabIndex = 33;
            this.lbl_Hz_NormalMode_Y6.Text = "Hz";
            // 
            // NUD_DutyCycleNormModeY6
            // 
            this.NUD_DutyCycleNormModeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DutyCycleNormModeY6.Location = new System.Drawing.Point(240, 79);
            this.NUD_DutyCycleNormModeY6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DutyCycleNormModeY6.Name = "NUD_DutyCycleNormModeY6";
            this.NUD_DutyCycleNormModeY6.Size = new System.Drawing.Size(101, 23);
            this.NUD_DutyCycleNormModeY6.TabIndex = 32;
            // 
            // NUD_FreqReg_NormModeY6
            // 
            this.NUD_FreqReg_NormModeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_NormModeY6.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_NormModeY6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_NormModeY6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_NormModeY6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_NormModeY6.Name = "NUD_FreqReg_NormModeY6";
            this.NUD_FreqReg_NormModeY6.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_NormModeY6.TabIndex = 31;
            // 
            // lbl_FreqReg_NormModeY6
            // 
            this.lbl_FreqReg_NormModeY6.AutoSize = true;
            this.lbl_FreqReg_NormModeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_NormModeY6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_NormModeY6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_NormModeY6.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_NormModeY6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_NormModeY6.Name = "lbl_FreqReg_NormModeY6";
            this.lbl_FreqReg_NormModeY6.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_NormModeY6.TabIndex = 30;
            this.lbl_FreqReg_NormModeY6.Text = "Frequency";
            // 
            // grpbx_EmptyY6
            // 
            this.grpbx_EmptyY6.Location = new System.Drawing.Point(19, 97);
            this.grpbx_EmptyY6.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY6.Name = "grpbx_EmptyY6";
            this.grpbx_EmptyY6.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_EmptyY6.Size = new System.Drawing.Size(545, 180);
            this.grpbx_EmptyY6.TabIndex = 20;
            this.grpbx_EmptyY6.TabStop = false;
            // 
            // grpBx_PulseDIR_Y6
            // 
            this.grpBx_PulseDIR_Y6.Controls.Add(this.NUD_FreqReg_PDIR_RunTimeY6);
            this.grpBx_PulseDIR_Y6.Controls.Add(this.lbl_Hz_PulseDIR_Y6);
            this.grpBx_PulseDIR_Y6.Controls.Add(this.NUD_FreqReg_PDIR_Y6);
            this.grpBx_PulseDIR_Y6.Controls.Add(this.lbl_FreqReg_PDIR_Y6);
            this.grpBx_PulseDIR_Y6.Location = new System.Drawing.Point(19, 97);
            this.grpBx_PulseDIR_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y6.Name = "grpBx_PulseDIR_Y6";
            this.grpBx_PulseDIR_Y6.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_PulseDIR_Y6.Size = new System.Drawing.Size(545, 180);
            this.grpBx_PulseDIR_Y6.TabIndex = 75;
            this.grpBx_PulseDIR_Y6.TabStop = false;
            // 
            // NUD_FreqReg_PDIR_RunTimeY6
            // 
            this.NUD_FreqReg_PDIR_RunTimeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_RunTimeY6.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_RunTimeY6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_RunTimeY6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_RunTimeY6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_RunTimeY6.Name = "NUD_FreqReg_PDIR_RunTimeY6";
            this.NUD_FreqReg_PDIR_RunTimeY6.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_RunTimeY6.TabIndex = 19;
            // 
            // lbl_Hz_PulseDIR_Y6
            // 
            this.lbl_Hz_PulseDIR_Y6.AutoSize = true;
            this.lbl_Hz_PulseDIR_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_PulseDIR_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_PulseDIR_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_PulseDIR_Y6.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_PulseDIR_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_PulseDIR_Y6.Name = "lbl_Hz_PulseDIR_Y6";
            this.lbl_Hz_PulseDIR_Y6.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_PulseDIR_Y6.TabIndex = 18;
            this.lbl_Hz_PulseDIR_Y6.Text = "Hz";
            // 
            // NUD_FreqReg_PDIR_Y6
            // 
            this.NUD_FreqReg_PDIR_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_FreqReg_PDIR_Y6.Location = new System.Drawing.Point(68, 80);
            this.NUD_FreqReg_PDIR_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_FreqReg_PDIR_Y6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_FreqReg_PDIR_Y6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_FreqReg_PDIR_Y6.Name = "NUD_FreqReg_PDIR_Y6";
            this.NUD_FreqReg_PDIR_Y6.Size = new System.Drawing.Size(116, 23);
            this.NUD_FreqReg_PDIR_Y6.TabIndex = 16;
            // 
            // lbl_FreqReg_PDIR_Y6
            // 
            this.lbl_FreqReg_PDIR_Y6.AutoSize = true;
            this.lbl_FreqReg_PDIR_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_FreqReg_PDIR_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_FreqReg_PDIR_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FreqReg_PDIR_Y6.Location = new System.Drawing.Point(73, 48);
            this.lbl_FreqReg_PDIR_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_FreqReg_PDIR_Y6.Name = "lbl_FreqReg_PDIR_Y6";
            this.lbl_FreqReg_PDIR_Y6.Size = new System.Drawing.Size(77, 18);
            this.lbl_FreqReg_PDIR_Y6.TabIndex = 14;
            this.lbl_FreqReg_PDIR_Y6.Text = "Frequency";
            // 
            // grpbx_FixpulsemodeY6
            // 
            this.grpbx_FixpulsemodeY6.Controls.Add(this.btn_ViewGraphY6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_ms_DeAcclrnTime_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_AclTime_FixPulsMode_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_HzMax_FixPulsMode_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_HzMin_FixPulsMode_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_ElapseVal_Fix_PulsY6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.NUD_TotalPulse_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_TotalPulse_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.NUD_DeAcclrnTime_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_DeAcclrnTime_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.NUD_AcclrnTime_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_AcclrnTime_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.NUD_MaxFreq_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_MaxFreq_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.NUD_MinFreq_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Controls.Add(this.lbl_MinFreq_FixPuls_Y6);
            this.grpbx_FixpulsemodeY6.Location = new System.Drawing.Point(19, 97);
            this.grpbx_FixpulsemodeY6.Margin = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY6.Name = "grpbx_FixpulsemodeY6";
            this.grpbx_FixpulsemodeY6.Padding = new System.Windows.Forms.Padding(4);
            this.grpbx_FixpulsemodeY6.Size = new System.Drawing.Size(545, 180);
            this.grpbx_FixpulsemodeY6.TabIndex = 72;
            this.grpbx_FixpulsemodeY6.TabStop = false;
            // 
            // btn_ViewGraphY6
            // 
            this.btn_ViewGraphY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_ViewGraphY6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ViewGraphY6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_ViewGraphY6.Location = new System.Drawing.Point(424, 144);
            this.btn_ViewGraphY6.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ViewGraphY6.Name = "btn_ViewGraphY6";
            this.btn_ViewGraphY6.Size = new System.Drawing.Size(100, 28);
            this.btn_ViewGraphY6.TabIndex = 61;
            this.btn_ViewGraphY6.Text = "View Graph";
            this.btn_ViewGraphY6.UseVisualStyleBackColor = true;
            this.btn_ViewGraphY6.Click += new System.EventHandler(this.btn_ViewGraphY6_Click);
            // 
            // lbl_ms_DeAcclrnTime_FixPuls_Y6
            // 
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.AutoSize = true;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.Location = new System.Drawing.Point(143, 117);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.Name = "lbl_ms_DeAcclrnTime_FixPuls_Y6";
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.Size = new System.Drawing.Size(26, 17);
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.TabIndex = 31;
            this.lbl_ms_DeAcclrnTime_FixPuls_Y6.Text = "ms";
            // 
            // lbl_AclTime_FixPulsMode_Y6
            // 
            this.lbl_AclTime_FixPulsMode_Y6.AutoSize = true;
            this.lbl_AclTime_FixPulsMode_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_AclTime_FixPulsMode_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AclTime_FixPulsMode_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AclTime_FixPulsMode_Y6.Location = new System.Drawing.Point(505, 60);
            this.lbl_AclTime_FixPulsMode_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AclTime_FixPulsMode_Y6.Name = "lbl_AclTime_FixPulsMode_Y6";
            this.lbl_AclTime_FixPulsMode_Y6.Size = new System.Drawing.Size(26, 17);
            this.lbl_AclTime_FixPulsMode_Y6.TabIndex = 30;
            this.lbl_AclTime_FixPulsMode_Y6.Text = "ms";
            // 
            // lbl_HzMax_FixPulsMode_Y6
            // 
            this.lbl_HzMax_FixPulsMode_Y6.AutoSize = true;
            this.lbl_HzMax_FixPulsMode_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMax_FixPulsMode_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMax_FixPulsMode_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMax_FixPulsMode_Y6.Location = new System.Drawing.Point(323, 60);
            this.lbl_HzMax_FixPulsMode_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMax_FixPulsMode_Y6.Name = "lbl_HzMax_FixPulsMode_Y6";
            this.lbl_HzMax_FixPulsMode_Y6.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMax_FixPulsMode_Y6.TabIndex = 29;
            this.lbl_HzMax_FixPulsMode_Y6.Text = "Hz";
            // 
            // lbl_HzMin_FixPulsMode_Y6
            // 
            this.lbl_HzMin_FixPulsMode_Y6.AutoSize = true;
            this.lbl_HzMin_FixPulsMode_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_HzMin_FixPulsMode_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_HzMin_FixPulsMode_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_HzMin_FixPulsMode_Y6.Location = new System.Drawing.Point(143, 60);
            this.lbl_HzMin_FixPulsMode_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_HzMin_FixPulsMode_Y6.Name = "lbl_HzMin_FixPulsMode_Y6";
            this.lbl_HzMin_FixPulsMode_Y6.Size = new System.Drawing.Size(25, 17);
            this.lbl_HzMin_FixPulsMode_Y6.TabIndex = 28;
            this.lbl_HzMin_FixPulsMode_Y6.Text = "Hz";
            // 
            // lbl_ElapseVal_Fix_PulsY6
            // 
            this.lbl_ElapseVal_Fix_PulsY6.AutoSize = true;
            this.lbl_ElapseVal_Fix_PulsY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_ElapseVal_Fix_PulsY6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_ElapseVal_Fix_PulsY6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ElapseVal_Fix_PulsY6.Location = new System.Drawing.Point(359, 112);
            this.lbl_ElapseVal_Fix_PulsY6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ElapseVal_Fix_PulsY6.Name = "lbl_ElapseVal_Fix_PulsY6";
            this.lbl_ElapseVal_Fix_PulsY6.Size = new System.Drawing.Size(159, 17);
            this.lbl_ElapseVal_Fix_PulsY6.TabIndex = 27;
            this.lbl_ElapseVal_Fix_PulsY6.Text = "Elapsed Value : MWxxxx";
            // 
            // NUD_TotalPulse_FixPuls_Y6
            // 
            this.NUD_TotalPulse_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_TotalPulse_FixPuls_Y6.Location = new System.Drawing.Point(192, 112);
            this.NUD_TotalPulse_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_TotalPulse_FixPuls_Y6.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUD_TotalPulse_FixPuls_Y6.Name = "NUD_TotalPulse_FixPuls_Y6";
            this.NUD_TotalPulse_FixPuls_Y6.Size = new System.Drawing.Size(129, 23);
            this.NUD_TotalPulse_FixPuls_Y6.TabIndex = 26;
            // 
            // lbl_TotalPulse_FixPuls_Y6
            // 
            this.lbl_TotalPulse_FixPuls_Y6.AutoSize = true;
            this.lbl_TotalPulse_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_TotalPulse_FixPuls_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_TotalPulse_FixPuls_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TotalPulse_FixPuls_Y6.Location = new System.Drawing.Point(205, 89);
            this.lbl_TotalPulse_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_TotalPulse_FixPuls_Y6.Name = "lbl_TotalPulse_FixPuls_Y6";
            this.lbl_TotalPulse_FixPuls_Y6.Size = new System.Drawing.Size(90, 18);
            this.lbl_TotalPulse_FixPuls_Y6.TabIndex = 25;
            this.lbl_TotalPulse_FixPuls_Y6.Text = "Total Pulses";
            // 
            // NUD_DeAcclrnTime_FixPuls_Y6
            // 
            this.NUD_DeAcclrnTime_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_DeAcclrnTime_FixPuls_Y6.Location = new System.Drawing.Point(12, 112);
            this.NUD_DeAcclrnTime_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_DeAcclrnTime_FixPuls_Y6.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_DeAcclrnTime_FixPuls_Y6.Name = "NUD_DeAcclrnTime_FixPuls_Y6";
            this.NUD_DeAcclrnTime_FixPuls_Y6.Size = new System.Drawing.Size(129, 23);
            this.NUD_DeAcclrnTime_FixPuls_Y6.TabIndex = 24;
            // 
            // lbl_DeAcclrnTime_FixPuls_Y6
            // 
            this.lbl_DeAcclrnTime_FixPuls_Y6.AutoSize = true;
            this.lbl_DeAcclrnTime_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_DeAcclrnTime_FixPuls_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_DeAcclrnTime_FixPuls_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DeAcclrnTime_FixPuls_Y6.Location = new System.Drawing.Point(9, 87);
            this.lbl_DeAcclrnTime_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DeAcclrnTime_FixPuls_Y6.Name = "lbl_DeAcclrnTime_FixPuls_Y6";
            this.lbl_DeAcclrnTime_FixPuls_Y6.Size = new System.Drawing.Size(128, 18);
            this.lbl_DeAcclrnTime_FixPuls_Y6.TabIndex = 23;
            this.lbl_DeAcclrnTime_FixPuls_Y6.Text = "Deceleration Time";
            // 
            // NUD_AcclrnTime_FixPuls_Y6
            // 
            this.NUD_AcclrnTime_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_AcclrnTime_FixPuls_Y6.Location = new System.Drawing.Point(376, 57);
            this.NUD_AcclrnTime_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_AcclrnTime_FixPuls_Y6.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_AcclrnTime_FixPuls_Y6.Name = "NUD_AcclrnTime_FixPuls_Y6";
            this.NUD_AcclrnTime_FixPuls_Y6.Size = new System.Drawing.Size(129, 23);
            this.NUD_AcclrnTime_FixPuls_Y6.TabIndex = 22;
            // 
            // lbl_AcclrnTime_FixPuls_Y6
            // 
            this.lbl_AcclrnTime_FixPuls_Y6.AutoSize = true;
            this.lbl_AcclrnTime_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_AcclrnTime_FixPuls_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_AcclrnTime_FixPuls_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AcclrnTime_FixPuls_Y6.Location = new System.Drawing.Point(373, 31);
            this.lbl_AcclrnTime_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AcclrnTime_FixPuls_Y6.Name = "lbl_AcclrnTime_FixPuls_Y6";
            this.lbl_AcclrnTime_FixPuls_Y6.Size = new System.Drawing.Size(126, 18);
            this.lbl_AcclrnTime_FixPuls_Y6.TabIndex = 21;
            this.lbl_AcclrnTime_FixPuls_Y6.Text = "Acceleration Time";
            // 
            // NUD_MaxFreq_FixPuls_Y6
            // 
            this.NUD_MaxFreq_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MaxFreq_FixPuls_Y6.Location = new System.Drawing.Point(192, 57);
            this.NUD_MaxFreq_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MaxFreq_FixPuls_Y6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MaxFreq_FixPuls_Y6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MaxFreq_FixPuls_Y6.Name = "NUD_MaxFreq_FixPuls_Y6";
            this.NUD_MaxFreq_FixPuls_Y6.Size = new System.Drawing.Size(129, 23);
            this.NUD_MaxFreq_FixPuls_Y6.TabIndex = 20;
            // 
            // lbl_MaxFreq_FixPuls_Y6
            // 
            this.lbl_MaxFreq_FixPuls_Y6.AutoSize = true;
            this.lbl_MaxFreq_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MaxFreq_FixPuls_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MaxFreq_FixPuls_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MaxFreq_FixPuls_Y6.Location = new System.Drawing.Point(223, 31);
            this.lbl_MaxFreq_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MaxFreq_FixPuls_Y6.Name = "lbl_MaxFreq_FixPuls_Y6";
            this.lbl_MaxFreq_FixPuls_Y6.Size = new System.Drawing.Size(74, 18);
            this.lbl_MaxFreq_FixPuls_Y6.TabIndex = 19;
            this.lbl_MaxFreq_FixPuls_Y6.Text = "Max Freq.";
            // 
            // NUD_MinFreq_FixPuls_Y6
            // 
            this.NUD_MinFreq_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_MinFreq_FixPuls_Y6.Location = new System.Drawing.Point(12, 57);
            this.NUD_MinFreq_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_MinFreq_FixPuls_Y6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_MinFreq_FixPuls_Y6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_MinFreq_FixPuls_Y6.Name = "NUD_MinFreq_FixPuls_Y6";
            this.NUD_MinFreq_FixPuls_Y6.Size = new System.Drawing.Size(129, 23);
            this.NUD_MinFreq_FixPuls_Y6.TabIndex = 18;
            // 
            // lbl_MinFreq_FixPuls_Y6
            // 
            this.lbl_MinFreq_FixPuls_Y6.AutoSize = true;
            this.lbl_MinFreq_FixPuls_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_MinFreq_FixPuls_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_MinFreq_FixPuls_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_MinFreq_FixPuls_Y6.Location = new System.Drawing.Point(43, 31);
            this.lbl_MinFreq_FixPuls_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_MinFreq_FixPuls_Y6.Name = "lbl_MinFreq_FixPuls_Y6";
            this.lbl_MinFreq_FixPuls_Y6.Size = new System.Drawing.Size(70, 18);
            this.lbl_MinFreq_FixPuls_Y6.TabIndex = 17;
            this.lbl_MinFreq_FixPuls_Y6.Text = "Min Freq.";
            // 
            // grpBx_CCW_Y6
            // 
            this.grpBx_CCW_Y6.Controls.Add(this.NUD_Freq_CCW_RunTimeY6);
            this.grpBx_CCW_Y6.Controls.Add(this.lbl_Hz_CCW_Y6);
            this.grpBx_CCW_Y6.Controls.Add(this.NUD_Freq_CCW_Y6);
            this.grpBx_CCW_Y6.Controls.Add(this.lbl_Freq_CCW_Y6);
            this.grpBx_CCW_Y6.Location = new System.Drawing.Point(19, 97);
            this.grpBx_CCW_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y6.Name = "grpBx_CCW_Y6";
            this.grpBx_CCW_Y6.Padding = new System.Windows.Forms.Padding(4);
            this.grpBx_CCW_Y6.Size = new System.Drawing.Size(545, 180);
            this.grpBx_CCW_Y6.TabIndex = 75;
            this.grpBx_CCW_Y6.TabStop = false;
            // 
            // NUD_Freq_CCW_RunTimeY6
            // 
            this.NUD_Freq_CCW_RunTimeY6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_RunTimeY6.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_RunTimeY6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_RunTimeY6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_RunTimeY6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_RunTimeY6.Name = "NUD_Freq_CCW_RunTimeY6";
            this.NUD_Freq_CCW_RunTimeY6.Size = new System.Drawing.Size(116, 23);
            this.NUD_Freq_CCW_RunTimeY6.TabIndex = 36;
            // 
            // lbl_Hz_CCW_Y6
            // 
            this.lbl_Hz_CCW_Y6.AutoSize = true;
            this.lbl_Hz_CCW_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Hz_CCW_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Hz_CCW_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Hz_CCW_Y6.Location = new System.Drawing.Point(189, 84);
            this.lbl_Hz_CCW_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Hz_CCW_Y6.Name = "lbl_Hz_CCW_Y6";
            this.lbl_Hz_CCW_Y6.Size = new System.Drawing.Size(25, 17);
            this.lbl_Hz_CCW_Y6.TabIndex = 33;
            this.lbl_Hz_CCW_Y6.Text = "Hz";
            // 
            // NUD_Freq_CCW_Y6
            // 
            this.NUD_Freq_CCW_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NUD_Freq_CCW_Y6.Location = new System.Drawing.Point(68, 80);
            this.NUD_Freq_CCW_Y6.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Freq_CCW_Y6.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NUD_Freq_CCW_Y6.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.NUD_Freq_CCW_Y6.Name = "NUD_Freq_CCW_Y6";
            this.NUD_Freq_CCW_Y6.Size = new System.Drawing.Size(116, 23);
            this.NUD_Freq_CCW_Y6.TabIndex = 31;
            // 
            // lbl_Freq_CCW_Y6
            // 
            this.lbl_Freq_CCW_Y6.AutoSize = true;
            this.lbl_Freq_CCW_Y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_Freq_CCW_Y6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_Freq_CCW_Y6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Freq_CCW_Y6.Location = new System.Drawing.Point(73, 48);
            this.lbl_Freq_CCW_Y6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Freq_CCW_Y6.Name = "lbl_Freq_CCW_Y6";
            this.lbl_Freq_CCW_Y6.Size = new System.Drawing.Size(77, 18);
            this.lbl_Freq_CCW_Y6.TabIndex = 30;
            this.lbl_Freq_CCW_Y6.Text = "Frequency";
            // 
            // FrmPWM_FLBaseCustomised
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 484);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Configure);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.TBC_PWM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FrmPWM_FLBaseCustomised";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmPWM_FLBaseCustomised";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.btn_Close_Click);
            this.Load += new System.EventHandler(this.FrmPWM_FLBaseCustomised_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY4)).EndInit();
            this.grpBx_NormalModeY4.ResumeLayout(false);
            this.grpBx_NormalModeY4.PerformLayout();
            this.grpBx_PulseDIR_Y4.ResumeLayout(false);
            this.grpBx_PulseDIR_Y4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y4)).EndInit();
            this.grpBxTabY4.ResumeLayout(false);
            this.grpBx2_Y4.ResumeLayout(false);
            this.grpBx2_Y4.PerformLayout();
            this.grpbx_FixpulsemodeY4.ResumeLayout(false);
            this.grpbx_FixpulsemodeY4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y4)).EndInit();
            this.grpBx_CCW_Y4.ResumeLayout(false);
            this.grpBx_CCW_Y4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y4)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y0)).EndInit();
            this.grpBx_CCW_Y0.ResumeLayout(false);
            this.grpBx_CCW_Y0.PerformLayout();
            this.grpbx_FixpulsemodeY0.ResumeLayout(false);
            this.grpbx_FixpulsemodeY0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y0)).EndInit();
            this.grpBx_PulseDIR_Y0.ResumeLayout(false);
            this.grpBx_PulseDIR_Y0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y2)).EndInit();
            this.grpBx_NormalModeY2.ResumeLayout(false);
            this.grpBx_NormalModeY2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY2)).EndInit();
            this.grpBx_PulseDIR_Y2.ResumeLayout(false);
            this.grpBx_PulseDIR_Y2.PerformLayout();
            this.grpbx_FixpulsemodeY2.ResumeLayout(false);
            this.grpbx_FixpulsemodeY2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y2)).EndInit();
            this.grpBx2_Y2.ResumeLayout(false);
            this.grpBx2_Y2.PerformLayout();
            this.grpBx_CCW_Y2.ResumeLayout(false);
            this.grpBx_CCW_Y2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y2)).EndInit();
            this.grpBxTabY2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.TBC_PWM.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpBxTabY0.ResumeLayout(false);
            this.grpBx2_Y0.ResumeLayout(false);
            this.grpBx2_Y0.PerformLayout();
            this.grpBx_NormalModeY0.ResumeLayout(false);
            this.grpBx_NormalModeY0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY0)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.grpBxTabY6.ResumeLayout(false);
            this.grpBx2_Y6.ResumeLayout(false);
            this.grpBx2_Y6.PerformLayout();
            this.grpBx_NormalModeY6.ResumeLayout(false);
            this.grpBx_NormalModeY6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeRunTimeY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeRunTimeY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DutyCycleNormModeY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_NormModeY6)).EndInit();
            this.grpBx_PulseDIR_Y6.ResumeLayout(false);
            this.grpBx_PulseDIR_Y6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_RunTimeY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FreqReg_PDIR_Y6)).EndInit();
            this.grpbx_FixpulsemodeY6.ResumeLayout(false);
            this.grpbx_FixpulsemodeY6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TotalPulse_FixPuls_Y6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DeAcclrnTime_FixPuls_Y6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AcclrnTime_FixPuls_Y6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxFreq_FixPuls_Y6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinFreq_FixPuls_Y6)).EndInit();
            this.grpBx_CCW_Y6.ResumeLayout(false);
            this.grpBx_CCW_Y6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_RunTimeY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Freq_CCW_Y6)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
