/*
 * Holds the settings form for four PWM output channels, Y0, Y2, Y4 and Y6. Each channel has the
 * same set of values: a configuration mode, a pulse-direction frequency, a normal-mode frequency
 * and duty cycle, a CCW frequency, fixed-pulse limits (minimum and maximum frequency, acceleration
 * and deceleration times, total pulses), and separate run-time copies of several of these. The
 * values sit in private fields and are exposed through plain get/set properties that do no
 * validation, so whatever a caller assigns is stored as is. The constructor builds the controls
 * and then loads a PWM output description from an XML file into a DataSet. If that file can't be
 * read, it shows an error box and the form is still created.
 */
#region NameSpaces


using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


#endregion


namespace ExpansionConfiguration
{
    /// <summary>
    /// user define form class
    /// </summary>
    public partial class FrmPWM_FLBaseCustomised : Form
    {
        #region Private variables

        /// <summary>
        /// The constructor fills this from the XML file. If ReadXml throws, the DataSet keeps no
        /// tables, so any code that reads a table from it must handle that empty case.
        /// </summary>
        DataSet dsDigitalOutputBaseInfo = new DataSet();
        /// <summary>
        /// A public field with no initializer, so it is null until a caller assigns it.
        /// </summary>
        public IOConfigurationSetting IOConfig;

        /// <summary>
        /// This is a second public settings reference of the same type, and it is also null until
        /// assigned.
        /// </summary>
        public IOConfigurationSetting IOWiz_PWMFLBase;


        /// <summary>
        /// Starts false. It is a plain bool field that no property exposes.
        /// </summary>
        bool settingPreviewOpen = false;

        /// <summary>
        /// Channel Y0 has six flags, one for each combo index from 1 to 6. The blocks that follow
        /// repeat the same six flags for Y2, Y4 and Y6. A change to one channel's block usually
        /// needs the same change in the other three to keep the channels in step.
        /// </summary>
        private bool ValueSetForcmbIndex1FlagY0 = false;
        private bool ValueSetForcmbIndex2FlagY0 = false;
        private bool ValueSetForcmbIndex3FlagY0 = false;
        private bool ValueSetForcmbIndex4FlagY0 = false;
        private bool ValueSetForcmbIndex5FlagY0 = false;
        private bool ValueSetForcmbIndex6FlagY0 = false;

        /// <summary>
        /// These six flags mirror the Y0 flags for channel Y2.
        /// </summary>
        private bool ValueSetForcmbIndex1FlagY2 = false;
        private bool ValueSetForcmbIndex2FlagY2 = false;
        private bool ValueSetForcmbIndex3FlagY2 = false;
        private bool ValueSetForcmbIndex4FlagY2 = false;
        private bool ValueSetForcmbIndex5FlagY2 = false;
        private bool ValueSetForcmbIndex6FlagY2 = false;

        /// <summary>
        /// These six flags mirror the Y0 flags for channel Y4.
        /// </summary>
        private bool ValueSetForcmbIndex1FlagY4 = false;
        private bool ValueSetForcmbIndex2FlagY4 = false;
        private bool ValueSetForcmbIndex3FlagY4 = false;
        private bool ValueSetForcmbIndex4FlagY4 = false;
        private bool ValueSetForcmbIndex5FlagY4 = false;
        private bool ValueSetForcmbIndex6FlagY4 = false;

        /// <summary>
        /// These six flags mirror the Y0 flags for channel Y6.
        /// </summary>
        private bool ValueSetForcmbIndex1FlagY6 = false;
        private bool ValueSetForcmbIndex2FlagY6 = false;
        private bool ValueSetForcmbIndex3FlagY6 = false;
        private bool ValueSetForcmbIndex4FlagY6 = false;
        private bool ValueSetForcmbIndex5FlagY6 = false;
        private bool ValueSetForcmbIndex6FlagY6 = false;

