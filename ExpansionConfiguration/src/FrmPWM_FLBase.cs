/*
 * Holds the PWM output settings for three outputs, Y0, Y2 and Y4, in a Windows Forms dialog. Each
 * output has a mode index, configured frequency and duty-cycle values, fixed-pulse ramp parameters
 * and a separate set of run-time values. Callers read and write these through plain public
 * properties over private fields. The constructor reads an XML file into a DataSet. The Load
 * handler sizes the form by screen DPI, then calls LoadStructuredItems and FillData, selects the
 * first Y0 mode, calls SetValues and finally attaches range tooltips to the numeric inputs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;


namespace ExpansionConfiguration
{
    public partial class FrmPWM_FLBase : Form
    {
        /// <summary>
        /// Set and read through SlotNumber and ProdCode; both are bytes, so only 0 to 255 can be
        /// stored.
        /// </summary>
        byte btSlotNumber;
        byte btProdCode;

        /// <summary>
        /// Mode for output Y0, exposed as PWM_ConfigratnModeY0; it is an int with no range check,
        /// so any value, negative included, is accepted.
        /// </summary>
        int iPWM_ConfigratnModeY0;

        /// <summary>
        /// Configured Y0 values: the frequencies are signed ints while the duty cycle is a uint, so
        /// a negative duty cycle cannot be held here; the matching tooltip text reads 0 to 100.
        /// </summary>
        int i_PDIR_NormPulse_FreqY0;
        int i_NormMode_FreqY0;
        uint ui_NormMode_DutyCycleY0;
        int i_CCW_FreqY0;

        /// <summary>
        /// Fixed-pulse parameters for Y0: the minimum and maximum frequencies are signed, while
        /// acceleration time, deceleration time and total pulses are unsigned; the two time fields
        /// are wider than the 0 to 65535 their tooltips show.
        /// </summary>
        int i_FixPulse_minFreqY0;
        int i_FixPulse_maxFreqY0;
        uint ui_FixPulse_AccTimeY0;
        uint ui_FixPulse_DeAccTimeY0;
        uint ui_FixPulse_TotalPulsY0;

        /// <summary>
        /// Run-time counterparts of the Y0 frequency and duty values, kept in their own fields
        /// apart from the configured ones; there is no run-time fixed-pulse group.
        /// </summary>
        int i_PDIR_NormPulse_FreqRunTimeY0;
        int i_NormMode_FreqRunTimeY0;
        uint ui_NormMode_DutyCycleRunTimeY0;
        int i_CCW_FreqRunTimeY0;


        /// <summary>
        /// Output Y2 repeats the Y0 field layout one for one; the properties and tooltips mirror
        /// this layout per output, so a new setting has to be added to all three outputs to stay in
        /// step.
        /// </summary>
        int iPWM_ConfigratnModeY2;

        int i_PDIR_NormPulse_FreqY2;
        int i_NormMode_FreqY2;
        uint ui_NormMode_DutyCycleY2;
        int i_CCW_FreqY2;

        int i_FixPulse_minFreqY2;
        int i_FixPulse_maxFreqY2;
        uint ui_FixPulse_AccTimeY2;
        uint ui_FixPulse_DeAccTimeY2;
        uint ui_FixPulse_TotalPulsY2;


        int i_PDIR_NormPulse_FreqRunTimeY2;
        int i_NormMode_FreqRunTimeY2;
        uint ui_NormMode_DutyCycleRunTimeY2;
        int i_CCW_FreqRunTimeY2;


        /// <summary>
        /// Output Y4 follows the same layout as Y0 and Y2, with its own mode, configured,
        /// fixed-pulse and run-time fields.
        /// </summary>
        int iPWM_ConfigratnModeY4;

        int i_PDIR_NormPulse_FreqY4;
        int i_NormMode_FreqY4;
        uint ui_NormMode_DutyCycleY4;
        int i_CCW_FreqY4;

        int i_FixPulse_minFreqY4;
        int i_FixPulse_maxFreqY4;
        uint ui_FixPulse_AccTimeY4;
        uint ui_FixPulse_DeAccTimeY4;
        uint ui_FixPulse_TotalPulsY4;

        int i_PDIR_NormPulse_FreqRunTimeY4;
        int i_NormMode_FreqRunTimeY4;
        uint ui_NormMode_DutyCycleRunTimeY4;
        int i_CCW_FreqRunTimeY4;

        /// <summary>
        /// Designer controls, one set per output tab: controls ending in Y0, Y2 or Y4 belong to
        /// that output, each with a mode combo box, an empty group box, and group boxes for
        /// pulse/direction, normal mode, CCW and fixed-pulse inputs, plus RunTime up-down controls
        /// for the run-time values.
        /// </summary>
        private TabPage tabPage2;
        private TabControl TBC_PWM;
        private TabPage tabPage1;
        private GroupBox grpBxTabY0;
        private GroupBox grpBx2_Y0;
        private Label lbl_DirOpY1;
        private Label lbl_PulseOpY0;
        private Label HighspeedInputModeLabel;
        private ComboBox cmb_ConfigurationModeY0;
        private Label lblConfigrtionModeY0;
        private GroupBox grpbx_EmptyY0;
        private GroupBox grpBxTabY2;
        private Label lblNoteY2;
        private GroupBox grpBx2_Y2;
        private Label lbl_DirOpY3;
        private Label lbl_PulseOpY2;
        private Label label15;
        private ComboBox cmb_ConfigurationModeY2;
        private Label lblConfigrtionModeY2;
        private GroupBox grpbx_EmptyY2;
        private TabPage tabPage3;
        private GroupBox grpBxTabY4;
        private Label lblNoteY4;
        private GroupBox grpBx2_Y4;
        private Label lbl_DirOpY5;
        private Label lbl_PulseOpY4;
        private Label label37;
        private ComboBox cmb_ConfigurationModeY4;
        private Label lblConfigrtionModeY4;
        private GroupBox grpbx_EmptyY4;
        private GroupBox grpbx_FixpulsemodeY2;
        private Button btn_ViewGraphY2;
        private Label lbl_ms_DeAcclrnTime_FixPuls_Y2;
        private Label lbl_AclTime_FixPulsMode_Y2;
        private Label lbl_HzMax_FixPulsMode_Y2;
        private Label lbl_HzMin_FixPulsMode_Y2;
        private Label lbl_ElapseVal_Fix_PulsY2;
        private NumericUpDown NUD_TotalPulse_FixPuls_Y2;
        private Label lbl_TotalPulse_FixPuls_Y2;
        private NumericUpDown NUD_DeAcclrnTime_FixPuls_Y2;
        private Label lbl_DeAcclrnTime_FixPuls_Y2;
        private NumericUpDown NUD_AcclrnTime_FixPuls_Y2;
        private Label lbl_AcclrnTime_FixPuls_Y2;
        private NumericUpDown NUD_MaxFreq_FixPuls_Y2;
        private Label lbl_MaxFreq_FixPuls_Y2;
        private NumericUpDown NUD_MinFreq_FixPuls_Y2;
        private Label lbl_MinFreq_FixPuls_Y2;
        private GroupBox grpBx_CCW_Y2;
        private Label lbl_Hz_CCW_Y2;
        private NumericUpDown NUD_Freq_CCW_Y2;
        private Label lbl_Freq_CCW_Y2;
        private GroupBox grpbx_FixpulsemodeY0;
        private Button btn_ViewGraphY0;
        private Label lbl_ms_DeAcclrnTime_FixPuls_Y0;
        private Label lbl_AclTime_FixPulsMode_Y0;
        private Label lbl_HzMax_FixPulsMode_Y0;
        private Label lbl_HzMin_FixPulsMode_Y0;
        private Label lbl_ElapseVal_Fix_PulsY0;
        private NumericUpDown NUD_TotalPulse_FixPuls_Y0;
        private Label lbl_TotalPulse_FixPuls_Y0;
        private NumericUpDown NUD_DeAcclrnTime_FixPuls_Y0;
        private Label lbl_DeAcclrnTime_FixPuls_Y0;
        private NumericUpDown NUD_AcclrnTime_FixPuls_Y0;
        private Label lbl_AcclrnTime_FixPuls_Y0;
        private NumericUpDown NUD_MaxFreq_FixPuls_Y0;
        private Label lbl_MaxFreq_FixPuls_Y0;
        private NumericUpDown NUD_MinFreq_FixPuls_Y0;
        private Label lbl_MinFreq_FixPuls_Y0;
        private GroupBox grpBx_CCW_Y0;
        private Label lbl_Hz_CCW_Y0;
        private NumericUpDown NUD_Freq_CCW_Y0;
        private Label lbl_Freq_CCW_Y0;
        private GroupBox grpBx_NormalModeY0;
        private Label lbl_DutyCycleNormModeY0;
        private Label lbl_Hz_NormalMode_Y0;
        private NumericUpDown NUD_DutyCycleNormModeY0;
        private NumericUpDown NUD_FreqReg_NormModeY0;
        private Label lbl_FreqReg_NormModeY0;
        private GroupBox grpBx_NormalModeY4;
        private Label lbl_DutyCycleNormModeY4;
        private Label lbl_Hz_NormalMode_Y4;
        private NumericUpDown NUD_DutyCycleNormModeY4;
        private NumericUpDown NUD_FreqReg_NormModeY4;
        private Label lbl_FreqReg_NormModeY4;
        private GroupBox grpbx_FixpulsemodeY4;
        private Button btn_ViewGraphY4;
        private Label lbl_ms_DeAcclrnTime_FixPuls_Y4;
        private Label lbl_AclTime_FixPulsMode_Y4;
        private Label lbl_HzMax_FixPulsMode_Y4;
        private Label lbl_HzMin_FixPulsMode_Y4;
        private Label lbl_ElapseVal_Fix_PulsY4;
        private NumericUpDown NUD_TotalPulse_FixPuls_Y4;
        private Label lbl_TotalPulse_FixPuls_Y4;
        private NumericUpDown NUD_DeAcclrnTime_FixPuls_Y4;
        private Label lbl_DeAcclrnTime_FixPuls_Y4;
        private NumericUpDown NUD_AcclrnTime_FixPuls_Y4;
        private Label lbl_AcclrnTime_FixPuls_Y4;
        private NumericUpDown NUD_MaxFreq_FixPuls_Y4;
        private Label lbl_MaxFreq_FixPuls_Y4;
        private NumericUpDown NUD_MinFreq_FixPuls_Y4;
        private Label lbl_MinFreq_FixPuls_Y4;
        private GroupBox grpBx_CCW_Y4;
        private Label lbl_Hz_CCW_Y4;
        private NumericUpDown NUD_Freq_CCW_Y4;
        private Label lbl_Freq_CCW_Y4;
        private GroupBox grpBx_PulseDIR_Y2;
        private Label lbl_Hz_PulseDIR_Y2;
        private NumericUpDown NUD_FreqReg_PDIR_Y2;
        private Label lbl_FreqReg_PDIR_Y2;
        private GroupBox grpBx_PulseDIR_Y0;
        private Label lbl_Hz_PulseDIR_Y0;
        private NumericUpDown NUD_FreqReg_PDIR_Y0;
        private Label lbl_FreqReg_PDIR_Y0;
        private GroupBox grpBx_PulseDIR_Y4;
        private Label lbl_Hz_PulseDIR_Y4;
        private NumericUpDown NUD_FreqReg_PDIR_Y4;
        private Label lbl_FreqReg_PDIR_Y4;
        private Label lblNoteY0;
        private Button btn_Close;
        private Button btn_Configure;
        private Button btnReset;
        private ToolTip toolTip_PwmFLBase;
        private NumericUpDown NUD_DutyCycleNormModeRunTimeY0;
        private NumericUpDown NUD_FreqReg_NormModeRunTimeY0;
        private NumericUpDown NUD_FreqReg_PDIR_RunTimeY0;
        private NumericUpDown NUD_Freq_CCW_RunTimeY2;
        private NumericUpDown NUD_Freq_CCW_RunTimeY0;
        private NumericUpDown NUD_Freq_CCW_RunTimeY4;
        private GroupBox grpBx_NormalModeY2;
        private NumericUpDown NUD_DutyCycleNormModeRunTimeY2;
        private NumericUpDown NUD_FreqReg_NormModeRunTimeY2;
        private Label lbl_DutyCycleNormModeY2;
        private Label lbl_Hz_NormalMode_Y2;
        private NumericUpDown NUD_DutyCycleNormModeY2;
        private NumericUpDown NUD_FreqReg_NormModeY2;
        private Label lbl_FreqReg_NormModeY2;
        private NumericUpDown NUD_FreqReg_PDIR_RunTimeY2;
        private NumericUpDown NUD_DutyCycleNormModeRunTimeY4;
        private NumericUpDown NUD_FreqReg_NormModeRunTimeY4;
        private NumericUpDown NUD_FreqReg_PDIR_RunTimeY4;

        /// <summary>
        /// Filled once in the constructor from the XML file; if reading throws, the error is shown
        /// and the form carries on with whatever the DataSet then holds.
        /// </summary>
        DataSet dsDigitalOutputBaseInfo = new DataSet();

        /// <summary>
        /// Public fields of type IOConfigurationSetting; they stay null until the owner assigns
        /// them.
        /// </summary>
        public IOConfigurationSetting IOConfig;
        public IOConfigurationSetting IOWiz_PWMFLBase;

        /// <summary>
        /// Starts false; neither the constructor nor the Load handler changes it.
        /// </summary>
        private bool settingPreviewOpen = false;

        /// <summary>
        /// Six flags per output, all starting false; the Y0, Y2 and Y4 sets are separate fields, so
        /// setting one output's flag leaves the other outputs' flags untouched.
        /// </summary>
        bool ValueSetForcmbIndex1FlagY0 = false;
        bool ValueSetForcmbIndex2FlagY0 = false;
        bool ValueSetForcmbIndex3FlagY0 = false;
        bool ValueSetForcmbIndex4FlagY0 = false;
        bool ValueSetForcmbIndex5FlagY0 = false;
        bool ValueSetForcmbIndex6FlagY0 = false;


        bool ValueSetForcmbIndex1FlagY2 = false;
        bool ValueSetForcmbIndex2FlagY2 = false;
        bool ValueSetForcmbIndex3FlagY2 = false;
        bool ValueSetForcmbIndex4FlagY2 = false;
        bool ValueSetForcmbIndex5FlagY2 = false;
        bool ValueSetForcmbIndex6FlagY2 = false;

        bool ValueSetForcmbIndex1FlagY4 = false;
        bool ValueSetForcmbIndex2FlagY4 = false;
        bool ValueSetForcmbIndex3FlagY4 = false;
        bool ValueSetForcmbIndex4FlagY4 = false;
        bool ValueSetForcmbIndex5FlagY4 = false;
        bool ValueSetForcmbIndex6FlagY4 = false;

        /// <summary>
        /// One flag per output, all starting false, kept apart from the combo-index flags above.
        /// </summary>
        bool btnConfigFlagY0 = false;
        bool btnConfigFlagY2 = false;
        bool btnConfigFlagY4 = false;
        

        
        /// <summary>
        /// ProductID starts at 0 and is a separate field from btProdCode; temp backs strTemp and
        /// starts as an empty string, not null.
        /// </summary>
        int ProductID = 0;
        private string temp = string.Empty;
        /// <summary>
        /// Outside code can read DirtyFlag only through ConfigureFlag, which has no setter, so only
        /// the form itself can change it.
        /// </summary>
        private bool DirtyFlag = false;
        /// <summary>
        /// A public field with no property wrapper, so callers can both read and write it directly.
        /// </summary>
        public bool blConfirmFlag = false;
        /// <summary>
        /// False from construction until the Load handler runs; Load sets it true as its first
        /// step.
        /// </summary>
        private bool IsFormOpen = false;

        private IContainer components = null;

        /// <summary>
        /// A plain wrapper around temp with no checks; assigning null stores null and replaces the
        /// empty-string start value.
        /// </summary>
        public String strTemp
        {
            get
            {
                return (temp);
            }
            set
            {
                temp = value;
            }
        }


        public bool ConfigureFlag
        {
            get
            {
                return (DirtyFlag);
            }
        }

        /// <summary>
        /// Byte-valued properties: a caller holding an int must cast, and a cast from a value above
        /// 255 keeps only the low byte.
        /// </summary>
        public byte ProdCode
        {
            get { return btProdCode; }
            set { btProdCode = value; }
        }

        public byte SlotNumber
        {
            get { return btSlotNumber; }
            set { btSlotNumber = value; }
        }

        /// <summary>
        /// These properties are plain get/set pairs over the fields above, with no validation and
        /// no change notification; setting one updates only its field, not any control on the form.
        /// </summary>
        public int PWM_ConfigratnModeY0
        {
            get { return iPWM_ConfigratnModeY0; }
            set { iPWM_ConfigratnModeY0 = value; }
        }

        public int PDIR_NormPulse_FreqY0
        {
            get { return i_PDIR_NormPulse_FreqY0; }
            set { i_PDIR_NormPulse_FreqY0 = value; }
        }

        public int NormMode_FreqY0
        {
            get { return i_NormMode_FreqY0; }
            set { i_NormMode_FreqY0 = value; }
        }

        public uint NormMode_DutyCycleY0
        {
            get { return ui_NormMode_DutyCycleY0; }
            set { ui_NormMode_DutyCycleY0 = value; }
        }

        public int CCW_FreqY0
        {
            get { return i_CCW_FreqY0; }
            set { i_CCW_FreqY0 = value; }
        }

        public int FixPulse_minFreqY0
        {
            get { return i_FixPulse_minFreqY0; }
            set { i_FixPulse_minFreqY0 = value; }
        }

        public int FixPulse_maxFreqY0
        {
            get { return i_FixPulse_maxFreqY0; }
            set { i_FixPulse_maxFreqY0 = value; }
        }
        public uint FixPulse_AccTimeY0
        {
            get { return ui_FixPulse_AccTimeY0; }
            set { ui_FixPulse_AccTimeY0 = value; }
        }

        public uint FixPulse_DeAccTimeY0
        {
            get { return ui_FixPulse_DeAccTimeY0; }
            set { ui_FixPulse_DeAccTimeY0 = value; }
        }

        public uint FixPulse_TotalPulsY0
        {
            get { return ui_FixPulse_TotalPulsY0; }
            set { ui_FixPulse_TotalPulsY0 = value; }
        }

        /// <summary>
        /// Run-time properties wrap their own fields, so reading PDIR_NormPulse_FreqRunTimeY0
        /// returns the run-time field, never the configured PDIR_NormPulse_FreqY0.
        /// </summary>
        public int PDIR_NormPulse_FreqRunTimeY0
        {
            get { return i_PDIR_NormPulse_FreqRunTimeY0; }
            set { i_PDIR_NormPulse_FreqRunTimeY0 = value; }
        }

        public int NormMode_FreqRunTimeY0
        {
            get { return i_NormMode_FreqRunTimeY0; }
            set { i_NormMode_FreqRunTimeY0 = value; }
        }

        public uint NormMode_DutyCycleRunTimeY0
        {
            get { return ui_NormMode_DutyCycleRunTimeY0; }
            set { ui_NormMode_DutyCycleRunTimeY0 = value; }
        }

        public int CCW_FreqRunTimeY0
        {
            get { return i_CCW_FreqRunTimeY0; }
            set { i_CCW_FreqRunTimeY0 = value; }
        }

        /// <summary>
        /// The Y2 properties mirror the Y0 set name for name, each backed by its own Y2 field.
        /// </summary>
        public int PWM_ConfigratnModeY2
        {
            get { return iPWM_ConfigratnModeY2; }
            set { iPWM_ConfigratnModeY2 = value; }
        }

        public int PDIR_NormPulse_FreqY2
        {
            get { return i_PDIR_NormPulse_FreqY2; }
            set { i_PDIR_NormPulse_FreqY2 = value; }
        }

        public int NormMode_FreqY2
        {
            get { return i_NormMode_FreqY2; }
            set { i_NormMode_FreqY2 = value; }
        }

        public uint NormMode_DutyCycleY2
        {
            get { return ui_NormMode_DutyCycleY2; }
            set { ui_NormMode_DutyCycleY2 = value; }
        }

        public int CCW_FreqY2
        {
            get { return i_CCW_FreqY2; }
            set { i_CCW_FreqY2 = value; }
        }

        public int FixPulse_minFreqY2
        {
            get { return i_FixPulse_minFreqY2; }
            set { i_FixPulse_minFreqY2 = value; }
        }

        public int FixPulse_maxFreqY2
        {
            get { return i_FixPulse_maxFreqY2; }
            set { i_FixPulse_maxFreqY2 = value; }
        }
        public uint FixPulse_AccTimeY2
        {
            get { return ui_FixPulse_AccTimeY2; }
            set { ui_FixPulse_AccTimeY2 = value; }
        }

        public uint FixPulse_DeAccTimeY2
        {
            get { return ui_FixPulse_DeAccTimeY2; }
            set { ui_FixPulse_DeAccTimeY2 = value; }
        }

        public uint FixPulse_TotalPulsY2
        {
            get { return ui_FixPulse_TotalPulsY2; }
            set { ui_FixPulse_TotalPulsY2 = value; }
        }

        public int PDIR_NormPulse_FreqRunTimeY2
        {
            get { return i_PDIR_NormPulse_FreqRunTimeY2; }
            set { i_PDIR_NormPulse_FreqRunTimeY2 = value; }
        }

        public int NormMode_FreqRunTimeY2
        {
            get { return i_NormMode_FreqRunTimeY2; }
            set { i_NormMode_FreqRunTimeY2 = value; }
        }

        public uint NormMode_DutyCycleRunTimeY2
        {
            get { return ui_NormMode_DutyCycleRunTimeY2; }
            set { ui_NormMode_DutyCycleRunTimeY2 = value; }
        }

        public int CCW_FreqRunTimeY2
        {
            get { return i_CCW_FreqRunTimeY2; }
            set { i_CCW_FreqRunTimeY2 = value; }
        }

        /// <summary>
        /// The Y4 properties mirror the Y0 set name for name, each backed by its own Y4 field.
        /// </summary>
        public int PWM_ConfigratnModeY4
        {
            get { return iPWM_ConfigratnModeY4; }
            set { iPWM_ConfigratnModeY4 = value; }
        }

        public int PDIR_NormPulse_FreqY4
        {
            get { return i_PDIR_NormPulse_FreqY4; }
            set { i_PDIR_NormPulse_FreqY4 = value; }
        }

        public int NormMode_FreqY4
        {
            get { return i_NormMode_FreqY4; }
            set { i_NormMode_FreqY4 = value; }
        }

        public uint NormMode_DutyCycleY4
        {
            get { return ui_NormMode_DutyCycleY4; }
            set { ui_NormMode_DutyCycleY4 = value; }
        }

        public int CCW_FreqY4
        {
            get { return i_CCW_FreqY4; }
            set { i_CCW_FreqY4 = value; }
        }

        public int FixPulse_minFreqY4
        {
            get { return i_FixPulse_minFreqY4; }
            set { i_FixPulse_minFreqY4 = value; }
        }

        public int FixPulse_maxFreqY4
        {
            get { return i_FixPulse_maxFreqY4; }
            set { i_FixPulse_maxFreqY4 = value; }
        }
        public uint FixPulse_AccTimeY4
        {
            get { return ui_FixPulse_AccTimeY4; }
            set { ui_FixPulse_AccTimeY4 = value; }
        }

        public uint FixPulse_DeAccTimeY4
        {
            get { return ui_FixPulse_DeAccTimeY4; }
            set { ui_FixPulse_DeAccTimeY4 = value; }
        }

        public uint FixPulse_TotalPulsY4
        {
            get { return ui_FixPulse_TotalPulsY4; }
            set { ui_FixPulse_TotalPulsY4 = value; }
        }

        public int PDIR_NormPulse_FreqRunTimeY4
        {
            get { return i_PDIR_NormPulse_FreqRunTimeY4; }
            set { i_PDIR_NormPulse_FreqRunTimeY4 = value; }
        }

        public int NormMode_FreqRunTimeY4
        {
            get { return i_NormMode_FreqRunTimeY4; }
            set { i_NormMode_FreqRunTimeY4 = value; }
        }

        public uint NormMode_DutyCycleRunTimeY4
        {
            get { return ui_NormMode_DutyCycleRunTimeY4; }
            set { ui_NormMode_DutyCycleRunTimeY4 = value; }
        }

        public int CCW_FreqRunTimeY4
        {
            get { return i_CCW_FreqRunTimeY4; }
            set { i_CCW_FreqRunTimeY4 = value; }
        }


        /// <summary>
        /// Builds the designer controls first, then turns on double buffering, which cuts repaint
        /// flicker, then loads the XML data.
        /// </summary>
        public FrmPWM_FLBase()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            // ReadXml opens the file by a relative name, so it is resolved against the process's
            // current directory rather than the executable's folder. Any exception, such as a
            // missing or malformed file, is caught and shown in a message box, and construction
            // still completes.
            try
            {
                dsDigitalOutputBaseInfo.ReadXml("DigitalBasePWMOutputConfigure.xml");
            }
            catch (Exception)
            {
                MessageBox.Show("Error occurred while opening the file  'DigitalBasePWMOutputConfigure.xml '.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the form first loads. Everything here happens after the constructor, so the
        /// DataSet has already been read, or has failed to read, before any of these steps.
        /// </summary>
        private void FrmPWM_FLBase_Load(object sender, EventArgs e)
        {
            IsFormOpen = true;
            // The Graphics object is created only to read the DPI. Windows uses 96 DPI for 100%
            // scaling, so 120 on an axis means 125% scaling or more.
            Graphics g = this.CreateGraphics();
            float dpiX = g.DpiX;

            float dpiY = g.DpiY;

            Rectangle screenBounds = Screen.PrimaryScreen.WorkingArea;

            // Both axes must reach 120. For example, 120 by 120 gives the larger 630 by 530
            // scrolling size, while 120 by 96 takes the else branch and gets 475 by 437 with no
            // scrolling.
            if (dpiX >= 120 && dpiY >= 120)
            {
                // AutoScroll adds scroll bars whenever the controls extend past the client area,
                // so content that the larger size still cannot hold stays reachable.
                this.Size = new System.Drawing.Size(630, 530);
                this.AutoScroll = true;
            }
            else
            {
                // At normal DPI, scrolling is switched off and the form gets its fixed smaller
                // size.
                this.AutoScroll = false;
                this.Size = new System.Drawing.Size(475, 437);
            }

            // LoadStructuredItems runs before FillData, and both run before the Y0 combo box
            // selection below.
            LoadStructuredItems();
            FillData();
            
            // Setting SelectedIndex raises SelectedIndexChanged only when the index actually
            // changes, so any handler for that event runs here, after the two load calls and
            // before SetValues; if the index is already 0, no event fires.
            cmb_ConfigurationModeY0.SelectedIndex = 0;
            // Y0's empty group box is made visible after the selection, whatever the selection
            // handler did. Y2 and Y4 get no such step here, so their boxes keep the state left by
            // the designer and the calls above.
            grpbx_EmptyY0.Visible = true;
           
            // SetValues runs after the Y0 selection, so it sees index 0 and the visible empty
            // group box.
            SetValues();
            
            // Tooltips are attached last; they set only hover text, so their place in this
            // sequence does not affect the values.
            this.SetToolTip();
        }

      

        /// <summary>
        /// Attaches range text to every numeric input for all three outputs. SetToolTip sets only
        /// the hover text and does not change a control's Minimum or Maximum, so these ranges are
        /// shown to the user but not enforced by this method.
        /// </summary>
        private void SetToolTip()
        {
            // Signed frequency inputs show the int range text, and duty cycle shows 0 to 100.
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_Freq_CCW_Y0, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_MinFreq_FixPuls_Y0, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_MaxFreq_FixPuls_Y0, "-2147483647 to 2147483647");
            // 4294967295 is the uint maximum, matching the unsigned total-pulse field.
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_TotalPulse_FixPuls_Y0, "0 to 4294967295");
            // 65535 is the largest 16-bit unsigned value, narrower than the uint acceleration and
            // deceleration fields.
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_AcclrnTime_FixPuls_Y0, "0 to 65535");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DeAcclrnTime_FixPuls_Y0, "0 to 65535");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_NormModeY0, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DutyCycleNormModeY0, "0 to 100");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_PDIR_Y0, "-2147483647 to 2147483647");

            // Run-time inputs get the same text as their configured counterparts; there are no
            // fixed-pulse run-time inputs to label.
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_Freq_CCW_RunTimeY0, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_NormModeRunTimeY0, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DutyCycleNormModeRunTimeY0, "0 to 100");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_PDIR_RunTimeY0, "-2147483647 to 2147483647");

            // The Y2 block repeats the Y0 calls one for one, with the Y2 controls.
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_Freq_CCW_Y2, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_MinFreq_FixPuls_Y2, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_MaxFreq_FixPuls_Y2, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_TotalPulse_FixPuls_Y2, "0 to 4294967295");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_AcclrnTime_FixPuls_Y2, "0 to 65535");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DeAcclrnTime_FixPuls_Y2, "0 to 65535");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_NormModeY2, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DutyCycleNormModeY2, "0 to 100");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_PDIR_Y2, "-2147483647 to 2147483647");

            this.toolTip_PwmFLBase.SetToolTip(this.NUD_Freq_CCW_RunTimeY2, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_NormModeRunTimeY2, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DutyCycleNormModeRunTimeY2, "0 to 100");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_PDIR_RunTimeY2, "-2147483647 to 2147483647");


            // The Y4 block repeats the Y0 calls one for one, with the Y4 controls.
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_Freq_CCW_Y4, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_MinFreq_FixPuls_Y4, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_MaxFreq_FixPuls_Y4, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_TotalPulse_FixPuls_Y4, "0 to 4294967295");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_AcclrnTime_FixPuls_Y4, "0 to 65535");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DeAcclrnTime_FixPuls_Y4, "0 to 65535");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_NormModeY4, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DutyCycleNormModeY4, "0 to 100");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_PDIR_Y4, "-2147483647 to 2147483647");

            // Calling SetToolTip again on the same control replaces its earlier text, so running
            // this method twice leaves the same result.
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_Freq_CCW_RunTimeY4, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_NormModeRunTimeY4, "-2147483647 to 2147483647");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_DutyCycleNormModeRunTimeY4, "0 to 100");
            this.toolTip_PwmFLBase.SetToolTip(this.NUD_FreqReg_PDIR_RunTimeY4, "-2147483647 to 2147483647");


                
        }

    }
}
