/*
 * Edits the high-speed counter input and PWM output settings of one expansion module. Every
 * channel's values live in private fields, while the controls show one input channel and one
 * output channel at a time. The caller sets objIOConfigSettings and calls _expID before the form
 * loads. Load copies the settings into the fields, builds the channel lists from the ExpChannel
 * rows of FP_DigitalExpansionConfigure.xml and the mode lists from its ExpType rows, then selects
 * the first channels. Changing a channel or mode reloads the controls from the fields, Confirm
 * copies the controls back into the fields and refreshes the preview list, and closing writes the
 * fields into objIOConfigSettings only if Confirm ran at least once.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ExpansionConfiguration
{
    public partial class FrmFPED_HS : Form
    {
        #region variables
        /// <summary>
        /// Starts as objIOConfigSettings.ConfirmFlag at Load and becomes true on every Confirm. It
        /// is copied back to ConfirmFlag when the form closes after a Confirm.
        /// </summary>
        public bool blConfirmFlag;
        private byte _LanguageIdentifier;
        /// <summary>
        /// Holds the selected index in cmbConfigInput for each HSC input channel. For channels 1
        /// and 3 it indexes the ExpType rows with IOType 1 in table order. For channels 2 and 4 it
        /// indexes a fixed two-item list, so there it must be 0 or 1.
        /// </summary>
        private int iHSCInputChannel1;
        private int iHSCInputChannel2;
        private int iHSCInputChannel3;
        private int iHSCInputChannel4;
        /// <summary>
        /// Holds the selected index in cmbConfigOutput for each PWM output channel. The first
        /// output entry's list comes from ExpType rows with IOType 2, and any later entry gets the
        /// fixed list "Not Defined", "Normal Mode".
        /// </summary>
        private int iPWMOutputChannel1;
        private int iPWMOutputChannel2;
        /// <summary>
        /// Per input channel, these are indices into the fixed designer list of cmbForceOutput
        /// ("After", "Before"). They are stored as ushort on close.
        /// </summary>
        private int iOutputAfterPresetHSCInputChannel1;
        private int iOutputAfterPresetHSCInputChannel2;
        private int iOutputAfterPresetHSCInputChannel3;
        private int iOutputAfterPresetHSCInputChannel4;
        /// <summary>
        /// Per input channel, these are indices into cmbphysicalResetInput's fixed list ("SW or
        /// HW", "SW Only", "HW Only").
        /// </summary>
        private int iPhysicalResetInputHSCInputChannel1;
        private int iPhysicalResetInputHSCInputChannel2;
        private int iPhysicalResetInputHSCInputChannel3;
        private int iPhysicalResetInputHSCInputChannel4;
        /// <summary>
        /// Per input channel, these are indices into cmbEdge's fixed list ("Falling Edge", "Rising
        /// Edge").
        /// </summary>
        private int iEdgeHSCInputChannel1;
        private int iEdgeHSCInputChannel2;
        private int iEdgeHSCInputChannel3;
        private int iEdgeHSCInputChannel4;
        /// <summary>
        /// Preset counts per input channel. NUDPreset accepts 0 to 4294967295, the full uint range,
        /// so the (uint) cast in Confirm stays in bounds.
        /// </summary>
        private uint uiPresetHSCInputChannel1;
        private uint uiPresetHSCInputChannel2;
        private uint uiPresetHSCInputChannel3;
        private uint uiPresetHSCInputChannel4;
        /// <summary>
        /// Frequency register values are kept separately per PWM mode and channel, so switching
        /// mode keeps another mode's value. Their up-down controls range from -2147483647 to
        /// 2147483647, which fits int.
        /// </summary>
        private int iFreqRegNormalModePWMOutputChannel1;
        private int iFreqRegNormalModePWMOutputChannel2;
        private int iFreqRegCCWModePWMOutputChannel1;
        private int iFreqRegCCWModePWMOutputChannel2;
        private int iFreqRegPulseDIRModePWMOutputChannel1;
        private int iFreqRegPulseDIRModePWMOutputChannel2;
        /// <summary>
        /// These values are shared by all output modes of a channel and saved on every Confirm,
        /// whatever mode is shown. Their controls allow -2147483647 to 2147483647.
        /// </summary>
        private int iMinFrequencyPWMOutputChannel1;
        private int iMinFrequencyPWMOutputChannel2;
        private int iMaxFrequencyPWMOutputChannel1;
        private int iMaxFrequencyPWMOutputChannel2;
        /// <summary>
        /// Acceleration and deceleration times are limited to 0..65535 by their controls, so the
        /// (ushort) casts on close keep the value intact.
        /// </summary>
        private int iAccelerationTimePWMOutputChannel1;
        private int iAccelerationTimePWMOutputChannel2;
        private int iDeaccelerationTimePWMOutputChannel1;
        private int iDeaccelerationTimePWMOutputChannel2;
        /// <summary>
        /// On-duty values use NUDOnDutyRegNormalMode's default NumericUpDown range of 0 to 100.
        /// Total pulses use 0 to 4294967295.
        /// </summary>
        private uint uiOnDutyRegisterPWMOutputChannel1;
        private uint uiOnDutyRegisterPWMOutputChannel2;
        private uint uiTotalPulsesPWMOutputChannel1;
        private uint uiTotalPulsesPWMOutputChannel2;
        /// <summary>
        /// Copied from uiChkBoxDownloadConfig at Load and written back unchanged on close. No
        /// control on this form edits it.
        /// </summary>
        private int iChkBoxDownloadConfig;
        #endregion
        #region public variables
        /// <summary>
        /// A plain accessor over _LanguageIdentifier for the caller.
        /// </summary>
        public byte LanguageIdentifier
        {
            get { return _LanguageIdentifier; }
            set { _LanguageIdentifier = value; }
        }
        /// <summary>
        /// Like the other channel accessors below, this reads or writes the field directly. A value
        /// set before the form loads is replaced in Load by the one from objIOConfigSettings, so
        /// input has to come through that object.
        /// </summary>
        public int HSCInputChanel1
        {
            get { return iHSCInputChannel1; }
            set { iHSCInputChannel1 = value; }
        }

        public int HSCInputChanel2
        {
            get { return iHSCInputChannel2; }
            set { iHSCInputChannel2 = value; }
        }

        public int HSCInputChanel3
        {
            get { return iHSCInputChannel3; }
            set { iHSCInputChannel3 = value; }
        }

        public int HSCInputChanel4
        {
            get { return iHSCInputChannel4; }
            set { iHSCInputChannel4 = value; }
        }

        /// <summary>
        /// Output mode indices use the same list positions as cmbConfigOutput for that channel.
        /// </summary>
        public int PWMOutputChannel1
        {
            get { return iPWMOutputChannel1; }
            set { iPWMOutputChannel1 = value; }
        }

        public int PWMOutputChannel2
        {
            get { return iPWMOutputChannel2; }
            set { iPWMOutputChannel2 = value; }
        }
        /// <summary>
        /// Read-only and true once Confirm has run. That is also the condition under which closing
        /// writes the fields back into objIOConfigSettings.
        /// </summary>
        public bool ConfigureFlag
        {
            get { return DirtyFlag; }
        }
        public int OutputAfterPresetHSCInputChannel1
        {
            get { return iOutputAfterPresetHSCInputChannel1; }
            set { iOutputAfterPresetHSCInputChannel1 = value; }
        }

        public int OutputAfterPresetHSCInputChannel2
        {
            get { return iOutputAfterPresetHSCInputChannel2; }
            set { iOutputAfterPresetHSCInputChannel2 = value; }
        }

        public int OutputAfterPresetHSCInputChannel3
        {
            get { return iOutputAfterPresetHSCInputChannel3; }
            set { iOutputAfterPresetHSCInputChannel3 = value; }
        }

        public int OutputAfterPresetHSCInputChannel4
        {
            get { return iOutputAfterPresetHSCInputChannel4; }
            set { iOutputAfterPresetHSCInputChannel4 = value; }
        }

        public int PhysicalResetInputHSCInputChannel1
        {
            get { return iPhysicalResetInputHSCInputChannel1; }
            set { iPhysicalResetInputHSCInputChannel1 = value; }
        }

        public int PhysicalResetInputHSCInputChannel2
        {
            get { return iPhysicalResetInputHSCInputChannel2; }
            set { iPhysicalResetInputHSCInputChannel2 = value; }
        }

        public int PhysicalResetInputHSCInputChannel3
        {
            get { return iPhysicalResetInputHSCInputChannel3; }
            set { iPhysicalResetInputHSCInputChannel3 = value; }
        }

        public int PhysicalResetInputHSCInputChannel4
        {
            get { return iPhysicalResetInputHSCInputChannel4; }
            set { iPhysicalResetInputHSCInputChannel4 = value; }
        }

        public int EdgeHSCInputChannel1
        {
            get { return iEdgeHSCInputChannel1; }
            set { iEdgeHSCInputChannel1 = value; }
        }

        public int EdgeHSCInputChannel2
        {
            get { return iEdgeHSCInputChannel2; }
            set { iEdgeHSCInputChannel2 = value; }
        }

        public int EdgeHSCInputChannel3
        {
            get { return iEdgeHSCInputChannel3; }
            set { iEdgeHSCInputChannel3 = value; }
        }

        public int EdgeHSCInputChannel4
        {
            get { return iEdgeHSCInputChannel4; }
            set { iEdgeHSCInputChannel4 = value; }
        }

        /// <summary>
        /// Preset accessors use uint to match NUDPreset's 0 to 4294967295 range.
        /// </summary>
        public uint PresetHSCInputChannel1
        {
            get { return uiPresetHSCInputChannel1; }
            set { uiPresetHSCInputChannel1 = value; }
        }

        public uint PresetHSCInputChannel2
        {
            get { return uiPresetHSCInputChannel2; }
            set { uiPresetHSCInputChannel2 = value; }
        }

        public uint PresetHSCInputChannel3
        {
            get { return uiPresetHSCInputChannel3; }
            set { uiPresetHSCInputChannel3 = value; }
        }

        public uint PresetHSCInputChannel4
        {
            get { return uiPresetHSCInputChannel4; }
            set { uiPresetHSCInputChannel4 = value; }
        }

        /// <summary>
        /// Frequency register accessors are int, matching the stored field and the control range of
        /// -2147483647 to 2147483647.
        /// </summary>
        public int FreqRegNormalModePWMOutputChannel1
        {
            get { return iFreqRegNormalModePWMOutputChannel1; }
            set { iFreqRegNormalModePWMOutputChannel1 = value; }
        }

        public int FreqRegNormalModePWMOutputChannel2
        {
            get { return iFreqRegNormalModePWMOutputChannel2; }
            set { iFreqRegNormalModePWMOutputChannel2 = value; }
        }

        public int FreqRegCCWModePWMOutputChannel1
        {
            get { return iFreqRegCCWModePWMOutputChannel1; }
            set { iFreqRegCCWModePWMOutputChannel1 = value; }
        }

        public int FreqRegCCWModePWMOutputChannel2
        {
            get { return iFreqRegCCWModePWMOutputChannel2; }
            set { iFreqRegCCWModePWMOutputChannel2 = value; }
        }

        public int FreqRegPulseDIRModePWMOutputChannel1
        {
            get { return iFreqRegPulseDIRModePWMOutputChannel1; }
            set { iFreqRegPulseDIRModePWMOutputChannel1 = value; }
        }

        public int FreqRegPulseDIRModePWMOutputChannel2
        {
            get { return iFreqRegPulseDIRModePWMOutputChannel2; }
            set { iFreqRegPulseDIRModePWMOutputChannel2 = value; }
        }

        public int MinFrequencyPWMOutputChannel1
        {
            get { return iMinFrequencyPWMOutputChannel1; }
            set { iMinFrequencyPWMOutputChannel1 = value; }
        }

        public int MinFrequencyPWMOutputChannel2
        {
            get { return iMinFrequencyPWMOutputChannel2; }
            set { iMinFrequencyPWMOutputChannel2 = value; }
        }

        public int MaxFrequencyPWMOutputChannel1
        {
            get { return iMaxFrequencyPWMOutputChannel1; }
            set { iMaxFrequencyPWMOutputChannel1 = value; }
        }

        public int MaxFrequencyPWMOutputChannel2
        {
            get { return iMaxFrequencyPWMOutputChannel2; }
            set { iMaxFrequencyPWMOutputChannel2 = value; }
        }

        /// <summary>
        /// Held as int here, but written to objIOConfigSettings as ushort on close.
        /// </summary>
        public int AccelerationTimePWMOutputChannel1
        {
            get { return iAccelerationTimePWMOutputChannel1; }
            set { iAccelerationTimePWMOutputChannel1 = value; }
        }

        public int AccelerationTimePWMOutputChannel2
        {
            get { return iAccelerationTimePWMOutputChannel2; }
            set { iAccelerationTimePWMOutputChannel2 = value; }
        }

        public int DeaccelerationTimePWMOutputChannel1
        {
            get { return iDeaccelerationTimePWMOutputChannel1; }
            set { iDeaccelerationTimePWMOutputChannel1 = value; }
        }

        public int DeaccelerationTimePWMOutputChannel2
        {
            get { return iDeaccelerationTimePWMOutputChannel2; }
            set { iDeaccelerationTimePWMOutputChannel2 = value; }
        }

        /// <summary>
        /// On-duty and total-pulse accessors are uint and are filled from the NumericUpDown values
        /// by a (uint) cast in Confirm.
        /// </summary>
        public uint OnDutyRegisterPWMOutputChannel1
        {
            get { return uiOnDutyRegisterPWMOutputChannel1; }
            set { uiOnDutyRegisterPWMOutputChannel1 = value; }
        }

        public uint OnDutyRegisterPWMOutputChannel2
        {
            get { return uiOnDutyRegisterPWMOutputChannel2; }
            set { uiOnDutyRegisterPWMOutputChannel2 = value; }
        }

        public uint TotalPulsesPWMOutputChannel1
        {
            get { return uiTotalPulsesPWMOutputChannel1; }
            set { uiTotalPulsesPWMOutputChannel1 = value; }
        }

        public uint TotalPulsesPWMOutputChannel2
        {
            get { return uiTotalPulsesPWMOutputChannel2; }
            set { uiTotalPulsesPWMOutputChannel2 = value; }
        }

        #endregion
        public IOConfigurationSetting IOConfig = new IOConfigurationSetting();
        /// <summary>
        /// The expansion id, set by _expID and used in every "ExpId = '...'" filter on the XML
        /// tables. It stays 0 if _expID is not called before Load.
        /// </summary>
        int ExpID = 0;
        /// <summary>
        /// Filled once in the constructor from FP_DigitalExpansionConfigure.xml. Load, the channel
        /// handlers, the preview code and the list-view handler all query its ExpChannel and
        /// ExpType tables.
        /// </summary>
        DataSet dsDigitalExpanInfo = new DataSet();
        DataSet dsExpansionInfo = new DataSet();
        /// <summary>
        /// Set only by Confirm. It gates the write-back in both the Close button and FormClosed.
        /// </summary>
        bool DirtyFlag = false;
        /// <summary>
        /// The settings object exchanged with the caller. Load reads every field from it, and a
        /// close after Confirm writes them back, so the caller reads results from the same instance
        /// after the form closes.
        /// </summary>
        public IOConfigurationSetting objIOConfigSettings = new IOConfigurationSetting();
       
        /// <summary>
        /// Builds the controls and loads the XML once per form instance. On any read error it shows
        /// a message and leaves the dataset without tables, which later makes Load close the form.
        /// </summary>
        public FrmFPED_HS()
        {
            InitializeComponent();
            this.DoubleBuffered = true; //Use this code to avoid flickering while filling channels value in ListView
            try
            {
                // The relative name is resolved against the process's current directory, not the
                // folder of the executable.
                dsDigitalExpanInfo.ReadXml("FP_DigitalExpansionConfigure.xml");
            }
            catch (Exception)
            {
                MessageBox.Show("Error occurred while opening the file  'FP_DigitalExpansionConfigure.xml '."
,"IO Wizard Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Order matters: the fields are filled from objIOConfigSettings before any combo
        /// selection, because selecting a channel fires handlers that copy those fields into the
        /// controls.
        /// </summary>
        private void FrmFPED_HS_Load(object sender, EventArgs e)
        {
            blConfirmFlag = objIOConfigSettings.ConfirmFlag;
            // Records the expansion id on the settings object at load time, in addition to the
            // write-back on close.
            objIOConfigSettings.btExpCode = (byte)ExpID;
            iHSCInputChannel1 = objIOConfigSettings.usHSCConfigCH1;
            iHSCInputChannel2 = objIOConfigSettings.usHSCConfigCH2;
            iHSCInputChannel3 = objIOConfigSettings.usHSCConfigCH3;
            iHSCInputChannel4 = objIOConfigSettings.usHSCConfigCH4;
            uiPresetHSCInputChannel1 = objIOConfigSettings.uiHSCPresetCH1;
            uiPresetHSCInputChannel2 = objIOConfigSettings.uiHSCPresetCH2;
            uiPresetHSCInputChannel3 = objIOConfigSettings.uiHSCPresetCH3;
            uiPresetHSCInputChannel4 = objIOConfigSettings.uiHSCPresetCH4;
            iOutputAfterPresetHSCInputChannel1 = objIOConfigSettings.usOutputAfterPresetHSCInputCH1;
            iOutputAfterPresetHSCInputChannel2 = objIOConfigSettings.usOutputAfterPresetHSCInputCH2;
            iPhysicalResetInputHSCInputChannel1 = objIOConfigSettings.usPhysicalResetInputHSCInputCH1;
            iPhysicalResetInputHSCInputChannel2 = objIOConfigSettings.usPhysicalResetInputHSCInputCH2;
            iEdgeHSCInputChannel1 = objIOConfigSettings.usEdgeHSCInputCH1;
            iEdgeHSCInputChannel2 = objIOConfigSettings.usEdgeHSCInputCH2;
            iOutputAfterPresetHSCInputChannel3 = objIOConfigSettings.usOutputAfterPresetHSCInputCH3;
            iOutputAfterPresetHSCInputChannel4 = objIOConfigSettings.usOutputAfterPresetHSCInputCH4;
            iPhysicalResetInputHSCInputChannel3 = objIOConfigSettings.usPhysicalResetInputHSCInputCH3;
            iPhysicalResetInputHSCInputChannel4 = objIOConfigSettings.usPhysicalResetInputHSCInputCH4;
            iEdgeHSCInputChannel3 = objIOConfigSettings.usEdgeHSCInputCH3;
            iEdgeHSCInputChannel4 = objIOConfigSettings.usEdgeHSCInputCH4;

            // PWM values are copied from their counterparts on the settings object; frequency, min
            // and max are held as int here.
            iPWMOutputChannel1 = objIOConfigSettings.usPWMConfigCH1;
            iPWMOutputChannel2 = objIOConfigSettings.usPWMConfigCH2;
            iFreqRegCCWModePWMOutputChannel1 = objIOConfigSettings.uiFreqRegCCWCH1;
            iFreqRegCCWModePWMOutputChannel2 = objIOConfigSettings.uiFreqRegCCWCH2;
            iFreqRegNormalModePWMOutputChannel1 = objIOConfigSettings.uiFreqRegNormlModeCH1;
            iFreqRegNormalModePWMOutputChannel2 = objIOConfigSettings.uiFreqRegNormlModeCH2;
            iFreqRegPulseDIRModePWMOutputChannel1 = objIOConfigSettings.uiFreqRegPulseDIRModeCH1;
            iFreqRegPulseDIRModePWMOutputChannel2 = objIOConfigSettings.uiFreqRegPulseDIRModeCH2;
            iMinFrequencyPWMOutputChannel1 = objIOConfigSettings.uiMinFreeqCH1;
            iMinFrequencyPWMOutputChannel2 = objIOConfigSettings.uiMinFreeqCH2;
            iMaxFrequencyPWMOutputChannel1 = objIOConfigSettings.uiMaxFreeqCH1;
            iMaxFrequencyPWMOutputChannel2 = objIOConfigSettings.uiMaxFreeqCH2;
            uiOnDutyRegisterPWMOutputChannel1 = objIOConfigSettings.uiOnDutyCH1;
            uiOnDutyRegisterPWMOutputChannel2 = objIOConfigSettings.uiOnDutyCH2;
            iAccelerationTimePWMOutputChannel1 = objIOConfigSettings.usAcclrnTimeCH1;
            iAccelerationTimePWMOutputChannel2 = objIOConfigSettings.usAcclrnTimeCH2;
            iDeaccelerationTimePWMOutputChannel1 = objIOConfigSettings.usDeAcclrnTimeCH1;
            iDeaccelerationTimePWMOutputChannel2 = objIOConfigSettings.usDeAcclrnTimeCH2;
            uiTotalPulsesPWMOutputChannel1 = objIOConfigSettings.uiTotalPulseCountCH1;
            uiTotalPulsesPWMOutputChannel2 = objIOConfigSettings.uiTotalPulseCountCH2;

            // Kept only so it can be written back on close.
            iChkBoxDownloadConfig = objIOConfigSettings.uiChkBoxDownloadConfig;

            // Only the output combos are cleared here. cmbChannelInputConfig is filled by Add
            // below and starts empty because Load runs once per form instance.
            cmbChannelOutputConfig.Items.Clear();
            cmbConfigOutput.Items.Clear();

            // Defaults for the dependent input combos, set before any channel's values are loaded.
            cmbForceOutput.SelectedIndex = 0;
            cmbphysicalResetInput.SelectedIndex = 0;
            cmbEdge.SelectedIndex = 0;
            DataTable dtable = dsDigitalExpanInfo.Tables["ExpChannel"];
            // A missing ExpChannel table means the XML did not load. Close is queued with
            // BeginInvoke so it runs after this Load handler returns rather than from inside it.
            if (dtable == null)
            {
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }
            // Rows come back in table order. IOType "1" rows become input channels and every other
            // IOType becomes an output channel, each named "Channel" plus its Channel column. For
            // example, rows for channels 1–4 with IOType 1 and 1–2 with IOType 2 give four input
            // entries and two output entries.
            DataRow[] drows = dtable.Select("ExpId ='" + ExpID.ToString() + "'");
            foreach (DataRow dr in drows)
            {
                if (dr["IOType"].ToString() == "1")
                    cmbChannelInputConfig.Items.Add("Channel" + dr["Channel"].ToString());
                else
                    cmbChannelOutputConfig.Items.Add("Channel" + dr["Channel"].ToString());
            }
            
            // Selecting index 0 throws if a list is empty, so the XML must define at least one
            // input and one output channel for ExpID. Each assignment also raises the matching
            // channel handler, which fills the mode list and loads that channel's saved values.
            cmbChannelInputConfig.SelectedIndex = 0;
            cmbChannelOutputConfig.SelectedIndex = 0;

            #region HSC Input channel configuration

            // Re-applies the selected input channel's saved values directly. The handler raised
            // above has already set the same values, so both paths agree.
            if (cmbChannelInputConfig.Text == "Channel1")
            {
                cmbConfigInput.SelectedIndex = iHSCInputChannel1;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel1;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel1;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel1;
                // Assigning Value throws ArgumentOutOfRangeException if the saved number lies
                // outside the control's Minimum..Maximum, so stored settings must respect the
                // ranges listed in SetToolTip.
                NUDPreset.Value = uiPresetHSCInputChannel1;
            }
            else if (cmbChannelInputConfig.Text == "Channel2")
            {
                cmbConfigInput.SelectedIndex = iHSCInputChannel2;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel2;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel2;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel2;
                NUDPreset.Value = uiPresetHSCInputChannel2;

            }
            else if (cmbChannelInputConfig.Text == "Channel3")
            {
                cmbConfigInput.SelectedIndex = iHSCInputChannel3;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel3;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel3;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel3;
                NUDPreset.Value = uiPresetHSCInputChannel3;
            }
            else if (cmbChannelInputConfig.Text == "Channel4")
            {
                cmbConfigInput.SelectedIndex = iHSCInputChannel4;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel4;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel4;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel4;
                NUDPreset.Value = uiPresetHSCInputChannel4;
            }
            #endregion

            #region PWM output channel configuration

            // Only the output names "Channel1" and "Channel2" are handled. Any other name leaves
            // the controls at their previous values.
            if (cmbChannelOutputConfig.Text == "Channel1")
            {
                cmbConfigOutput.SelectedIndex = iPWMOutputChannel1;
                NUDFreqRegCCWMode.Value = iFreqRegCCWModePWMOutputChannel1;
                NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel1;
                NUDFreqRegPulseMode.Value = iFreqRegPulseDIRModePWMOutputChannel1;
                NUDMinFreq.Value = iMinFrequencyPWMOutputChannel1;
                NUDMaxFreq.Value = iMaxFrequencyPWMOutputChannel1;
                NUDAcclrn.Value = iAccelerationTimePWMOutputChannel1;
                NUDDeacclrn.Value = iDeaccelerationTimePWMOutputChannel1;
                // NUDOnDutyRegNormalMode keeps the default range of 0 to 100, so a stored duty
                // above 100 throws here.
                NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel1;
                NUDTotalPulse.Value = uiTotalPulsesPWMOutputChannel1;
            }
            else if (cmbChannelOutputConfig.Text == "Channel2")
            {
                cmbConfigOutput.SelectedIndex = iPWMOutputChannel2;
                NUDFreqRegCCWMode.Value = iFreqRegCCWModePWMOutputChannel2;
                NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel2;
                NUDFreqRegPulseMode.Value = iFreqRegPulseDIRModePWMOutputChannel2;
                NUDMinFreq.Value = iMinFrequencyPWMOutputChannel2;
                NUDMaxFreq.Value = iMaxFrequencyPWMOutputChannel2;
                NUDAcclrn.Value = iAccelerationTimePWMOutputChannel2;
                NUDDeacclrn.Value = iDeaccelerationTimePWMOutputChannel2;
                NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel2;
                NUDTotalPulse.Value = uiTotalPulsesPWMOutputChannel2;
            }

            #endregion

            // The preview is built only after both channel lists exist, since fillListView
            // switches between their entries to read each channel's mode text.
            fillListView();
            SetToolTip();
        }
        /// <summary>
        /// The hover texts state each control's accepted range. They match the designer's Minimum
        /// and Maximum, so changing either side means changing both.
        /// </summary>
        public void SetToolTip()
        {
            toolTipNUDPWM.SetToolTip(NUDPreset, "0 to 4294967295");
            toolTipNUDPWM.SetToolTip(NUDFreqRegCCWMode, "-2147483647 to 2147483647");
            toolTipNUDPWM.SetToolTip(NUDMinFreq, "-2147483647 to 2147483647");
            toolTipNUDPWM.SetToolTip(NUDMaxFreq, "-2147483647 to 2147483647");
            toolTipNUDPWM.SetToolTip(NUDTotalPulse, "0 to 4294967295");
            toolTipNUDPWM.SetToolTip(NUDAcclrn, "0 to 65535");
            toolTipNUDPWM.SetToolTip(NUDDeacclrn, "0 to 65535");
            toolTipNUDPWM.SetToolTip(NUDFreqRegNormalmode, "-2147483647 to 2147483647");
            toolTipNUDPWM.SetToolTip(NUDOnDutyRegNormalMode, "0 to 100");
            toolTipNUDPWM.SetToolTip(NUDFreqRegPulseMode, "-2147483647 to 2147483647");
        }
        /// <summary>
        /// Stores the expansion id and echoes it back. It has to run before the form loads, because
        /// Load and every handler filter the XML rows by ExpID.
        /// </summary>
        public int _expID(int expansionID)
        {
            ExpID = expansionID;
            return ExpID;
        }

        /// <summary>
        /// Rebuilds the mode list for the newly selected input channel and loads that channel's
        /// saved values. BeginUpdate and EndUpdate keep the combo from redrawing while its items
        /// are replaced.
        /// </summary>
        private void cmbChannelInputConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbConfigInput.BeginUpdate();
            cmbConfigInput.Items.Clear(); //When channel comboBox item is being changed the corresponding config combobox have toe filled with appropriate items

            DataTable dtable = dsDigitalExpanInfo.Tables["ExpType"];
            // Mode items come from ExpType rows with this ExpID and IOType "1", in table order, so
            // a stored index is a position in this order.
            DataRow[] drows = dtable.Select("ExpId ='" + ExpID.ToString() + "'");
            foreach (DataRow dr in drows)
            {
                if (dr["IOType"].ToString() == "1")  //IOType = 1 means input config as HSC and 2 means output config as PWM 
                {
                    cmbConfigInput.Items.Add(dr["Type"].ToString());
                }
            }

            // The channel is identified by its display text, so the entries must stay "Channel"
            // plus the number as Load builds them.
            if (cmbChannelInputConfig.Text == "Channel1")
            {
                // Items.Clear left no selection, so setting SelectedIndex here raises
                // cmbConfigInput_SelectedIndexChanged, which enables or disables the dependent
                // controls. The following lines then set the same saved values again.
                cmbConfigInput.SelectedIndex = iHSCInputChannel1;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel1;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel1;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel1;
                NUDPreset.Value = uiPresetHSCInputChannel1;
            }
            else if (cmbChannelInputConfig.Text == "Channel2")
            {
               
                // Channel 2 replaces the XML list with two fixed entries, so its stored index must
                // be 0 or 1, or the assignment below throws.
                cmbConfigInput.Items.Clear();
                cmbConfigInput.Items.Add("Not Defined");
                cmbConfigInput.Items.Add("Single phase Up-Counter Mode");
                cmbConfigInput.SelectedIndex = iHSCInputChannel2;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel2;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel2;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel2;
                NUDPreset.Value = uiPresetHSCInputChannel2;
            }
            else if (cmbChannelInputConfig.Text == "Channel3")
            {
                cmbConfigInput.SelectedIndex = iHSCInputChannel3;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel3;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel3;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel3;
                NUDPreset.Value = uiPresetHSCInputChannel3;
            }
            else if (cmbChannelInputConfig.Text == "Channel4")
            {
         
                // Channel 4 uses the same fixed two-entry list as channel 2, with the same 0-or-1
                // rule.
                cmbConfigInput.Items.Clear();
                cmbConfigInput.Items.Add("Not Defined");
                cmbConfigInput.Items.Add("Single phase Up-Counter Mode");
                cmbConfigInput.SelectedIndex = iHSCInputChannel4;
                cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel4;
                cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel4;
                cmbEdge.SelectedIndex = iEdgeHSCInputChannel4;
                NUDPreset.Value = uiPresetHSCInputChannel4;
            }
            cmbConfigInput.EndUpdate();
        }

        /// <summary>
        /// Index 0 disables and resets the edge, output and reset-input controls; any other index
        /// enables them and fills them from the selected channel's saved fields. Because the values
        /// come from the fields rather than the user's last picks, changing the mode discards
        /// unconfirmed edits to these controls.
        /// </summary>
        private void cmbConfigInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbConfigInput.SelectedIndex == 0)
            {
                cmbEdge.Enabled = false;
                cmbForceOutput.Enabled = false;
                cmbphysicalResetInput.Enabled = false;
                // NUDPreset is disabled but keeps its value, so a Confirm with mode 0 still stores
                // whatever preset it holds.
                NUDPreset.Enabled = false;
                cmbEdge.SelectedIndex = 0;
                cmbForceOutput.SelectedIndex = 0;
                cmbphysicalResetInput.SelectedIndex = 0;
            }
            else
            {
                cmbEdge.Enabled = true;
                cmbForceOutput.Enabled = true;
                cmbphysicalResetInput.Enabled = true;
                NUDPreset.Enabled = true;
                // The defaults 0, 0 and 1 remain only if the channel text matches none of the
                // names below. Otherwise they are overwritten straight away by the saved values.
                cmbEdge.SelectedIndex = 0;
                cmbForceOutput.SelectedIndex = 0;
                cmbphysicalResetInput.SelectedIndex = 1;
                if (cmbChannelInputConfig.Text == "Channel1")
                {
                    cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel1;
                    cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel1;
                    cmbEdge.SelectedIndex = iEdgeHSCInputChannel1;
                    NUDPreset.Value = uiPresetHSCInputChannel1;
                }
                else if (cmbChannelInputConfig.Text == "Channel2")
                {
                    cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel2;
                    cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel2;
                    cmbEdge.SelectedIndex = iEdgeHSCInputChannel2;
                    NUDPreset.Value = uiPresetHSCInputChannel2;

                }
                else if (cmbChannelInputConfig.Text == "Channel3")
                {
                    cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel3;
                    cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel3;
                    cmbEdge.SelectedIndex = iEdgeHSCInputChannel3;
                    NUDPreset.Value = uiPresetHSCInputChannel3;
                }
                else if (cmbChannelInputConfig.Text == "Channel4")
                {
                    cmbForceOutput.SelectedIndex = iOutputAfterPresetHSCInputChannel4;
                    cmbphysicalResetInput.SelectedIndex = iPhysicalResetInputHSCInputChannel4;
                    cmbEdge.SelectedIndex = iEdgeHSCInputChannel4;
                    NUDPreset.Value = uiPresetHSCInputChannel4;
                }
            }
        }

        /// <summary>
        /// Rebuilds the output mode list for the selected output channel. It then loads that
        /// channel's saved mode index, normal-mode frequency and on-duty value.
        /// </summary>
        private void cmbChannelOutputConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbConfigOutput.BeginUpdate();
            cmbConfigOutput.Items.Clear();
            // The choice depends on list position, not channel number. The first output entry gets
            // the ExpType rows with IOType "2", while any later entry gets only "Not Defined" and
            // "Normal Mode".
            if (cmbChannelOutputConfig.SelectedIndex == 0)
            {
                DataTable dtable = dsDigitalExpanInfo.Tables["ExpType"];
                DataRow[] drows = dtable.Select("ExpId ='" + ExpID.ToString() + "'");
                foreach (DataRow dr in drows)
                {
                    if (dr["IOType"].ToString() == "2")
                        cmbConfigOutput.Items.Add(dr["Type"].ToString());
                }

                //Show the values of first PWM channel
                if (cmbChannelOutputConfig.Text == "Channel1")
                {
                    // The list was just cleared, so this assignment raises
                    // cmbConfigOutput_SelectedIndexChanged, which loads the mode-specific values
                    // and shows the matching panel.
                    cmbConfigOutput.SelectedIndex = iPWMOutputChannel1;
                    NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel1;
                    NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel1;
                }
                else if (cmbChannelOutputConfig.Text == "Channel2")
                {
                    cmbConfigOutput.SelectedIndex = iPWMOutputChannel2;
                    NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel2;
                    NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel2;

                }
            }
            else
            {
                // With this two-item list, a stored index of 1 shows "Normal Mode", and a stored
                // index above 1 throws.
                cmbConfigOutput.Items.Add("Not Defined");
                cmbConfigOutput.Items.Add("Normal Mode");
                if (cmbChannelOutputConfig.Text == "Channel1")
                {
                    cmbConfigOutput.SelectedIndex = iPWMOutputChannel1;
                    NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel1;
                    NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel1;
                }
                else if (cmbChannelOutputConfig.Text == "Channel2")
                {
                    cmbConfigOutput.SelectedIndex = iPWMOutputChannel2;
                    NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel2;
                    NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel2;

                }
            }
            cmbConfigOutput.EndUpdate();
        }
        /// <summary>
        /// Loads the saved values for the chosen mode, then shows the panel that matches the mode
        /// text. The five panels share location (9, 55) and size 399×109, so visibility and
        /// BringToFront decide which one the user sees.
        /// </summary>
        private void cmbConfigOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
           

            if (cmbChannelOutputConfig.Text == "Channel1")
            {
                // For channel 1, only the frequency register matching the index is loaded: 1 into
                // NUDFreqRegCCWMode, 3 into NUDFreqRegNormalmode, 4 into NUDFreqRegPulseMode. The
                // fixed-pulse values and the duty are loaded for every index.
                if (cmbConfigOutput.SelectedIndex == 1)
                    NUDFreqRegCCWMode.Value = iFreqRegCCWModePWMOutputChannel1;
                else if (cmbConfigOutput.SelectedIndex == 3)
                    NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel1;
                else if (cmbConfigOutput.SelectedIndex == 4)
                    NUDFreqRegPulseMode.Value = iFreqRegPulseDIRModePWMOutputChannel1;

                NUDMinFreq.Value = iMinFrequencyPWMOutputChannel1;
                NUDMaxFreq.Value = iMaxFrequencyPWMOutputChannel1;
                NUDAcclrn.Value = iAccelerationTimePWMOutputChannel1;
                NUDDeacclrn.Value = iDeaccelerationTimePWMOutputChannel1;
                NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel1;
                NUDTotalPulse.Value = uiTotalPulsesPWMOutputChannel1;
            }
            else if (cmbChannelOutputConfig.Text == "Channel2")
            {
                // When channel 2 has the two-item list, index 1 is "Normal Mode", and only then
                // are its normal-mode frequency and duty loaded.
                if (cmbConfigOutput.SelectedIndex == 1)
                {
                    NUDFreqRegNormalmode.Value = iFreqRegNormalModePWMOutputChannel2;
                    NUDOnDutyRegNormalMode.Value = uiOnDutyRegisterPWMOutputChannel2;
                  
                }
            }

            // Panels are chosen by item text, so the ExpType Type strings must match these
            // literals exactly. A text matching none leaves the panels as they were.
            if (cmbConfigOutput.Text == "CW-CCW Mode")
            {
                grpBoxCC_CCW.Enabled = true;
                grpBoxCC_CCW.Visible = true;
                grpBoxCC_CCW.BringToFront();
                grpBoxFixedPulse.Visible = false;
                grpBoxFixedPulse.Enabled = false;
                grpboxNormalMode.Visible = false;
                grpboxNormalMode.Enabled = false;
                grpBoxNotDefine.Enabled = false;
                grpBoxNotDefine.Visible = false;
            }
            else if (cmbConfigOutput.Text == "Fixed Pulse Mode")
            {
                grpBoxFixedPulse.Enabled = true;
                grpBoxFixedPulse.Visible = true;
                grpBoxFixedPulse.BringToFront();
                grpboxNormalMode.Visible = false;
                grpboxNormalMode.Enabled = false;
                grpBoxCC_CCW.Enabled = false;
                grpBoxCC_CCW.Visible = false;
                grpBoxNotDefine.Enabled = false;
                grpBoxNotDefine.Visible = false;
            }
            else if (cmbConfigOutput.Text == "Normal Mode")
            {
                grpboxNormalMode.Enabled = true;
                grpboxNormalMode.Visible = true;
                grpboxNormalMode.BringToFront();
                grpBoxCC_CCW.Enabled = false;
                grpBoxCC_CCW.Visible = false;
                grpBoxFixedPulse.Enabled = false;
                grpBoxFixedPulse.Visible = false;
                grpBoxNotDefine.Enabled = false;
                grpBoxNotDefine.Visible = false;

            }
            else if (cmbConfigOutput.Text == "Pulse-DIR Mode")
            {
                grpBoxPulseMode.Enabled = true;
                grpBoxPulseMode.Visible = true;
                grpBoxPulseMode.BringToFront();
                grpboxNormalMode.Visible = false;
                grpboxNormalMode.Enabled = false;
                grpBoxCC_CCW.Enabled = false;
                grpBoxCC_CCW.Visible = false;
                grpBoxFixedPulse.Enabled = false;
                grpBoxFixedPulse.Visible = false;
                grpBoxNotDefine.Enabled = false;
                grpBoxNotDefine.Visible = false;
            }
            else if (cmbConfigOutput.Text == "Not Defined")
            {
                // "Not Defined" shows the empty panel and hides and disables all four mode panels.
                grpBoxNotDefine.Enabled = true;
                grpBoxNotDefine.Visible = true;
                grpBoxNotDefine.BringToFront();
                grpBoxFixedPulse.Visible = false;
                grpboxNormalMode.Visible = false;
                grpBoxCC_CCW.Visible = false;
                grpBoxPulseMode.Visible = false;
                grpBoxFixedPulse.Enabled = false;
                grpboxNormalMode.Enabled = false;
                grpBoxCC_CCW.Enabled = false;
                grpBoxPulseMode.Enabled = false; ;
            }
        }
        /// <summary>
        /// Opens Help.chm from the current working directory.
        /// </summary>
        private void btnHelpDigitalConfiguration_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Directory.GetCurrentDirectory() + "\\Help.chm");
        }
        /// <summary>
        /// After a Confirm, copies every field into objIOConfigSettings, narrowing index and time
        /// fields to ushort. Close then raises FormClosed, which performs the same copy again with
        /// the same values. Without a Confirm, the caller's settings object is left as it was.
        /// </summary>
        private void btnCloseDigitalConfiguration_Click(object sender, EventArgs e)
        {
            if (DirtyFlag == true)
            {

                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
                objIOConfigSettings.btExpCode = (byte)ExpID;
                objIOConfigSettings.usHSCConfigCH1 = (ushort)iHSCInputChannel1;
                objIOConfigSettings.usHSCConfigCH2 = (ushort)iHSCInputChannel2;
                objIOConfigSettings.usHSCConfigCH3 = (ushort)iHSCInputChannel3;
                objIOConfigSettings.usHSCConfigCH4 = (ushort)iHSCInputChannel4;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH1 = (ushort)iOutputAfterPresetHSCInputChannel1;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH1 = (ushort)iPhysicalResetInputHSCInputChannel1;
                objIOConfigSettings.usEdgeHSCInputCH1 = (ushort)iEdgeHSCInputChannel1;
                objIOConfigSettings.uiHSCPresetCH1 = uiPresetHSCInputChannel1;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH2 = (ushort)iOutputAfterPresetHSCInputChannel2;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH2 = (ushort)iPhysicalResetInputHSCInputChannel2;
                objIOConfigSettings.usEdgeHSCInputCH2 = (ushort)iEdgeHSCInputChannel2;
                objIOConfigSettings.uiHSCPresetCH2 = uiPresetHSCInputChannel2;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH3 = (ushort)iOutputAfterPresetHSCInputChannel3;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH3 = (ushort)iPhysicalResetInputHSCInputChannel3;
                objIOConfigSettings.usEdgeHSCInputCH3 = (ushort)iEdgeHSCInputChannel3;
                objIOConfigSettings.uiHSCPresetCH3 = uiPresetHSCInputChannel3;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH4 = (ushort)iOutputAfterPresetHSCInputChannel4;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH4 = (ushort)iPhysicalResetInputHSCInputChannel4;
                objIOConfigSettings.usEdgeHSCInputCH4 = (ushort)iEdgeHSCInputChannel4;
                objIOConfigSettings.uiHSCPresetCH4 = uiPresetHSCInputChannel4;

                objIOConfigSettings.usPWMConfigCH1 = (ushort)iPWMOutputChannel1;
                objIOConfigSettings.usPWMConfigCH2 = (ushort)iPWMOutputChannel2;
                objIOConfigSettings.uiFreqRegCCWCH1 = iFreqRegCCWModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegCCWCH2 = iFreqRegCCWModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegNormlModeCH1 = iFreqRegNormalModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegNormlModeCH2 = iFreqRegNormalModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH1 = iFreqRegPulseDIRModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH2 = iFreqRegPulseDIRModePWMOutputChannel2;
                objIOConfigSettings.uiMinFreeqCH1 = iMinFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMinFreeqCH2 = iMinFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiMaxFreeqCH1 = iMaxFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMaxFreeqCH2 = iMaxFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiOnDutyCH1 = uiOnDutyRegisterPWMOutputChannel1;
                objIOConfigSettings.uiOnDutyCH2 = uiOnDutyRegisterPWMOutputChannel2;
                objIOConfigSettings.usAcclrnTimeCH1 = (ushort)iAccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usAcclrnTimeCH2 = (ushort)iAccelerationTimePWMOutputChannel2;
                objIOConfigSettings.usDeAcclrnTimeCH1 = (ushort)iDeaccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usDeAcclrnTimeCH2 = (ushort)iDeaccelerationTimePWMOutputChannel2;
                objIOConfigSettings.uiTotalPulseCountCH1 = uiTotalPulsesPWMOutputChannel1;
                objIOConfigSettings.uiTotalPulseCountCH2 = uiTotalPulsesPWMOutputChannel2;
                // The download-config value passes through untouched from Load.
                objIOConfigSettings.uiChkBoxDownloadConfig = (ushort)iChkBoxDownloadConfig;
            }
            this.Close();
        }
        /// <summary>
        /// Saves the selected input and output channels' control values into their fields and
        /// enforces the rule between the two output channels' modes. It then rebuilds the preview.
        /// Channels not currently selected keep their last confirmed or loaded values.
        /// </summary>
        private void btnConfirmDigitalConfiguration_Click(object sender, EventArgs e)
        {
            // Suppresses repainting of these combos while values are read and the preview is
            // rebuilt. The matching EndUpdate calls close the method.
            cmbChannelInputConfig.BeginUpdate();
            cmbEdge.BeginUpdate();
            cmbForceOutput.BeginUpdate();
            cmbphysicalResetInput.BeginUpdate();
            #region Preview Update HSC channel

            // Setting DirtyFlag here is what lets the close paths write back. It happens before
            // validation, so even a rejected combination marks the form as changed.
            blConfirmFlag = true;
            DirtyFlag = true;
            if (cmbChannelInputConfig.Text == "Channel1")
                iHSCInputChannel1 = cmbConfigInput.SelectedIndex;
            else if (cmbChannelInputConfig.Text == "Channel2")
                iHSCInputChannel2 = cmbConfigInput.SelectedIndex;
            else if (cmbChannelInputConfig.Text == "Channel3")
                iHSCInputChannel3 = cmbConfigInput.SelectedIndex;
            else if (cmbChannelInputConfig.Text == "Channel4")
                iHSCInputChannel4 = cmbConfigInput.SelectedIndex;
            // Only the selected output channel's mode index is taken from the combo. The other
            // channel keeps its stored index, and the checks below compare against it.
            if (cmbChannelOutputConfig.Text == "Channel1")
                iPWMOutputChannel1 = cmbConfigOutput.SelectedIndex;
            else if (cmbChannelOutputConfig.Text == "Channel2")
            {
                iPWMOutputChannel2 = cmbConfigOutput.SelectedIndex;
            }

            if (cmbChannelInputConfig.Text == "Channel1")
            {
                iOutputAfterPresetHSCInputChannel1 = cmbForceOutput.SelectedIndex;
                iPhysicalResetInputHSCInputChannel1 = cmbphysicalResetInput.SelectedIndex;
                iEdgeHSCInputChannel1 = cmbEdge.SelectedIndex;
                // Decimal-to-uint cast, kept in bounds by NUDPreset's 0..4294967295 range.
                uiPresetHSCInputChannel1 = (uint)NUDPreset.Value;
            }
            else if (cmbChannelInputConfig.Text == "Channel2")
            {
                iOutputAfterPresetHSCInputChannel2 = cmbForceOutput.SelectedIndex;
                iPhysicalResetInputHSCInputChannel2 = cmbphysicalResetInput.SelectedIndex;
                iEdgeHSCInputChannel2 = cmbEdge.SelectedIndex;
                uiPresetHSCInputChannel2 = (uint)NUDPreset.Value;

            }
            else if (cmbChannelInputConfig.Text == "Channel3")
            {
                iOutputAfterPresetHSCInputChannel3 = cmbForceOutput.SelectedIndex;
                iPhysicalResetInputHSCInputChannel3 = cmbphysicalResetInput.SelectedIndex;
                iEdgeHSCInputChannel3 = cmbEdge.SelectedIndex;
                uiPresetHSCInputChannel3 = (uint)NUDPreset.Value;
            }
            else if (cmbChannelInputConfig.Text == "Channel4")
            {
                iOutputAfterPresetHSCInputChannel4 = cmbForceOutput.SelectedIndex;
                iPhysicalResetInputHSCInputChannel4 = cmbphysicalResetInput.SelectedIndex;
                iEdgeHSCInputChannel4 = cmbEdge.SelectedIndex;
                uiPresetHSCInputChannel4 = (uint)NUDPreset.Value;
            }

            #endregion

            #region Preview Update PWM Channel

            // Only the frequency register of the mode named in the combo is saved. Min and max
            // frequency, acceleration, deceleration, on-duty and total pulses are saved whatever
            // the mode.
            if (cmbChannelOutputConfig.Text == "Channel1")
            {
                if (cmbConfigOutput.Text == "CW-CCW Mode")
                    iFreqRegCCWModePWMOutputChannel1 = (int)NUDFreqRegCCWMode.Value;
                else if (cmbConfigOutput.Text == "Normal Mode")
                    iFreqRegNormalModePWMOutputChannel1 = (int)NUDFreqRegNormalmode.Value;
                else if (cmbConfigOutput.Text == "Pulse-DIR Mode")
                    iFreqRegPulseDIRModePWMOutputChannel1 = (int)NUDFreqRegPulseMode.Value;

                iMinFrequencyPWMOutputChannel1 = (int)NUDMinFreq.Value;
                iMaxFrequencyPWMOutputChannel1 = (int)NUDMaxFreq.Value;
                iAccelerationTimePWMOutputChannel1 = (int)NUDAcclrn.Value;
                iDeaccelerationTimePWMOutputChannel1 = (int)NUDDeacclrn.Value;
                uiOnDutyRegisterPWMOutputChannel1 = (uint)NUDOnDutyRegNormalMode.Value;
                uiTotalPulsesPWMOutputChannel1 = (uint)NUDTotalPulse.Value;
            }
            else if (cmbChannelOutputConfig.Text == "Channel2")
            {
                if (cmbConfigOutput.Text == "CW-CCW Mode")
                    iFreqRegCCWModePWMOutputChannel2 = (int)NUDFreqRegCCWMode.Value;
                else if (cmbConfigOutput.Text == "Normal Mode")
                    iFreqRegNormalModePWMOutputChannel2 = (int)NUDFreqRegNormalmode.Value;
                else if (cmbConfigOutput.Text == "Pulse-DIR Mode")
                    iFreqRegPulseDIRModePWMOutputChannel2 = (int)NUDFreqRegPulseMode.Value;

                iMinFrequencyPWMOutputChannel2 = (int)NUDMinFreq.Value;
                iMaxFrequencyPWMOutputChannel2 = (int)NUDMaxFreq.Value;
                iAccelerationTimePWMOutputChannel2 = (int)NUDAcclrn.Value;
                iDeaccelerationTimePWMOutputChannel2 = (int)NUDDeacclrn.Value;
                uiOnDutyRegisterPWMOutputChannel2 = (uint)NUDOnDutyRegNormalMode.Value;
                uiTotalPulsesPWMOutputChannel2 = (uint)NUDTotalPulse.Value;
            }

            #endregion

            #region CW-CCW HS mode validations


            // Applies when the first output entry is selected. If channel 1's index is 1 or 4 and
            // channel 2's index is neither 0 nor 3, the user is told, the combo returns to 0 and
            // channel 1's field becomes 0. Example: channel 1 = 4, channel 2 = 1 gives the message
            // and channel 1 = 0; channel 1 = 4, channel 2 = 3 is accepted.
            if (cmbChannelOutputConfig.SelectedIndex == 0)
            {
                if (iPWMOutputChannel1==1 || iPWMOutputChannel1==4)
                {
                    if(iPWMOutputChannel2!=0 && iPWMOutputChannel2!=3)
                    {
                        System.Windows.Forms.MessageBox.Show("If any of the Channel is configured as CW-CCW mode or Pulse DIR mode then other channel can not be configured ", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        // Resetting SelectedIndex raises cmbConfigOutput_SelectedIndexChanged, so
                        // the panel switches to match index 0 at once.
                        cmbConfigOutput.SelectedIndex = 0;
                        iPWMOutputChannel1 = 0;
                    }
                }
            }
            // Applies when the second output entry is selected with index 1. Channel 1 must then
            // be 0, 2 or 3; otherwise channel 2 is set back to 0. Example: channel 1 = 1 with
            // channel 2 = 1 gives the message, while channel 1 = 2 is accepted.
            if(cmbChannelOutputConfig.SelectedIndex==1 && iPWMOutputChannel2 == 1)
            {
                if (iPWMOutputChannel1 != 0 && iPWMOutputChannel1 != 2 && iPWMOutputChannel1 != 3)
                {
                    System.Windows.Forms.MessageBox.Show("If any of the Channel is configured as CW-CCW mode or Pulse DIR mode then other channel can not be configured.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    cmbConfigOutput.SelectedIndex = 0;
                    iPWMOutputChannel2 = 0;
                }
            }

            #endregion
            // Rebuilding the preview makes it show the just-confirmed indices.
            fillListView();
            // Re-syncs the channel combos with the list selection. Since fillListView cleared the
            // items, it acts only if a row is selected at this point.
            listView1_SelectedIndexChanged(sender, e);
            cmbChannelInputConfig.EndUpdate();
            cmbEdge.EndUpdate();
            cmbForceOutput.EndUpdate();
            cmbphysicalResetInput.EndUpdate();
        }
        /// <summary>
        /// Moves the channel combos to the channel clicked in the preview. List rows follow the
        /// ExpChannel rows for ExpID, so an input row's position is its input combo index, and an
        /// output row's position minus the input count is its output combo index. Example: with
        /// four input rows, then two output rows, clicking row 5 selects output entry 5 − 4 = 1.
        /// The mapping holds when input rows come before output rows in the table.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtable = dsDigitalExpanInfo.Tables["ExpChannel"];
            DataRow[] drows = dtable.Select("ExpId ='" + ExpID.ToString() + "'");
           
            if (listView1.SelectedIndices.Count > 0)
            {
                // Guards against a list row beyond the channel rows. The inner checks guard
                // against combo indices beyond the lists.
                if (drows.Length > listView1.SelectedIndices[0])
                {
                   if (drows[listView1.SelectedIndices[0]]["IOType"].ToString() == "1")
                    {
                        if (cmbChannelInputConfig.Items.Count > listView1.SelectedIndices[0])
                            cmbChannelInputConfig.SelectedIndex = listView1.SelectedIndices[0];
                    }
                    else if (drows[listView1.SelectedIndices[0]]["IOType"].ToString() == "2")
                    {
                        if (cmbChannelOutputConfig.Items.Count > (listView1.SelectedIndices[0] - cmbChannelInputConfig.Items.Count))
                            cmbChannelOutputConfig.SelectedIndex = listView1.SelectedIndices[0] - cmbChannelInputConfig.Items.Count;
                    }
                }
            }
        }
        /// <summary>
        /// Builds one preview row per ExpChannel row of ExpID, with the channel name and the text
        /// of its stored mode index. To get each channel's own mode list, it briefly selects that
        /// channel in its combo, raising the channel handler, reads the text, then restores the
        /// previous selection. Each switch reloads the controls from the fields, so afterwards they
        /// show the saved values of the restored channel.
        /// </summary>
        private void fillListView()  //Fill the values in ListView
        {
            // Positions of the next input and output entries in their channel combos. They are
            // counted in row order, so they line up with how Load added the entries.
            int tempInputChannel = 0;
            int tempOuputChannel = 0;
            int previousSelectedIndex;

            DataTable dtable = dsDigitalExpanInfo.Tables["ExpChannel"];
            DataRow[] drows = dtable.Select("ExpId ='" + ExpID.ToString() + "'");

            listView1.BeginUpdate();
            listView1.Items.Clear();
            foreach (DataRow dr in drows)
            { //Here ExpId refers to the selected expansion module

                if (dr["IOType"].ToString() == "1")
                {
                    previousSelectedIndex = cmbChannelInputConfig.SelectedIndex;
                    // When this position is already selected, no handler runs, and the current
                    // mode list already belongs to this channel.
                    cmbChannelInputConfig.SelectedIndex = tempInputChannel;
                   
                    listView1.Items.Add("HSC Channel" + dr["Channel"].ToString());

                    // Items[index] throws if the stored index is outside the list just built, so
                    // each stored index must fit its channel's list.
                    if (dr["Channel"].ToString() == "1")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel1].ToString());
                    if (dr["Channel"].ToString() == "2")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel2].ToString());
                    if (dr["Channel"].ToString() == "3")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel3].ToString());
                    if (dr["Channel"].ToString() == "4")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel4].ToString());
                    // Restoring a different previous selection raises the handler again, so the
                    // selected channel's list and values come back.
                    cmbChannelInputConfig.SelectedIndex = previousSelectedIndex;
                    tempInputChannel++;
                }
                else
                {
                    previousSelectedIndex = cmbChannelOutputConfig.SelectedIndex;
                    cmbChannelOutputConfig.SelectedIndex = tempOuputChannel;
                    // Output rows are labelled "PWM Channel" plus the number, input rows "HSC
                    // Channel" plus the number, and the second column holds the mode text.
                    listView1.Items.Add("PWM Channel" + dr["Channel"].ToString());

                    // Only output channels numbered 1 and 2 get a mode column. Any other number
                    // leaves the row with just its name.
                    if (dr["Channel"].ToString() == "1")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigOutput.Items[iPWMOutputChannel1].ToString());

                    if (dr["Channel"].ToString() == "2")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigOutput.Items[iPWMOutputChannel2].ToString());

                    cmbChannelOutputConfig.SelectedIndex = previousSelectedIndex;
                    tempOuputChannel++;
                }
            }
            listView1.EndUpdate();
        }
        private void CheckValidation()
        {
            if (!(cmbConfigOutput.SelectedText == "CW-CCW Mode" || cmbConfigOutput.SelectedText == "Pulse-DIR Mode"))
            {
               
            }
        }
        /// <summary>
        /// Runs however the form closes. After a Confirm it applies the same field-to-settings
        /// mapping as the Close button, so closing from the title bar also keeps confirmed changes.
        /// </summary>
        private void FrmFPED_HS_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DirtyFlag == true)
            {
                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
                // The (byte) cast keeps only the low 8 bits of ExpID.
                objIOConfigSettings.btExpCode = (byte)ExpID;
                objIOConfigSettings.usHSCConfigCH1 = (ushort)iHSCInputChannel1;
                objIOConfigSettings.usHSCConfigCH2 = (ushort)iHSCInputChannel2;
                objIOConfigSettings.usHSCConfigCH3 = (ushort)iHSCInputChannel3;
                objIOConfigSettings.usHSCConfigCH4 = (ushort)iHSCInputChannel4;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH1 = (ushort)iOutputAfterPresetHSCInputChannel1;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH1 = (ushort)iPhysicalResetInputHSCInputChannel1;
                objIOConfigSettings.usEdgeHSCInputCH1 = (ushort)iEdgeHSCInputChannel1;
                objIOConfigSettings.uiHSCPresetCH1 = uiPresetHSCInputChannel1;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH2 = (ushort)iOutputAfterPresetHSCInputChannel2;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH2 = (ushort)iPhysicalResetInputHSCInputChannel2;
                objIOConfigSettings.usEdgeHSCInputCH2 = (ushort)iEdgeHSCInputChannel2;
                objIOConfigSettings.uiHSCPresetCH2 = uiPresetHSCInputChannel2;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH3 = (ushort)iOutputAfterPresetHSCInputChannel3;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH3 = (ushort)iPhysicalResetInputHSCInputChannel3;
                objIOConfigSettings.usEdgeHSCInputCH3 = (ushort)iEdgeHSCInputChannel3;
                objIOConfigSettings.uiHSCPresetCH3 = uiPresetHSCInputChannel3;
                objIOConfigSettings.usOutputAfterPresetHSCInputCH4 = (ushort)iOutputAfterPresetHSCInputChannel4;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH4 = (ushort)iPhysicalResetInputHSCInputChannel4;
                objIOConfigSettings.usEdgeHSCInputCH4 = (ushort)iEdgeHSCInputChannel4;
                objIOConfigSettings.uiHSCPresetCH4 = uiPresetHSCInputChannel4;

                objIOConfigSettings.usPWMConfigCH1 = (ushort)iPWMOutputChannel1;
                objIOConfigSettings.usPWMConfigCH2 = (ushort)iPWMOutputChannel2;
                objIOConfigSettings.uiFreqRegCCWCH1 = iFreqRegCCWModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegCCWCH2 = iFreqRegCCWModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegNormlModeCH1 = iFreqRegNormalModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegNormlModeCH2 = iFreqRegNormalModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH1 = iFreqRegPulseDIRModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH2 = iFreqRegPulseDIRModePWMOutputChannel2;
                objIOConfigSettings.uiMinFreeqCH1 = iMinFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMinFreeqCH2 = iMinFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiMaxFreeqCH1 = iMaxFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMaxFreeqCH2 = iMaxFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiOnDutyCH1 = uiOnDutyRegisterPWMOutputChannel1;
                objIOConfigSettings.uiOnDutyCH2 = uiOnDutyRegisterPWMOutputChannel2;
                objIOConfigSettings.usAcclrnTimeCH1 = (ushort)iAccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usAcclrnTimeCH2 = (ushort)iAccelerationTimePWMOutputChannel2;
                objIOConfigSettings.usDeAcclrnTimeCH1 = (ushort)iDeaccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usDeAcclrnTimeCH2 = (ushort)iDeaccelerationTimePWMOutputChannel2;
                objIOConfigSettings.uiTotalPulseCountCH1 = uiTotalPulsesPWMOutputChannel1;
                objIOConfigSettings.uiTotalPulseCountCH2 = uiTotalPulsesPWMOutputChannel2;
                objIOConfigSettings.uiChkBoxDownloadConfig = (ushort)iChkBoxDownloadConfig;
            }
        }
    }
}