        /// <summary>
        /// There is one flag per channel, Y0, Y2, Y4 and Y6, and each starts false.
        /// </summary>
        private bool btnConfigFlagY0 = false;
        private bool btnConfigFlagY2 = false;
        private bool btnConfigFlagY4 = false;
        private bool btnConfigFlagY6 = false;
        /// <summary>
        /// Starts at 0. Unlike ProdCode, no property exposes it.
        /// </summary>
        int ProductID = 0;

        /// <summary>
        /// The backing store for strTemp. It starts as an empty string rather than null, so reading
        /// strTemp before anything is set returns "".
        /// </summary>
        string temp = string.Empty;

        /// <summary>
        /// ConfigureFlag exposes this read-only. Because there is no setter, only code inside this
        /// class can change it.
        /// </summary>
        bool DirtyFlag = false;
        /// <summary>
        /// A public, writable field, so callers can both read and set it directly without going
        /// through a property.
        /// </summary>
        public bool blConfirmFlag = false;
        /// <summary>
        /// Starts false and is not exposed through any property.
        /// </summary>
        bool IsFormOpen = false;

        // user define variables
        private byte btSlotNumber;
        /// <summary>
        /// Both slot number and product code are bytes, so they can only hold 0 to 255. The
        /// properties below assign them without any range check.
        /// </summary>
        private byte btProdCode;

        /// <summary>
        /// The state for channel Y0. The first group holds configured values and the RunTime group
        /// holds a separate copy of the pulse-direction, normal-mode and CCW values. Fields with no
        /// initializer still start at 0, because C# zero-initializes fields. Frequencies are int,
        /// while duty cycle, times and pulse counts are uint. A negative int therefore needs an
        /// explicit cast to fit a uint field: for example, (uint)(-1) becomes 4294967295 in an
        /// unchecked context.
        /// </summary>
        private int iPWM_ConfigratnModeY0 = 0;
        private int i_PDIR_NormPulse_FreqY0;
        private int i_NormMode_FreqY0 = 0;
        private uint ui_NormMode_DutyCycleY0;
        private int i_CCW_FreqY0 = 0;
        private int i_FixPulse_minFreqY0 = 0;
        private int i_FixPulse_maxFreqY0 = 0;
        private uint ui_FixPulse_AccTimeY0;
        private uint ui_FixPulse_DeAccTimeY0;
        private uint ui_FixPulse_TotalPulsY0 = 0;
        /// <summary>
        /// The run-time copies are separate fields. Setting a run-time value never changes the
        /// configured value with the same base name, and the reverse is also true.
        /// </summary>
        private int i_PDIR_NormPulse_FreqRunTimeY0;
        private int i_NormMode_FreqRunTimeY0 = 0;
        private uint ui_NormMode_DutyCycleRunTimeY0;
        private int i_CCW_FreqRunTimeY0 = 0;

        /// <summary>
        /// Channel Y2 uses exactly the same fields and types as Y0, in the same order.
        /// </summary>
        private int iPWM_ConfigratnModeY2 = 0;
        private int i_PDIR_NormPulse_FreqY2;
        private int i_NormMode_FreqY2 = 0;
        private uint ui_NormMode_DutyCycleY2;
        private int i_CCW_FreqY2 = 0;
        private int i_FixPulse_minFreqY2 = 0;
        private int i_FixPulse_maxFreqY2 = 0;
        private uint ui_FixPulse_AccTimeY2;
        private uint ui_FixPulse_DeAccTimeY2;
        private uint ui_FixPulse_TotalPulsY2 = 0;
        private int i_PDIR_NormPulse_FreqRunTimeY2;
        private int i_NormMode_FreqRunTimeY2 = 0;
        private uint ui_NormMode_DutyCycleRunTimeY2;
        private int i_CCW_FreqRunTimeY2 = 0;

        /// <summary>
        /// Channel Y4 uses the same field layout as Y0.
        /// </summary>
        private int iPWM_ConfigratnModeY4 = 0;
        private int i_PDIR_NormPulse_FreqY4;
        private int i_NormMode_FreqY4 = 0;
        private uint ui_NormMode_DutyCycleY4;
        private int i_CCW_FreqY4 = 0;
        private int i_FixPulse_minFreqY4 = 0;
        private int i_FixPulse_maxFreqY4 = 0;
        private uint ui_FixPulse_AccTimeY4;
        private uint ui_FixPulse_DeAccTimeY4;
        private uint ui_FixPulse_TotalPulsY4 = 0;
        private int i_PDIR_NormPulse_FreqRunTimeY4;
        private int i_NormMode_FreqRunTimeY4 = 0;
        private uint ui_NormMode_DutyCycleRunTimeY4;
        private int i_CCW_FreqRunTimeY4 = 0;

        /// <summary>
        /// Channel Y6 uses the same field layout as Y0. Together the four groups give four channels
        /// of fourteen fields each.
        /// </summary>
        private int iPWM_ConfigratnModeY6 = 0;
        private int i_PDIR_NormPulse_FreqY6;
        private int i_NormMode_FreqY6 = 0;
        private uint ui_NormMode_DutyCycleY6;
        private int i_CCW_FreqY6 = 0;
        private int i_FixPulse_minFreqY6 = 0;
        private int i_FixPulse_maxFreqY6 = 0;
        private uint ui_FixPulse_AccTimeY6;
        private uint ui_FixPulse_DeAccTimeY6;
        private uint ui_FixPulse_TotalPulsY6 = 0;
        private int i_PDIR_NormPulse_FreqRunTimeY6;
        private int i_NormMode_FreqRunTimeY6 = 0;
        private uint ui_NormMode_DutyCycleRunTimeY6;
        private int i_CCW_FreqRunTimeY6 = 0;


        #endregion
        #region Controls

        /// <summary>
        /// The controls follow a per-channel naming pattern. Each suffix, Y0, Y2, Y4 or Y6, marks
        /// which channel's tab the control belongs to. The direction labels carry the next odd
        /// number (Y1, Y3, Y5, Y7) while their pulse labels carry the even channel number.
        /// </summary>
        private Label lblNoteY4;
        private NumericUpDown NUD_DutyCycleNormModeRunTimeY4;
        private NumericUpDown NUD_FreqReg_NormModeRunTimeY4;
        private Label lbl_DutyCycleNormModeY4;
        private Label lbl_Hz_NormalMode_Y4;
        private NumericUpDown NUD_DutyCycleNormModeY4;
        private NumericUpDown NUD_FreqReg_NormModeY4;
        private Label lbl_FreqReg_NormModeY4;
        private Label lbl_DirOpY5;
        private Label lbl_PulseOpY4;
        private Label label37;
        /// <summary>
        /// This is channel Y4's mode selector. Each channel has its own such combo box, and these
        /// correspond to the per-channel PWM_ConfigratnMode values.
        /// </summary>
        private ComboBox cmb_ConfigurationModeY4;
        private Label lblConfigrtionModeY4;
        private GroupBox grpBx_NormalModeY4;
        private GroupBox grpbx_EmptyY4;
        private GroupBox grpBx_PulseDIR_Y4;
        /// <summary>
        /// Where a control name contains RunTime, it sits beside the control of the same name
        /// without RunTime. The pair matches the configured and run-time field pairs above.
        /// </summary>
        private NumericUpDown NUD_FreqReg_PDIR_RunTimeY4;
        private Label lbl_Hz_PulseDIR_Y4;
        private NumericUpDown NUD_FreqReg_PDIR_Y4;
        private Label lbl_FreqReg_PDIR_Y4;
        private GroupBox grpBxTabY4;
        private GroupBox grpBx2_Y4;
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
        private NumericUpDown NUD_Freq_CCW_RunTimeY4;
        private Label lbl_Hz_CCW_Y4;
        private NumericUpDown NUD_Freq_CCW_Y4;
        private Label lbl_Freq_CCW_Y4;
        /// <summary>
        /// TBC_PWM holds four tab pages, tabPage1 to tabPage4, and each page hosts one channel's
        /// group boxes.
        /// </summary>
        private TabPage tabPage3;
        private NumericUpDown NUD_Freq_CCW_RunTimeY0;
        private Label lbl_Hz_CCW_Y0;
        private NumericUpDown NUD_Freq_CCW_Y0;
        private Label lbl_Freq_CCW_Y0;
        private GroupBox grpBx_CCW_Y0;
        private Button btn_ViewGraphY0;
        private GroupBox grpbx_FixpulsemodeY0;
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
        private Label lbl_Hz_PulseDIR_Y0;
        private NumericUpDown NUD_FreqReg_PDIR_Y0;
        private Label lbl_FreqReg_PDIR_Y0;
        private GroupBox grpBx_PulseDIR_Y0;
        private NumericUpDown NUD_FreqReg_PDIR_RunTimeY0;
        /// <summary>
        /// These three buttons, and the tooltip, have no channel suffix, so each exists once for
        /// the whole form rather than once per channel.
        /// </summary>
        private Button btn_Close;
        private Button btn_Configure;
        private Button btnReset;
        private ToolTip toolTip_PwmFLBase;
        private NumericUpDown NUD_FreqReg_PDIR_Y2;
        private Button btn_ViewGraphY2;
        private Label lbl_ms_DeAcclrnTime_FixPuls_Y2;
        private Label lbl_AclTime_FixPulsMode_Y2;
        private Label lblNoteY2;
        private Label lbl_DirOpY3;
        private Label lbl_PulseOpY2;
        private Label label15;
        private ComboBox cmb_ConfigurationModeY2;
        private Label lblConfigrtionModeY2;
        private Label lbl_HzMax_FixPulsMode_Y2;
        private Label lbl_HzMin_FixPulsMode_Y2;
        private Label lbl_ElapseVal_Fix_PulsY2;
        private GroupBox grpBx_NormalModeY2;
        private NumericUpDown NUD_DutyCycleNormModeRunTimeY2;
        private NumericUpDown NUD_FreqReg_NormModeRunTimeY2;
        private Label lbl_DutyCycleNormModeY2;
        private Label lbl_Hz_NormalMode_Y2;
        private NumericUpDown NUD_DutyCycleNormModeY2;
        private NumericUpDown NUD_FreqReg_NormModeY2;
        private Label lbl_FreqReg_NormModeY2;
        private Label lbl_TotalPulse_FixPuls_Y2;
        private Label lbl_FreqReg_PDIR_Y2;
        private NumericUpDown NUD_TotalPulse_FixPuls_Y2;
        private NumericUpDown NUD_DeAcclrnTime_FixPuls_Y2;
        private Label lbl_DeAcclrnTime_FixPuls_Y2;
        private NumericUpDown NUD_AcclrnTime_FixPuls_Y2;
        private NumericUpDown NUD_MaxFreq_FixPuls_Y2;
        private GroupBox grpbx_EmptyY2;
        private NumericUpDown NUD_FreqReg_PDIR_RunTimeY2;
        private GroupBox grpBx_PulseDIR_Y2;
        private Label lbl_Hz_PulseDIR_Y2;
        private GroupBox grpbx_FixpulsemodeY2;
        private Label lbl_AcclrnTime_FixPuls_Y2;
        private Label lbl_MaxFreq_FixPuls_Y2;
        private NumericUpDown NUD_MinFreq_FixPuls_Y2;
        private Label lbl_MinFreq_FixPuls_Y2;
        private GroupBox grpBx2_Y2;
        private GroupBox grpBx_CCW_Y2;
        private NumericUpDown NUD_Freq_CCW_RunTimeY2;
        private Label lbl_Hz_CCW_Y2;
        private NumericUpDown NUD_Freq_CCW_Y2;
        private Label lbl_Freq_CCW_Y2;
        private GroupBox grpBxTabY2;
        private TabPage tabPage2;
        /// <summary>
        /// This is the tab control that switches between the four channel pages.
        /// </summary>
        private TabControl TBC_PWM;
        private TabPage tabPage1;
        private GroupBox grpBxTabY0;
        private GroupBox grpBx2_Y0;
        private Label lblNoteY0;
        private Label lbl_DirOpY1;
        private Label lbl_PulseOpY0;
        private Label HighspeedInputModeLabel;
        private ComboBox cmb_ConfigurationModeY0;
        private Label lblConfigrtionModeY0;
        private GroupBox grpBx_NormalModeY0;
        private NumericUpDown NUD_DutyCycleNormModeRunTimeY0;
        private NumericUpDown NUD_FreqReg_NormModeRunTimeY0;
        private Label lbl_DutyCycleNormModeY0;
        private Label lbl_Hz_NormalMode_Y0;
        private NumericUpDown NUD_DutyCycleNormModeY0;
        private NumericUpDown NUD_FreqReg_NormModeY0;
        private Label lbl_FreqReg_NormModeY0;
        private GroupBox grpbx_EmptyY0;
        private TabPage tabPage4;
        private GroupBox grpBxTabY6;
        private GroupBox grpBx2_Y6;
        private Label lblNoteY6;
        private Label lbl_DirOpY7;
        private Label lbl_PulseOpY6;
        private Label label4;
        private ComboBox cmb_ConfigurationModeY6;
        private Label lblConfigrtionModeY6;
        private GroupBox grpbx_FixpulsemodeY6;
        private Button btn_ViewGraphY6;
        private Label lbl_ms_DeAcclrnTime_FixPuls_Y6;
        private Label lbl_AclTime_FixPulsMode_Y6;
        private Label lbl_HzMax_FixPulsMode_Y6;
        private Label lbl_HzMin_FixPulsMode_Y6;
        private Label lbl_ElapseVal_Fix_PulsY6;
        private NumericUpDown NUD_TotalPulse_FixPuls_Y6;
        private Label lbl_TotalPulse_FixPuls_Y6;
        private NumericUpDown NUD_DeAcclrnTime_FixPuls_Y6;
        private Label lbl_DeAcclrnTime_FixPuls_Y6;
        private NumericUpDown NUD_AcclrnTime_FixPuls_Y6;
        private Label lbl_AcclrnTime_FixPuls_Y6;
        private NumericUpDown NUD_MaxFreq_FixPuls_Y6;
        private Label lbl_MaxFreq_FixPuls_Y6;
        private NumericUpDown NUD_MinFreq_FixPuls_Y6;
        private Label lbl_MinFreq_FixPuls_Y6;
        private GroupBox grpbx_EmptyY6;
        private GroupBox grpBx_PulseDIR_Y6;
        private NumericUpDown NUD_FreqReg_PDIR_RunTimeY6;
        private Label lbl_Hz_PulseDIR_Y6;
        private NumericUpDown NUD_FreqReg_PDIR_Y6;
        private Label lbl_FreqReg_PDIR_Y6;
        private GroupBox grpBx_NormalModeY6;
        private NumericUpDown NUD_DutyCycleNormModeRunTimeY6;
        private NumericUpDown NUD_FreqReg_NormModeRunTimeY6;
        private Label lbl_DutyCycleNormModeY6;
        private Label lbl_Hz_NormalMode_Y6;
        private NumericUpDown NUD_DutyCycleNormModeY6;
        private NumericUpDown NUD_FreqReg_NormModeY6;
        private Label lbl_FreqReg_NormModeY6;
        private GroupBox grpBx_CCW_Y6;
        private NumericUpDown NUD_Freq_CCW_RunTimeY6;
        private Label lbl_Hz_CCW_Y6;
        private NumericUpDown NUD_Freq_CCW_Y6;
        private Label lbl_Freq_CCW_Y6;

        /// <summary>
        /// Starts null. It is the container that designer-created components such as the tooltip
        /// can be added to.
        /// </summary>
        private IContainer components = null;

        #endregion
        #region Constructor

        /// <summary>
        /// Creates the form, switches on double buffering, and loads the PWM output XML. A read
        /// failure is reported to the user and does not stop construction.
        /// </summary>
        public FrmPWM_FLBaseCustomised()
        {
            // This must run before anything else here, because the controls declared above are
            // only created by this call. Touching them earlier would hit null references.
            InitializeComponent();
            // Double buffering draws the form off-screen first, which reduces flicker when the
            // many group boxes and numeric controls repaint.
            this.DoubleBuffered = true;

            try
            {

                // A bare file name is resolved against the process's current working directory,
                // not the executable's folder. Launching from another directory can therefore make
                // this read fail.
                dsDigitalOutputBaseInfo.ReadXml("DigitalBasePWMOutputConfigure.xml");
            }
            catch (Exception)
            {

                // The caught exception's details are discarded and only this fixed message is
                // shown. After the box closes, the constructor returns normally and the DataSet
                // has no tables.
                MessageBox.Show("Error occurred while opening the file  'DigitalBasePWMOutputConfigure.xml '.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region Public variables

        /// <summary>
        /// Reads and writes the temp field directly. Assigning null stores null, replacing the
        /// initial empty string.
        /// </summary>
        public string strTemp
        {
            set { temp = value; }
            get { return temp; }
        }

        /// <summary>
        /// Returns the current value of DirtyFlag. Callers can check it after the form closes but
        /// cannot change it.
        /// </summary>
        public bool ConfigureFlag
        {
            get
            {
                return DirtyFlag;
            }
        }

        // user define properties

        public byte ProdCode
        {
            // Any byte value is accepted, because no check against known product codes is made
            // here.
            get { return btProdCode; }
            set { btProdCode = value; }
        }

        public byte SlotNumber
        {
            // Like ProdCode, this is a direct pass-through to a byte field with no range check.
            get { return btSlotNumber; }
            set { btSlotNumber = value; }
        }

        /// <summary>
        /// The mode for channel Y0 is a plain int, so any value, including negative or out-of-list
        /// numbers, is stored unchanged.
        /// </summary>
        public int PWM_ConfigratnModeY0
        {
            get { return iPWM_ConfigratnModeY0; }
            set { iPWM_ConfigratnModeY0 = value; }
        }

        /// <summary>
        /// This frequency is stored as an int. The property does not enforce any link to the
        /// numeric control limits.
        /// </summary>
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

        /// <summary>
        /// The duty cycle is a uint with no upper bound here, so a value above 100 is stored
        /// exactly as given.
        /// </summary>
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

        /// <summary>
        /// The minimum and maximum fixed-pulse frequencies are set independently. Nothing here
        /// ensures the minimum stays at or below the maximum.
        /// </summary>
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

        /// <summary>
        /// Acceleration and deceleration times are unsigned and independent of each other, and no
        /// check ties either one to the total pulse count.
        /// </summary>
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

        /// <summary>
        /// The total pulse count starts at 0 from its field initializer, and any uint is accepted.
        /// </summary>
        public uint FixPulse_TotalPulsY0
        {
            get { return ui_FixPulse_TotalPulsY0; }
            set { ui_FixPulse_TotalPulsY0 = value; }
        }

        /// <summary>
        /// This is the first of Y0's run-time properties. Each one reads and writes its own RunTime
        /// field, separate from the configured value above.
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

        /// <summary>
        /// This is the last Y0 property. The properties for the next channel repeat the same
        /// fourteen, in the same order.
        /// </summary>
        public int CCW_FreqRunTimeY0
        {
            get { return i_CCW_FreqRunTimeY0; }
            set { i_CCW_FreqRunTimeY0 = value; }
        }


        /// <summary>
        /// The properties for channel Y2 mirror the Y0 ones one for one, each mapping to the
        /// matching Y2 field.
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

        /// <summary>
        /// As with Y0, this duty cycle is stored without an upper bound.
        /// </summary>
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

        /// <summary>
        /// This maximum is not compared against FixPulse_minFreqY2 when it is set.
        /// </summary>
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

        /// <summary>
        /// The Y2 run-time values start here and stay separate from the configured Y2 values.
        /// </summary>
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
        /// The properties for channel Y4 mirror the Y0 ones, each mapping to the matching Y4 field.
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

        /// <summary>
        /// The Y4 fixed-pulse limits accept any int, including negatives, because no check is made.
        /// </summary>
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

        /// <summary>
        /// The run-time properties for Y4 are separate from its configured values.
        /// </summary>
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
        /// The properties for channel Y6 mirror the Y0 ones, each mapping to the matching Y6 field.
        /// </summary>
        public int PWM_ConfigratnModeY6
        {
            get { return iPWM_ConfigratnModeY6; }
            set { iPWM_ConfigratnModeY6 = value; }
        }

        public int PDIR_NormPulse_FreqY6
        {
            get { return i_PDIR_NormPulse_FreqY6; }
            set { i_PDIR_NormPulse_FreqY6 = value; }
        }

        public int NormMode_FreqY6
        {
            get { return i_NormMode_FreqY6; }
            set { i_NormMode_FreqY6 = value; }
        }

        public uint NormMode_DutyCycleY6
        {
            get { return ui_NormMode_DutyCycleY6; }
            set { ui_NormMode_DutyCycleY6 = value; }
        }

        public int CCW_FreqY6
        {
            get { return i_CCW_FreqY6; }
            set { i_CCW_FreqY6 = value; }
        }

        /// <summary>
        /// The minimum and maximum for Y6 are independent setters with no ordering check.
        /// </summary>
        public int FixPulse_minFreqY6
        {
            get { return i_FixPulse_minFreqY6; }
            set { i_FixPulse_minFreqY6 = value; }
        }

        public int FixPulse_maxFreqY6
        {
            get { return i_FixPulse_maxFreqY6; }
            set { i_FixPulse_maxFreqY6 = value; }
        }

        public uint FixPulse_AccTimeY6
        {
            get { return ui_FixPulse_AccTimeY6; }
            set { ui_FixPulse_AccTimeY6 = value; }
        }

        public uint FixPulse_DeAccTimeY6
        {
            get { return ui_FixPulse_DeAccTimeY6; }
            set { ui_FixPulse_DeAccTimeY6 = value; }
        }

        /// <summary>
        /// The Y6 total pulse count is a uint starting at 0, with no range check.
        /// </summary>
        public uint FixPulse_TotalPulsY6
        {
            get { return ui_FixPulse_TotalPulsY6; }
            set { ui_FixPulse_TotalPulsY6 = value; }
        }

        /// <summary>
        /// The Y6 run-time properties begin here, the last such group in the class.
        /// </summary>
        public int PDIR_NormPulse_FreqRunTimeY6
        {
            get { return i_PDIR_NormPulse_FreqRunTimeY6; }
            set { i_PDIR_NormPulse_FreqRunTimeY6 = value; }
        }

        public int NormMode_FreqRunTimeY6
        {
            get { return i_NormMode_FreqRunTimeY6; }
            set { i_NormMode_FreqRunTimeY6 = value; }
        }

        public uint NormMode_DutyCycleRunTimeY6
        {
            get { return ui_NormMode_DutyCycleRunTimeY6; }
            set { ui_NormMode_DutyCycleRunTimeY6 = value; }
        }

        /// <summary>
        /// This is the final run-time property. Like every other property here, it is a direct read
        /// and write of its field with no side effects.
        /// </summary>
        public int CCW_FreqRunTimeY6
        {
            get { return i_CCW_FreqRunTimeY6; }
            set { i_CCW_FreqRunTimeY6 = value; }
        }


        #endregion

    }
}
