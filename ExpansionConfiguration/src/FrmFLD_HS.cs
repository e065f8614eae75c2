/*
 * Edits the high-speed counter input settings and PWM output settings of one expansion module, on
 * a private copy of the values held by objIOConfigSettings. Load copies the stored settings into
 * per-channel fields and builds the channel lists from the ExpChannel rows of the XML file the
 * constructor reads. It then shows the first input channel and the first output channel. Changing
 * the channel rebuilds the mode list from the ExpType rows, or from a fixed two-item list for some
 * channels, and reloads the controls from the fields; changing the mode decides which parameter
 * panel is on top. Confirm copies the shown channels back into the fields, applies the rule
 * between the two output channels and rebuilds the preview. Closing writes the fields back to
 * objIOConfigSettings, but only after Confirm has been pressed at least once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ExpansionConfiguration
{
    public partial class FrmFLD_HS : Form
    {
        /// <summary>
        /// Starts as objIOConfigSettings.ConfirmFlag in Load and becomes true on Confirm. It goes
        /// back to the settings object as ConfirmFlag on close, and only when DirtyFlag is set.
        /// </summary>
        public bool blConfirmFlag = false;
        #region Public Variables
        /// <summary>
        /// Only the value 1 changes anything: Load then calls Getstrings to replace the captions
        /// from the translation file. Load checks it once, so it has to be set before the form
        /// loads.
        /// </summary>
        public byte LanguageIdentifier
        {
            set
            {
                _LanguageIdentifier = value;
            }
            get
            {
                return _LanguageIdentifier;
            }
        }

        /// <summary>
        /// The HSC and PWM accessors below read and write the private per-channel fields directly.
        /// Load overwrites every one of those fields from objIOConfigSettings, so a value set
        /// through these setters before the form loads is replaced. Reading them after Confirm
        /// gives the confirmed values.
        /// </summary>
        public int HSCInputChanel1
        {
            set
            {
                this.iHSCInputChannel1 = value;
            }
            get
            {
                return this.iHSCInputChannel1;
            }
        }
        public int HSCInputChanel2
        {
            set
            {
                this.iHSCInputChannel2 = value;
            }
            get
            {
                return this.iHSCInputChannel2;
            }
        }
        public int HSCInputChanel3
        {
            set
            {
                this.iHSCInputChannel3 = value;
            }
            get
            {
                return this.iHSCInputChannel3;
            }
        }
        public int HSCInputChanel4
        {
            set
            {
                this.iHSCInputChannel4 = value;
            }
            get
            {
                return this.iHSCInputChannel4;
            }
        }
        /// <summary>
        /// Holds the selected index in cmbConfigOutput for each output channel. Confirm's rule
        /// between the two channels compares these indexes (1 and 4 against 0 and 3), not the mode
        /// names.
        /// </summary>
        public int PWMOutputChannel1
        {
            set
            {
                this.iPWMOutputChannel1 = value;
            }
            get
            {
                return this.iPWMOutputChannel1;
            }
        }
        public int PWMOutputChannel2
        {
            set
            {
                this.iPWMOutputChannel2 = value;
            }
            get
            {
                return this.iPWMOutputChannel2;
            }
        }
        /// <summary>
        /// True once Confirm has been pressed. It is the same flag that lets the two close paths
        /// write the fields back to objIOConfigSettings.
        /// </summary>
        public bool ConfigureFlag
        {
            get
            {
                return this.DirtyFlag;
            }
        }

        /// <summary>
        /// Index into cmbForceOutput for each input channel: 0 is After and 1 is Before, in the
        /// order the designer adds the items.
        /// </summary>
        public int OutputAfterPresetHSCInputChannel1
        {
            set
            {
                this.iOutputAfterPresetHSCInputChannel1 = value;
            }
            get
            {
                return this.iOutputAfterPresetHSCInputChannel1;
            }
        }
        public int OutputAfterPresetHSCInputChannel2
        {
            set
            {
                this.iOutputAfterPresetHSCInputChannel2 = value;
            }
            get
            {
                return this.iOutputAfterPresetHSCInputChannel2;
            }
        }
        public int OutputAfterPresetHSCInputChannel3
        {
            set
            {
                this.iOutputAfterPresetHSCInputChannel3 = value;
            }
            get
            {
                return this.iOutputAfterPresetHSCInputChannel3;
            }
        }
        public int OutputAfterPresetHSCInputChannel4
        {
            set
            {
                this.iOutputAfterPresetHSCInputChannel4 = value;
            }
            get
            {
                return this.iOutputAfterPresetHSCInputChannel4;
            }
        }

        /// <summary>
        /// Index into cmbphysicalResetInput: 0 is SW or HW, 1 is SW Only and 2 is HW Only, in the
        /// designer's item order.
        /// </summary>
        public int PhysicalResetInputHSCInputChannel1
        {
            set
            {
                this.iPhysicalResetInputHSCInputChannel1 = value;
            }
            get
            {
                return this.iPhysicalResetInputHSCInputChannel1;
            }
        }
        public int PhysicalResetInputHSCInputChannel2
        {
            set
            {
                this.iPhysicalResetInputHSCInputChannel2 = value;
            }
            get
            {
                return this.iPhysicalResetInputHSCInputChannel2;
            }
        }
        public int PhysicalResetInputHSCInputChannel3
        {
            set
            {
                this.iPhysicalResetInputHSCInputChannel3 = value;
            }
            get
            {
                return this.iPhysicalResetInputHSCInputChannel3;
            }
        }
        public int PhysicalResetInputHSCInputChannel4
        {
            set
            {
                this.iPhysicalResetInputHSCInputChannel4 = value;
            }
            get
            {
                return this.iPhysicalResetInputHSCInputChannel4;
            }
        }

        /// <summary>
        /// Index into cmbEdge: 0 is Falling Edge and 1 is Rising Edge.
        /// </summary>
        public int EdgeHSCInputChannel1
        {
            set
            {
                this.iEdgeHSCInputChannel1 = value;
            }
            get
            {
                return this.iEdgeHSCInputChannel1;
            }
        }
        public int EdgeHSCInputChannel2
        {
            set
            {
                this.iEdgeHSCInputChannel2 = value;
            }
            get
            {
                return this.iEdgeHSCInputChannel2;
            }
        }
        public int EdgeHSCInputChannel3
        {
            set
            {
                this.iEdgeHSCInputChannel3 = value;
            }
            get
            {
                return this.iEdgeHSCInputChannel3;
            }
        }
        public int EdgeHSCInputChannel4
        {
            set
            {
                this.iEdgeHSCInputChannel4 = value;
            }
            get
            {
                return this.iEdgeHSCInputChannel4;
            }
        }

        /// <summary>
        /// Preset counts are uint because NUDPreset runs from 0 to 4294967295. Confirm casts the
        /// control's decimal Value straight to uint, and every value in that range fits.
        /// </summary>
        public uint PresetHSCInputChannel1
        {
            set
            {
                this.uiPresetHSCInputChannel1 = value;
            }
            get
            {
                return this.uiPresetHSCInputChannel1;
            }
        }
        public uint PresetHSCInputChannel2
        {
            set
            {
                this.uiPresetHSCInputChannel2 = value;
            }
            get
            {
                return this.uiPresetHSCInputChannel2;
            }
        }
        public uint PresetHSCInputChannel3
        {
            set
            {
                this.uiPresetHSCInputChannel3 = value;
            }
            get
            {
                return this.uiPresetHSCInputChannel3;
            }
        }
        public uint PresetHSCInputChannel4
        {
            set
            {
                this.uiPresetHSCInputChannel4 = value;
            }
            get
            {
                return this.uiPresetHSCInputChannel4;
            }
        }

        /// <summary>
        /// Each output mode keeps its own frequency register per channel, so switching the mode on
        /// screen keeps the value stored for another mode. Confirm stores only the register of the
        /// mode that is shown.
        /// </summary>
        public int FreqRegNormalModePWMOutputChannel1
        {
            set
            {
                this.iFreqRegNormalModePWMOutputChannel1 = value;
            }
            get
            {
                return this.iFreqRegNormalModePWMOutputChannel1;
            }
        }
        public int FreqRegNormalModePWMOutputChannel2
        {
            set
            {
                this.iFreqRegNormalModePWMOutputChannel2 = value;
            }
            get
            {
                return this.iFreqRegNormalModePWMOutputChannel2;
            }
        }
        public int FreqRegCCWModePWMOutputChannel1
        {
            set
            {
                this.iFreqRegCCWModePWMOutputChannel1 = value;
            }
            get
            {
                return this.iFreqRegCCWModePWMOutputChannel1;
            }
        }
        public int FreqRegCCWModePWMOutputChannel2
        {
            set
            {
                this.iFreqRegCCWModePWMOutputChannel2 = value;
            }
            get
            {
                return this.iFreqRegCCWModePWMOutputChannel2;
            }
        }
        public int FreqRegPulseDIRModePWMOutputChannel1
        {
            set
            {
                this.iFreqRegPulseDIRModePWMOutputChannel1 = value;
            }
            get
            {
                return this.iFreqRegPulseDIRModePWMOutputChannel1;
            }
        }
        public int FreqRegPulseDIRModePWMOutputChannel2
        {
            set
            {
                this.iFreqRegPulseDIRModePWMOutputChannel2 = value;
            }
            get
            {
                return this.iFreqRegPulseDIRModePWMOutputChannel2;
            }
        }
        /// <summary>
        /// The frequency limits are int to match the range of NUDMinFreq and NUDMaxFreq,
        /// -2147483647 to 2147483647. The (int) cast in Confirm therefore always fits.
        /// </summary>
        public int MinFrequencyPWMOutputChannel1
        {
            set
            {
                this.iMinFrequencyPWMOutputChannel1 = value;
            }
            get
            {
                return this.iMinFrequencyPWMOutputChannel1;
            }
        }
        public int MinFrequencyPWMOutputChannel2
        {
            set
            {
                this.iMinFrequencyPWMOutputChannel2 = value;
            }
            get
            {
                return this.iMinFrequencyPWMOutputChannel2;
            }
        }
        public int MaxFrequencyPWMOutputChannel1
        {
            set
            {
                this.iMaxFrequencyPWMOutputChannel1 = value;
            }
            get
            {
                return this.iMaxFrequencyPWMOutputChannel1;
            }
        }
        public int MaxFrequencyPWMOutputChannel2
        {
            set
            {
                this.iMaxFrequencyPWMOutputChannel2 = value;
            }
            get
            {
                return this.iMaxFrequencyPWMOutputChannel2;
            }
        }
        /// <summary>
        /// The acceleration and deceleration controls stop at 65535, so the ushort casts on
        /// write-back keep the full value.
        /// </summary>
        public int AccelerationTimePWMOutputChannel1
        {
            set
            {
                this.iAccelerationTimePWMOutputChannel1 = value;
            }
            get
            {
                return this.iAccelerationTimePWMOutputChannel1;
            }
        }
        public int AccelerationTimePWMOutputChannel2
        {
            set
            {
                this.iAccelerationTimePWMOutputChannel2 = value;
            }
            get
            {
                return this.iAccelerationTimePWMOutputChannel2;
            }
        }
        public int DeaccelerationTimePWMOutputChannel1
        {
            set
            {
                this.iDeaccelerationTimePWMOutputChannel1 = value;
            }
            get
            {
                return this.iDeaccelerationTimePWMOutputChannel1;
            }
        }
        public int DeaccelerationTimePWMOutputChannel2
        {
            set
            {
                this.iDeaccelerationTimePWMOutputChannel2 = value;
            }
            get
            {
                return this.iDeaccelerationTimePWMOutputChannel2;
            }
        }
        /// <summary>
        /// These values are assigned to NUDOnDutyRegNormalMode, which accepts only its default
        /// range of 0 to 100. A stored value outside that range makes the assignment in Load or in
        /// a channel handler throw ArgumentOutOfRangeException.
        /// </summary>
        public uint OnDutyRegisterPWMOutputChannel1
        {
            set
            {
                this.uiOnDutyRegisterPWMOutputChannel1 = value;
            }
            get
            {
                return this.uiOnDutyRegisterPWMOutputChannel1;
            }
        }
        public uint OnDutyRegisterPWMOutputChannel2
        {
            set
            {
                this.uiOnDutyRegisterPWMOutputChannel2 = value;
            }
            get
            {
                return this.uiOnDutyRegisterPWMOutputChannel2;
            }
        }
        /// <summary>
        /// Total pulse counts are uint to cover NUDTotalPulse's range of 0 to 4294967295.
        /// </summary>
        public uint TotalPulsesPWMOutputChannel1
        {
            set
            {
                this.uiTotalPulsesPWMOutputChannel1 = value;
            }
            get
            {
                return this.uiTotalPulsesPWMOutputChannel1;
            }
        }
        public uint TotalPulsesPWMOutputChannel2
        {
            set
            {
                this.uiTotalPulsesPWMOutputChannel2 = value;
            }
            get
            {
                return this.uiTotalPulsesPWMOutputChannel2;
            }
        }

        #endregion
        public IOConfigurationSetting IOConfig = new IOConfigurationSetting();
        /// <summary>
        /// Expansion id used to filter the ExpChannel and ExpType rows and written to btExpCode. It
        /// is set through _expID; if that is never called, the rows with ExpId 0 are used.
        /// </summary>
        int ExpID = 0;
        /// <summary>
        /// Backing field for LanguageIdentifier. Its default of 0 keeps the designer captions.
        /// </summary>
        byte _LanguageIdentifier;
        /// <summary>
        /// Per-channel mode indexes into cmbConfigInput. For channels 2 and 4 that list holds only
        /// two items, so only 0 and 1 are valid there.
        /// </summary>
        private int iHSCInputChannel1;
        private int iHSCInputChannel2;
        private int iHSCInputChannel3;
        private int iHSCInputChannel4;
        /// <summary>
        /// Per-channel mode indexes into cmbConfigOutput. Channel 2's list is the fixed Not Defined
        /// / Normal Mode pair, so it uses only 0 and 1.
        /// </summary>
        private int iPWMOutputChannel1;
        private int iPWMOutputChannel2;

        /// <summary>
        /// Filled by the constructor from FL_DigitalExpansionConfigure.xml. Load, the channel
        /// handlers, fillListView and listView1_SelectedIndexChanged all read its ExpChannel and
        /// ExpType tables.
        /// </summary>
        private DataSet dsDigitalExpanInfo = new DataSet();
        private DataSet dsExpansionInfo = new DataSet();
        private int iOutputAfterPresetHSCInputChannel1;
        private int iOutputAfterPresetHSCInputChannel2;
        private int iOutputAfterPresetHSCInputChannel3;
        private int iOutputAfterPresetHSCInputChannel4;

        private int iPhysicalResetInputHSCInputChannel1;
        private int iPhysicalResetInputHSCInputChannel2;
        private int iPhysicalResetInputHSCInputChannel3;
        private int iPhysicalResetInputHSCInputChannel4;

        private int iEdgeHSCInputChannel1;
        private int iEdgeHSCInputChannel2;
        private int iEdgeHSCInputChannel3;
        private int iEdgeHSCInputChannel4;

        private uint uiPresetHSCInputChannel1;
        private uint uiPresetHSCInputChannel2;
        private uint uiPresetHSCInputChannel3;
        private uint uiPresetHSCInputChannel4;

        private int iFreqRegNormalModePWMOutputChannel1;
        private int iFreqRegNormalModePWMOutputChannel2;
        private int iFreqRegCCWModePWMOutputChannel1;
        private int iFreqRegCCWModePWMOutputChannel2;
        private int iFreqRegPulseDIRModePWMOutputChannel1;
        private int iFreqRegPulseDIRModePWMOutputChannel2;

        private int iMinFrequencyPWMOutputChannel1;
        private int iMinFrequencyPWMOutputChannel2;
        private int iMaxFrequencyPWMOutputChannel1;
        private int iMaxFrequencyPWMOutputChannel2;
        private int iAccelerationTimePWMOutputChannel1;
        private int iAccelerationTimePWMOutputChannel2;
        private int iDeaccelerationTimePWMOutputChannel1;
        private int iDeaccelerationTimePWMOutputChannel2;
        private uint uiOnDutyRegisterPWMOutputChannel1;
        private uint uiOnDutyRegisterPWMOutputChannel2;
        private uint uiTotalPulsesPWMOutputChannel1;
        private uint uiTotalPulsesPWMOutputChannel2;

        /// <summary>
        /// Read from objIOConfigSettings in Load and written back unchanged, so a close after
        /// Confirm keeps the value the settings object already had.
        /// </summary>
        private int iChkBoxDownloadConfig;

        /// <summary>
        /// Stays false until Confirm. While it is false, closing leaves objIOConfigSettings
        /// untouched, so the form can be dismissed without applying anything.
        /// </summary>
        private bool DirtyFlag = false;
        /// <summary>
        /// The settings object that Load reads and the close paths update. Being public, it can be
        /// replaced before the form loads, and Load then reads from whichever object it holds.
        /// </summary>
        public IOConfigurationSetting objIOConfigSettings = new IOConfigurationSetting();
        
        

        /// <summary>
        /// Builds the controls, then reads the module description XML from the current directory.
        /// If the read fails, a message is shown and the DataSet has no ExpChannel table; Load
        /// detects that and closes the form.
        /// </summary>
        public FrmFLD_HS()
        {
            InitializeComponent();
            
            try
            { dsDigitalExpanInfo.ReadXml("FL_DigitalExpansionConfigure.xml"); }
            catch (Exception)
            { MessageBox.Show("Error occurred while opening the file  'FL_DigitalExpansionConfigure.xml '.", "IO Wizard Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Copies the stored settings into the fields, fills the channel lists and shows the first
        /// input channel and the first output channel. ExpID and objIOConfigSettings must already
        /// be set when this runs.
        /// </summary>
        private void FrmFLD_HS_Load(object sender, EventArgs e)
        {
            // The values are copied into fields so that edits stay local until Confirm, and a
            // close copies them back later.
            blConfirmFlag = objIOConfigSettings.ConfirmFlag;
            objIOConfigSettings.btExpCode = (byte)ExpID;
            

            // Input settings: mode, preset, output-after-preset choice, reset input and edge, for
            // channels 1 to 4.
            this.iHSCInputChannel1 = objIOConfigSettings.usHSCConfigCH1;
            this.iHSCInputChannel2 = objIOConfigSettings.usHSCConfigCH2;
            this.iHSCInputChannel3 = objIOConfigSettings.usHSCConfigCH3;
            this.iHSCInputChannel4 = objIOConfigSettings.usHSCConfigCH4;

            this.uiPresetHSCInputChannel1 = objIOConfigSettings.uiHSCPresetCH1;
            this.uiPresetHSCInputChannel2 = objIOConfigSettings.uiHSCPresetCH2;
            this.uiPresetHSCInputChannel3 = objIOConfigSettings.uiHSCPresetCH3;
            this.uiPresetHSCInputChannel4 = objIOConfigSettings.uiHSCPresetCH4;

            this.iOutputAfterPresetHSCInputChannel1 = objIOConfigSettings.usOutputAfterPresetHSCInputCH1;
            this.iOutputAfterPresetHSCInputChannel2 = objIOConfigSettings.usOutputAfterPresetHSCInputCH2;
            this.iPhysicalResetInputHSCInputChannel1 = objIOConfigSettings.usPhysicalResetInputHSCInputCH1;
            this.iPhysicalResetInputHSCInputChannel2 = objIOConfigSettings.usPhysicalResetInputHSCInputCH2;
            this.iEdgeHSCInputChannel1 = objIOConfigSettings.usEdgeHSCInputCH1;
            this.iEdgeHSCInputChannel2 = objIOConfigSettings.usEdgeHSCInputCH2;

            this.iOutputAfterPresetHSCInputChannel3 = objIOConfigSettings.usOutputAfterPresetHSCInputCH3;
            this.iOutputAfterPresetHSCInputChannel4 = objIOConfigSettings.usOutputAfterPresetHSCInputCH4;
            this.iPhysicalResetInputHSCInputChannel3 = objIOConfigSettings.usPhysicalResetInputHSCInputCH3;
            this.iPhysicalResetInputHSCInputChannel4 = objIOConfigSettings.usPhysicalResetInputHSCInputCH4;
            this.iEdgeHSCInputChannel3 = objIOConfigSettings.usEdgeHSCInputCH3;
            this.iEdgeHSCInputChannel4 = objIOConfigSettings.usEdgeHSCInputCH4; 

            // Output settings for channels 1 and 2: the mode index, one frequency register per
            // mode, and the fixed-pulse, on-duty and pulse-count values.
            this.iPWMOutputChannel1 = objIOConfigSettings.usPWMConfigCH1;
            this.iPWMOutputChannel2 = objIOConfigSettings.usPWMConfigCH2;
            this.iFreqRegCCWModePWMOutputChannel1 = objIOConfigSettings.uiFreqRegCCWCH1;
            this.iFreqRegCCWModePWMOutputChannel2 = objIOConfigSettings.uiFreqRegCCWCH2;
            this.iFreqRegNormalModePWMOutputChannel1 = objIOConfigSettings.uiFreqRegNormlModeCH1;
            this.iFreqRegNormalModePWMOutputChannel2 = objIOConfigSettings.uiFreqRegNormlModeCH2;
            this.iFreqRegPulseDIRModePWMOutputChannel1 = objIOConfigSettings.uiFreqRegPulseDIRModeCH1;
            this.iFreqRegPulseDIRModePWMOutputChannel2 = objIOConfigSettings.uiFreqRegPulseDIRModeCH2;
            this.iMinFrequencyPWMOutputChannel1 = objIOConfigSettings.uiMinFreeqCH1;
            this.iMinFrequencyPWMOutputChannel2 = objIOConfigSettings.uiMinFreeqCH2;
            this.iMaxFrequencyPWMOutputChannel1 = objIOConfigSettings.uiMaxFreeqCH1;
            this.iMaxFrequencyPWMOutputChannel2 = objIOConfigSettings.uiMaxFreeqCH2;
            this.uiOnDutyRegisterPWMOutputChannel1 = objIOConfigSettings.uiOnDutyCH1;
            this.uiOnDutyRegisterPWMOutputChannel2 = objIOConfigSettings.uiOnDutyCH2;
            this.iAccelerationTimePWMOutputChannel1 = objIOConfigSettings.usAcclrnTimeCH1;
            this.iAccelerationTimePWMOutputChannel2 = objIOConfigSettings.usAcclrnTimeCH2;
            this.iDeaccelerationTimePWMOutputChannel1 = objIOConfigSettings.usDeAcclrnTimeCH1;
            this.iDeaccelerationTimePWMOutputChannel2 = objIOConfigSettings.usDeAcclrnTimeCH2;
            this.uiTotalPulsesPWMOutputChannel1 = objIOConfigSettings.uiTotalPulseCountCH1;
            this.uiTotalPulsesPWMOutputChannel2 = objIOConfigSettings.uiTotalPulseCountCH2;
            this.iChkBoxDownloadConfig = objIOConfigSettings.uiChkBoxDownloadConfig;

            // The output channel list is refilled below from the XML rows. Clearing
            // cmbConfigOutput removes any mode list built earlier.
            cmbChannelOutputConfig.Items.Clear();
            cmbConfigOutput.Items.Clear();
            // Gives the three fixed dropdowns a valid selection before any channel is loaded. The
            // selection stays if no channel branch below matches.
            cmbForceOutput.SelectedIndex = 0;
            cmbphysicalResetInput.SelectedIndex = 0;
            cmbEdge.SelectedIndex = 0;

            // A missing table means the XML did not load. Close is queued with BeginInvoke, so it
            // runs only after this handler returns.
            DataTable dt = dsDigitalExpanInfo.Tables["ExpChannel"];
            if (dt == null)
            {
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }
            // Rows for this ExpID are added in table order. Rows with IOType "1" become input
            // channels and every other IOType becomes an output channel, each named "Channel" plus
            // the Channel column; a row with Channel 3 gives "Channel3".
            DataRow[] dr = dt.Select("ExpId ='" + ExpID.ToString() + "'");
            foreach (DataRow row in dr)
            {
                if (row["IOType"].ToString() == "1")
                    cmbChannelInputConfig.Items.Add("Channel" + row["Channel"].ToString());
                else
                    cmbChannelOutputConfig.Items.Add("Channel" + row["Channel"].ToString());
            }
            // Index 0 needs at least one input row and one output row for this ExpID, otherwise
            // SelectedIndex throws ArgumentOutOfRangeException. Setting it fires the channel
            // handlers, which build cmbConfigInput and cmbConfigOutput; the blocks below rely on
            // those lists already existing.
            cmbChannelInputConfig.SelectedIndex = 0;
            cmbChannelOutputConfig.SelectedIndex = 0;

            // Reapplies the stored values of the shown input channel, as its handler already did.
            // Each stored index must lie inside its list, or the SelectedIndex assignment throws.
            if (cmbChannelInputConfig.Text=="Channel1")
            {
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel1;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel1;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel1;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel1;
                // The uint preset converts implicitly to decimal, and NUDPreset's 0 to 4294967295
                // range accepts every uint.
                this.NUDPreset.Value = this.uiPresetHSCInputChannel1;
            }
            else if (cmbChannelInputConfig.Text == "Channel2")
            {
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel2;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel2;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel2;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel2;
                this.NUDPreset.Value = this.uiPresetHSCInputChannel2;
            }
            else if (cmbChannelInputConfig.Text == "Channel3")
            {
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel3;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel3;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel3;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel3;
                this.NUDPreset.Value = this.uiPresetHSCInputChannel3;
            }
            else if (cmbChannelInputConfig.Text == "Channel4")
            {
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel4;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel4;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel4;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel4;
                this.NUDPreset.Value = this.uiPresetHSCInputChannel4;
            }

            // Loads every output parameter of the first output channel, not only those of its
            // mode. Each hidden panel then already holds the stored value when the user switches
            // mode.
            if (cmbChannelOutputConfig.Text == "Channel1")
            {
                this.cmbConfigOutput.SelectedIndex = this.iPWMOutputChannel1;
                this.NUDFreqRegCCWMode.Value = this.iFreqRegCCWModePWMOutputChannel1;
                this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel1;
                this.NUDFreqRegPulseMode.Value = this.iFreqRegPulseDIRModePWMOutputChannel1;
                this.NUDMinFreq.Value = this.iMinFrequencyPWMOutputChannel1;
                this.NUDMaxFreq.Value = this.iMaxFrequencyPWMOutputChannel1;
                this.NUDAcclrn.Value = this.iAccelerationTimePWMOutputChannel1;
                this.NUDDeacclrn.Value = this.iDeaccelerationTimePWMOutputChannel1;
                // This assignment throws if the stored on-duty value is above 100, the control's
                // maximum.
                this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel1;
                this.NUDTotalPulse.Value = this.uiTotalPulsesPWMOutputChannel1;
            }
            else if (cmbChannelOutputConfig.Text == "Channel2")
            {
                this.cmbConfigOutput.SelectedIndex = this.iPWMOutputChannel2;
                this.NUDFreqRegCCWMode.Value = this.iFreqRegCCWModePWMOutputChannel2;
                this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel2;
                this.NUDFreqRegPulseMode.Value = this.iFreqRegPulseDIRModePWMOutputChannel2;
                this.NUDMinFreq.Value = this.iMinFrequencyPWMOutputChannel2;
                this.NUDMaxFreq.Value = this.iMaxFrequencyPWMOutputChannel2;
                this.NUDAcclrn.Value = this.iAccelerationTimePWMOutputChannel2;
                this.NUDDeacclrn.Value = this.iDeaccelerationTimePWMOutputChannel2;
                this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel2;
                this.NUDTotalPulse.Value = this.uiTotalPulsesPWMOutputChannel2;
            }

            // The preview is built only after the controls hold the stored values. fillListView
            // switches channels for a moment and then restores them.
            fillListView();
            SetToolTip();
            // Only identifier 1 loads translated captions. Any other value keeps the designer
            // text.
            if (_LanguageIdentifier == 1)
                Getstrings();
        }

        /// <summary>
        /// Replaces captions with translations read from tr-TR\FLDHS.txt under the current
        /// directory. If the file is absent, nothing changes.
        /// </summary>
        private void Getstrings()
        {

            Dictionary<string, string> dic_fldHS = new Dictionary<string, string>();
            List<string> listFldHS = new List<string>();
            string path_wp3 = System.IO.Directory.GetCurrentDirectory() + "\\tr-TR\\FLDHS.txt";
            if (File.Exists(path_wp3))
            {
                using (StreamReader sr = new StreamReader(path_wp3))
                {

                    string strLine;
                    string[] strSp;
                    // Each line has the form key=value. Split('=') gives exactly two parts only
                    // when a line has one '=', so "Close=X" is kept while "A=B=C" and lines
                    // without '=' are skipped.
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        strSp = strLine.Split('=');
                        if (strSp.Length == 2)
                        {
                            // When a key appears twice, the first line wins and later duplicates
                            // are ignored.
                            if (!(dic_fldHS.ContainsKey(strSp[0])))
                                dic_fldHS.Add(strSp[0], strSp[1]);
                        }
                    }
                }
                string valueFldHS = string.Empty; ;
                bool blIsFldHS;
                // Each key is the English caption it replaces. A missing key leaves that caption
                // as the designer set it.
                blIsFldHS = dic_fldHS.TryGetValue("Close", out valueFldHS);
                if (blIsFldHS)
                    btnCloseDigitalConfiguration.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Confirm", out valueFldHS);
                if (blIsFldHS)
                    btnConfirmDigitalConfiguration.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Channels", out valueFldHS);
                if (blIsFldHS)
                {
                    // These checks keep a translation from indexing a list column that does not
                    // exist.
                    if (listView1.Columns != null && listView1.Columns.Count > 0)
                        listView1.Columns[0].Text = valueFldHS;
                }
                // The single "Configuration" entry is used for the second list column and for both
                // Configuration labels.
                blIsFldHS = dic_fldHS.TryGetValue("Configuration", out valueFldHS);
                if (blIsFldHS)
                {
                    if (listView1.Columns != null && listView1.Columns.Count >= 2)
                        listView1.Columns[1].Text = valueFldHS;
                    label9.Text = valueFldHS;
                    label2.Text = valueFldHS;
                }
                blIsFldHS = dic_fldHS.TryGetValue("Preview", out valueFldHS);
                if (blIsFldHS)
                    groupBox1.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("HSC Input", out valueFldHS);
                if (blIsFldHS)
                    grpBoxBaseInputConfig.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("PWM Output", out valueFldHS);
                if (blIsFldHS)
                    grpBoxOutputConfig.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Min Freq.", out valueFldHS);
                if (blIsFldHS)
                    label1.Text = valueFldHS;
                // "Channel" is used for the channel labels in both the input section and the
                // output section.
                blIsFldHS = dic_fldHS.TryGetValue("Channel", out valueFldHS);
                if (blIsFldHS)
                {
                    label10.Text = valueFldHS;
                    label8.Text = valueFldHS;
                }
                blIsFldHS = dic_fldHS.TryGetValue("Preset", out valueFldHS);
                if (blIsFldHS)
                    label3.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Max Freq.", out valueFldHS);
                if (blIsFldHS)
                    label4.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Accln. Time", out valueFldHS);
                if (blIsFldHS)
                    label5.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Dccln. Time", out valueFldHS);
                if (blIsFldHS)
                    label6.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Total Pulses", out valueFldHS);
                if (blIsFldHS)
                    label7.Text = valueFldHS;

                blIsFldHS = dic_fldHS.TryGetValue("Edge", out valueFldHS);
                if (blIsFldHS)
                    lblEdge.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Output (Preset)", out valueFldHS);
                if (blIsFldHS)
                    lblForceOutput.Text = valueFldHS;
                // The same translation goes to the Frequency Register label on each of the three
                // panels that have one.
                blIsFldHS = dic_fldHS.TryGetValue("Frequency Register", out valueFldHS);
                if (blIsFldHS)
                {
                    lblFreqRegister.Text = valueFldHS;
                    lblFreqRegNormalMode.Text = valueFldHS;
                    lblFreqRegPulseMode.Text = valueFldHS;
                }

                blIsFldHS = dic_fldHS.TryGetValue("On Duty Register", out valueFldHS);
                if (blIsFldHS)
                    lblOnDutyReg.Text = valueFldHS;
                blIsFldHS = dic_fldHS.TryGetValue("Reset Input", out valueFldHS);
                if (blIsFldHS)
                    lblPhysicalResetInput.Text = valueFldHS;

               

            }
        }

        /// <summary>
        /// The tooltip texts state the ranges set in the designer. The decimal int[] {-1,0,0,0}
        /// maximum on NUDPreset and NUDTotalPulse is 4294967295, and the frequency boxes reach
        /// -2147483647 because their minimum is 2147483647 with the sign bit set. If a range
        /// changes, both places change together.
        /// </summary>
        public void SetToolTip()
        {
            toolTipNUDPWM.SetToolTip(this.NUDPreset, "0 to 4294967295");
            toolTipNUDPWM.SetToolTip(this.NUDFreqRegCCWMode, "-2147483647 to 2147483647");
            toolTipNUDPWM.SetToolTip(this.NUDMinFreq, "-2147483647 to 2147483647");
            toolTipNUDPWM.SetToolTip(this.NUDMaxFreq, "-2147483647 to 2147483647");
            toolTipNUDPWM.SetToolTip(this.NUDTotalPulse, "0 to 4294967295");
            toolTipNUDPWM.SetToolTip(this.NUDAcclrn, "0 to 65535");
            toolTipNUDPWM.SetToolTip(this.NUDDeacclrn, "0 to 65535");
            toolTipNUDPWM.SetToolTip(this.NUDFreqRegNormalmode, "-2147483647 to 2147483647");
            // NUDOnDutyRegNormalMode keeps the NumericUpDown default range of 0 to 100.
            toolTipNUDPWM.SetToolTip(this.NUDOnDutyRegNormalMode, "0 to 100");
            toolTipNUDPWM.SetToolTip(this.NUDFreqRegPulseMode, "-2147483647 to 2147483647");
        }

        /// <summary>
        /// Sets the expansion id and returns it. It must be called before the form loads, because
        /// Load uses ExpID to pick the XML rows and writes it to btExpCode.
        /// </summary>
        public int _expID(int expansionID)
        {
            this.ExpID = expansionID;
            return this.ExpID;
        }

        /// <summary>
        /// Rebuilds the mode list for the input channel just selected and loads that channel's
        /// stored values. Clearing the items drops the selection, so the later SelectedIndex
        /// assignment raises cmbConfigInput_SelectedIndexChanged, which enables or disables the
        /// detail controls.
        /// </summary>
        private void cmbChannelInputConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbConfigInput.BeginUpdate();
            cmbConfigInput.Items.Clear();

            // ExpType rows with IOType "1" supply the input mode names. Output rows are skipped
            // here.
            DataTable dt = dsDigitalExpanInfo.Tables["ExpType"];
            DataRow[] dr = dt.Select("ExpId ='" + ExpID.ToString() + "'");
            foreach (DataRow row in dr)
            {
                if (row["IOType"].ToString() == "1")
                    cmbConfigInput.Items.Add(row["Type"].ToString());
                else if (row["IOType"].ToString() == "2")
                {
                    // Do nothing....................
                }
            }

            // A channel text outside Channel1 to Channel4 leaves the new list with no selection.
            if (cmbChannelInputConfig.Text == "Channel1")
            {
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel1;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel1;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel1;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel1;
                this.NUDPreset.Value = this.uiPresetHSCInputChannel1;
            }
            else if (cmbChannelInputConfig.Text == "Channel2")
            {
                // Channels 2 and 4 offer only two modes, so their list is replaced. A stored index
                // above 1 for these channels throws on the next line.
                cmbConfigInput.Items.Clear();
                cmbConfigInput.Items.Add("Not Defined");
                cmbConfigInput.Items.Add("Single phase Up-Counter Mode");
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel2;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel2;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel2;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel2;
                this.NUDPreset.Value = this.uiPresetHSCInputChannel2;
            }
            else if (cmbChannelInputConfig.Text == "Channel3")
            {
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel3;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel3;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel3;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel3;
                this.NUDPreset.Value = this.uiPresetHSCInputChannel3;
            }
            else if (cmbChannelInputConfig.Text == "Channel4")
            {
                cmbConfigInput.Items.Clear();
                cmbConfigInput.Items.Add("Not Defined");
                cmbConfigInput.Items.Add("Single phase Up-Counter Mode");
                this.cmbConfigInput.SelectedIndex = this.iHSCInputChannel4;
                this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel4;
                this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel4;
                this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel4;
                this.NUDPreset.Value = this.uiPresetHSCInputChannel4;
            }
            cmbConfigInput.EndUpdate();
        }

        /// <summary>
        /// Index 0 is the first mode, which is "Not Defined" in the fixed two-item lists. It
        /// disables the edge, output and reset choices and resets them to index 0; NUDPreset is
        /// disabled too but keeps its value.
        /// </summary>
        private void cmbConfigInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbConfigInput.SelectedIndex == 0)
            {
                this.cmbEdge.Enabled = false;
                this.cmbForceOutput.Enabled = false;
                this.cmbphysicalResetInput.Enabled = false;
                this.NUDPreset.Enabled = false;
                this.cmbEdge.SelectedIndex = 0;
                this.cmbForceOutput.SelectedIndex = 0;
                this.cmbphysicalResetInput.SelectedIndex = 0;
            }
            else
            {
                // Any other index, including -1 when the list has just been cleared, enables the
                // detail controls.
                this.cmbEdge.Enabled = true;
                this.cmbForceOutput.Enabled = true;
                this.cmbphysicalResetInput.Enabled = true;
                this.NUDPreset.Enabled = true;
                // These defaults (edge 0, output 0, reset 1) remain only when the channel text
                // matches none of Channel1 to Channel4. Otherwise the stored values just below
                // replace them.
                this.cmbEdge.SelectedIndex = 0;
                this.cmbForceOutput.SelectedIndex = 0;
                this.cmbphysicalResetInput.SelectedIndex = 1;
                // The stored values are reapplied, so reselecting a mode shows the channel's saved
                // details rather than the defaults.
                if (cmbChannelInputConfig.Text == "Channel1")
                {
                    this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel1;
                    this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel1;
                    this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel1;
                    this.NUDPreset.Value = this.uiPresetHSCInputChannel1;
                }
                else if (cmbChannelInputConfig.Text == "Channel2")
                {
                    this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel2;
                    this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel2;
                    this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel2;
                    this.NUDPreset.Value = this.uiPresetHSCInputChannel2;
                }
                else if (cmbChannelInputConfig.Text == "Channel3")
                {
                    this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel3;
                    this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel3;
                    this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel3;
                    this.NUDPreset.Value = this.uiPresetHSCInputChannel3;
                }
                else if (cmbChannelInputConfig.Text == "Channel4")
                {
                    this.cmbForceOutput.SelectedIndex = this.iOutputAfterPresetHSCInputChannel4;
                    this.cmbphysicalResetInput.SelectedIndex = this.iPhysicalResetInputHSCInputChannel4;
                    this.cmbEdge.SelectedIndex = this.iEdgeHSCInputChannel4;
                    this.NUDPreset.Value = this.uiPresetHSCInputChannel4;
                }
            }
        }

        /// <summary>
        /// The first output channel (index 0) takes its modes from the ExpType rows with IOType
        /// "2". Any other output channel gets the fixed Not Defined / Normal Mode pair, so its
        /// stored index must be 0 or 1. Only the mode and the normal-mode registers are reloaded
        /// here; cmbConfigOutput_SelectedIndexChanged fills in the rest.
        /// </summary>
        private void cmbChannelOutputConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbConfigOutput.BeginUpdate();
            cmbConfigOutput.Items.Clear();

            if (cmbChannelOutputConfig.SelectedIndex == 0)
            {
                DataTable dt = dsDigitalExpanInfo.Tables["ExpType"];
                DataRow[] dr = dt.Select("ExpId ='" + ExpID.ToString() + "'");
                foreach (DataRow row in dr)
                {
                    if (row["IOType"].ToString() == "1")
                    {
                        // Do nothing....................
                    }
                    else if (row["IOType"].ToString() == "2")
                        cmbConfigOutput.Items.Add(row["Type"].ToString());
                }
              
                    // The channel is matched by its text, so channel index 0 still loads the
                    // values of whichever channel name it shows.
                    if (cmbChannelOutputConfig.Text == "Channel1")
                    {
                        cmbConfigOutput.SelectedIndex = this.iPWMOutputChannel1;
                        this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel1;
                        this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel1;
                    }
                    else if (cmbChannelOutputConfig.Text == "Channel2")
                    {
                        cmbConfigOutput.SelectedIndex = this.iPWMOutputChannel2;
                        this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel2;
                        this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel2;
                    }
            }
            else
            {
                // The pair is added in this order, so index 0 is Not Defined and index 1 is Normal
                // Mode, which is what the channel 2 checks elsewhere expect.
                cmbConfigOutput.Items.Add("Not Defined");
                cmbConfigOutput.Items.Add("Normal Mode");
                if (cmbChannelOutputConfig.Text == "Channel1")
                {
                    cmbConfigOutput.SelectedIndex = this.iPWMOutputChannel1;
                    this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel1;
                    this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel1;
                }
                else if (cmbChannelOutputConfig.Text == "Channel2")
                {
                    cmbConfigOutput.SelectedIndex = this.iPWMOutputChannel2;
                    this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel2;
                    this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel2;
                }
            }
            
            cmbConfigOutput.EndUpdate();

        }

        /// <summary>
        /// Loads the stored values for the chosen mode and shows that mode's panel. The five mode
        /// panels share the same bounds inside grpBoxOutputConfig, so the chosen one is brought to
        /// the front over the others.
        /// </summary>
        private void cmbConfigOutput_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbChannelOutputConfig.Text == "Channel1")
            {
                // Indexes map to modes by list position: 1 reloads the CW-CCW register, 3 the
                // normal-mode register and 4 the Pulse-DIR register. The panel choice below goes
                // by item text, so the two agree only while the ExpType rows keep that order.
                if (cmbConfigOutput.SelectedIndex == 1)
                    this.NUDFreqRegCCWMode.Value = this.iFreqRegCCWModePWMOutputChannel1;
                else if (cmbConfigOutput.SelectedIndex == 3)
                    this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel1;
                else if (cmbConfigOutput.SelectedIndex == 4)
                    this.NUDFreqRegPulseMode.Value = this.iFreqRegPulseDIRModePWMOutputChannel1;
                // The fixed-pulse and on-duty values are reloaded whatever the mode of channel 1
                // is, so any unconfirmed edits in those boxes are replaced.
                this.NUDMinFreq.Value = this.iMinFrequencyPWMOutputChannel1;
                this.NUDMaxFreq.Value = this.iMaxFrequencyPWMOutputChannel1;
                this.NUDAcclrn.Value = this.iAccelerationTimePWMOutputChannel1;
                this.NUDDeacclrn.Value = this.iDeaccelerationTimePWMOutputChannel1;
                this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel1;
                this.NUDTotalPulse.Value = this.uiTotalPulsesPWMOutputChannel1;
            }
            else if (cmbChannelOutputConfig.Text == "Channel2")
            {
                // Channel 2 has only Not Defined and Normal Mode, so index 1 is the only case with
                // values to load.
                if (cmbConfigOutput.SelectedIndex == 1)
                {
                    this.NUDFreqRegNormalmode.Value = this.iFreqRegNormalModePWMOutputChannel2;
                    this.NUDOnDutyRegNormalMode.Value = this.uiOnDutyRegisterPWMOutputChannel2;
                }
            }

            // Panels are matched by the displayed mode text. A mode name not listed here leaves
            // the panels as they were.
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
                // Only this branch also hides and disables grpBoxPulseMode. In the other branches,
                // BringToFront keeps the chosen panel above it.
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
                grpBoxPulseMode.Enabled = false;

            }

        }

        /// <summary>
        /// Opens Help.chm from the current directory.
        /// </summary>
        private void btnHelpDigitalConfiguration_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Directory.GetCurrentDirectory() + "\\Help.chm");
        }

        /// <summary>
        /// Writes the fields back to objIOConfigSettings if Confirm was pressed, then closes.
        /// FormClosed runs the same write-back, so closing through the window frame keeps the
        /// confirmed values too.
        /// </summary>
        private void btnCloseDigitalConfiguration_Click(object sender, EventArgs e)
        {
            if (DirtyFlag == true)
            {
                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
                objIOConfigSettings.btExpCode = (byte)ExpID;


                // A ushort cast in unchecked code keeps the low 16 bits, so 65536 would become 0.
                // The values here are combo indexes and times capped at 65535, which fit.
                objIOConfigSettings.usHSCConfigCH1 = (ushort)this.iHSCInputChannel1;
                objIOConfigSettings.usHSCConfigCH2 = (ushort)this.iHSCInputChannel2;
                objIOConfigSettings.usHSCConfigCH3 = (ushort)this.iHSCInputChannel3;
                objIOConfigSettings.usHSCConfigCH4 = (ushort)this.iHSCInputChannel4;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH1 = (ushort)this.iOutputAfterPresetHSCInputChannel1;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH1 = (ushort)this.iPhysicalResetInputHSCInputChannel1;
                objIOConfigSettings.usEdgeHSCInputCH1 = (ushort)this.iEdgeHSCInputChannel1;
                objIOConfigSettings.uiHSCPresetCH1 = this.uiPresetHSCInputChannel1;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH2 = (ushort)this.iOutputAfterPresetHSCInputChannel2;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH2 = (ushort)this.iPhysicalResetInputHSCInputChannel2;
                objIOConfigSettings.usEdgeHSCInputCH2 = (ushort)this.iEdgeHSCInputChannel2;
                objIOConfigSettings.uiHSCPresetCH2 = this.uiPresetHSCInputChannel2;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH3 = (ushort)this.iOutputAfterPresetHSCInputChannel3;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH3 = (ushort)this.iPhysicalResetInputHSCInputChannel3;
                objIOConfigSettings.usEdgeHSCInputCH3 = (ushort)this.iEdgeHSCInputChannel3;
                objIOConfigSettings.uiHSCPresetCH3 = this.uiPresetHSCInputChannel3;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH4 = (ushort)this.iOutputAfterPresetHSCInputChannel4;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH4 = (ushort)this.iPhysicalResetInputHSCInputChannel4;
                objIOConfigSettings.usEdgeHSCInputCH4 = (ushort)this.iEdgeHSCInputChannel4;
                objIOConfigSettings.uiHSCPresetCH4 = this.uiPresetHSCInputChannel4;

                objIOConfigSettings.usPWMConfigCH1 = (ushort)this.iPWMOutputChannel1;
                objIOConfigSettings.usPWMConfigCH2 = (ushort)this.iPWMOutputChannel2;
                // Frequency registers, limits, on-duty values and pulse counts are copied without
                // casts.
                objIOConfigSettings.uiFreqRegCCWCH1 = this.iFreqRegCCWModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegCCWCH2 = this.iFreqRegCCWModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegNormlModeCH1 = this.iFreqRegNormalModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegNormlModeCH2 = this.iFreqRegNormalModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH1 = this.iFreqRegPulseDIRModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH2 = this.iFreqRegPulseDIRModePWMOutputChannel2;
                objIOConfigSettings.uiMinFreeqCH1 = this.iMinFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMinFreeqCH2 = this.iMinFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiMaxFreeqCH1 = this.iMaxFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMaxFreeqCH2 = this.iMaxFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiOnDutyCH1 = this.uiOnDutyRegisterPWMOutputChannel1;
                objIOConfigSettings.uiOnDutyCH2 = this.uiOnDutyRegisterPWMOutputChannel2;
                objIOConfigSettings.usAcclrnTimeCH1 = (ushort)this.iAccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usAcclrnTimeCH2 = (ushort)this.iAccelerationTimePWMOutputChannel2;
                objIOConfigSettings.usDeAcclrnTimeCH1 = (ushort)this.iDeaccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usDeAcclrnTimeCH2 = (ushort)this.iDeaccelerationTimePWMOutputChannel2;
                objIOConfigSettings.uiTotalPulseCountCH1 = this.uiTotalPulsesPWMOutputChannel1;
                objIOConfigSettings.uiTotalPulseCountCH2 = this.uiTotalPulsesPWMOutputChannel2;
                // Returns the download setting read in Load, unchanged.
                objIOConfigSettings.uiChkBoxDownloadConfig = (ushort)this.iChkBoxDownloadConfig;
            }
            this.Close();
        }

        /// <summary>
        /// Stores the shown input channel and the shown output channel into the fields, marks the
        /// form dirty, applies the output-channel rule and refreshes the preview. Only the channels
        /// shown are stored, so edits to another channel count only if they were confirmed while
        /// that channel was shown.
        /// </summary>
        private void btnConfirmDigitalConfiguration_Click(object sender, EventArgs e)
        {
            // BeginUpdate holds back redrawing of these lists while their selections change below.
            // The matching EndUpdate calls end the method.
            this.cmbChannelInputConfig.BeginUpdate();
            this.cmbEdge.BeginUpdate();
            this.cmbForceOutput.BeginUpdate();
            this.cmbphysicalResetInput.BeginUpdate();

            // DirtyFlag now lets any close write back, and blConfirmFlag reaches the settings
            // object as ConfirmFlag.
            DirtyFlag = true;
            blConfirmFlag = true;
            if (cmbChannelInputConfig.Text == "Channel1")
                this.iHSCInputChannel1 = cmbConfigInput.SelectedIndex;
            else if (cmbChannelInputConfig.Text == "Channel2")
                this.iHSCInputChannel2 = cmbConfigInput.SelectedIndex;
            else if (cmbChannelInputConfig.Text == "Channel3")
                this.iHSCInputChannel3 = cmbConfigInput.SelectedIndex;
            else if (cmbChannelInputConfig.Text == "Channel4")
                this.iHSCInputChannel4 = cmbConfigInput.SelectedIndex;

                // The output mode index is stored before the rule check below, which reads these
                // fields.
                if (this.cmbChannelOutputConfig.Text == "Channel1")
                    this.iPWMOutputChannel1 = this.cmbConfigOutput.SelectedIndex;
                else if (this.cmbChannelOutputConfig.Text == "Channel2")
                    this.iPWMOutputChannel2 = this.cmbConfigOutput.SelectedIndex;

                if (this.cmbChannelInputConfig.Text=="Channel1")
                {
                    this.iOutputAfterPresetHSCInputChannel1 = this.cmbForceOutput.SelectedIndex;
                    this.iPhysicalResetInputHSCInputChannel1 = this.cmbphysicalResetInput.SelectedIndex;
                    this.iEdgeHSCInputChannel1 = this.cmbEdge.SelectedIndex;
                    // The (uint) cast of the decimal Value fits, because NUDPreset's range is 0 to
                    // 4294967295.
                    this.uiPresetHSCInputChannel1 = (uint)this.NUDPreset.Value;   
                }
                else if (this.cmbChannelInputConfig.Text == "Channel2")
                {
                    this.iOutputAfterPresetHSCInputChannel2 = this.cmbForceOutput.SelectedIndex;
                    this.iPhysicalResetInputHSCInputChannel2 = this.cmbphysicalResetInput.SelectedIndex;
                    this.iEdgeHSCInputChannel2 = this.cmbEdge.SelectedIndex;
                    this.uiPresetHSCInputChannel2 = (uint)this.NUDPreset.Value;
                }
                else if (this.cmbChannelInputConfig.Text == "Channel3")
                {
                    this.iOutputAfterPresetHSCInputChannel3 = this.cmbForceOutput.SelectedIndex;
                    this.iPhysicalResetInputHSCInputChannel3 = this.cmbphysicalResetInput.SelectedIndex;
                    this.iEdgeHSCInputChannel3 = this.cmbEdge.SelectedIndex;
                    this.uiPresetHSCInputChannel3 = (uint)this.NUDPreset.Value;
                }
                else if (this.cmbChannelInputConfig.Text == "Channel4")
                {
                    this.iOutputAfterPresetHSCInputChannel4 = this.cmbForceOutput.SelectedIndex;
                    this.iPhysicalResetInputHSCInputChannel4 = this.cmbphysicalResetInput.SelectedIndex;
                    this.iEdgeHSCInputChannel4 = this.cmbEdge.SelectedIndex;
                    this.uiPresetHSCInputChannel4 = (uint)this.NUDPreset.Value;
                }

                if (this.cmbChannelOutputConfig.Text == "Channel1")
                {
                    // Only the frequency register of the displayed mode is taken; the other modes
                    // keep their stored values. Minimum and maximum frequency, the two times,
                    // on-duty and pulse count are taken whatever the mode is.
                    if (this.cmbConfigOutput.Text == "CW-CCW Mode")
                        this.iFreqRegCCWModePWMOutputChannel1 = (int)this.NUDFreqRegCCWMode.Value;
                    else if (this.cmbConfigOutput.Text == "Normal Mode")
                        this.iFreqRegNormalModePWMOutputChannel1 = (int)this.NUDFreqRegNormalmode.Value;
                    else if (this.cmbConfigOutput.Text == "Pulse-DIR Mode")
                        this.iFreqRegPulseDIRModePWMOutputChannel1 = (int)this.NUDFreqRegPulseMode.Value;
                    this.iMinFrequencyPWMOutputChannel1 = (int)this.NUDMinFreq.Value;
                    this.iMaxFrequencyPWMOutputChannel1 = (int)this.NUDMaxFreq.Value;
                    this.iAccelerationTimePWMOutputChannel1 = (int)this.NUDAcclrn.Value;
                    this.iDeaccelerationTimePWMOutputChannel1 = (int)this.NUDDeacclrn.Value;
                    this.uiOnDutyRegisterPWMOutputChannel1 = (uint)this.NUDOnDutyRegNormalMode.Value;
                    this.uiTotalPulsesPWMOutputChannel1 = (uint)this.NUDTotalPulse.Value;
                }
                else if (this.cmbChannelOutputConfig.Text == "Channel2")
                {
                    if (this.cmbConfigOutput.Text == "CW-CCW Mode")
                        this.iFreqRegCCWModePWMOutputChannel2 = (int)this.NUDFreqRegCCWMode.Value;
                    else if (this.cmbConfigOutput.Text == "Normal Mode")
                        this.iFreqRegNormalModePWMOutputChannel2 = (int)this.NUDFreqRegNormalmode.Value;
                    else if (this.cmbConfigOutput.Text == "Pulse-DIR Mode")
                        this.iFreqRegPulseDIRModePWMOutputChannel2 = (int)this.NUDFreqRegPulseMode.Value;
                    this.iMinFrequencyPWMOutputChannel2 = (int)this.NUDMinFreq.Value;
                    this.iMaxFrequencyPWMOutputChannel2 = (int)this.NUDMaxFreq.Value;
                    this.iAccelerationTimePWMOutputChannel2 = (int)this.NUDAcclrn.Value;
                    this.iDeaccelerationTimePWMOutputChannel2 = (int)this.NUDDeacclrn.Value;
                    this.uiOnDutyRegisterPWMOutputChannel2 = (uint)this.NUDOnDutyRegNormalMode.Value;
                    this.uiTotalPulsesPWMOutputChannel2 = (uint)this.NUDTotalPulse.Value;
                }

            // Rule for the output channels. When channel 1 is shown with mode index 1 or 4,
            // channel 2 must be at index 0 or 3, otherwise channel 1 drops to 0. For example,
            // channel 1 set to 4 while channel 2 is stored at 1 shows the message, selects index 0
            // in the list and stores 0 for channel 1.
            if (this.cmbChannelOutputConfig.SelectedIndex == 0)
            {
                if (this.iPWMOutputChannel1 == 1 || this.iPWMOutputChannel1 == 4)
                {
                    if (!(this.iPWMOutputChannel2 == 0 || this.iPWMOutputChannel2 == 3))
                    {
                        MessageBox.Show("If any of the Channel is configured as CW-CCW mode or Pulse DIR mode then other channel can not be configured.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Selecting index 0 fires cmbConfigOutput_SelectedIndexChanged, which
                        // swaps the panel to match the first mode in the list.
                        this.cmbConfigOutput.SelectedIndex = 0;
                        this.iPWMOutputChannel1 = 0;
                    }
                }
            }
            // The reverse check from channel 2. Its index 1 is kept only when channel 1 is at 0, 2
            // or 3; with channel 1 at 1 or 4, the message appears and channel 2 goes back to 0.
            if (this.cmbChannelOutputConfig.SelectedIndex == 1 && this.iPWMOutputChannel2 == 1)
            {
                if (this.iPWMOutputChannel1 != 0 && this.iPWMOutputChannel1 != 2 && this.iPWMOutputChannel1 != 3)
                {
                    MessageBox.Show("If any of the Channel is configured as CW-CCW mode or Pulse DIR mode then other channel can not be configured.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cmbConfigOutput.SelectedIndex = 0;
                    this.iPWMOutputChannel2 = 0;
                }
            }

            // The preview is rebuilt from the stored fields. Then any selected row is mapped back
            // to the channel lists.
            fillListView();
            listView1_SelectedIndexChanged(sender, e);

            this.cmbChannelInputConfig.EndUpdate();
            this.cmbEdge.EndUpdate();
            this.cmbForceOutput.EndUpdate();
            this.cmbphysicalResetInput.EndUpdate();
        }

        /// <summary>
        /// Maps a preview row to a channel list. Rows follow the ExpChannel rows for this ExpID, so
        /// the row index is also an index into dr. Input rows use it directly, which assumes input
        /// rows come first; output rows subtract the input count, so with 4 inputs, row 5 selects
        /// output index 1.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

            DataTable dt = dsDigitalExpanInfo.Tables["ExpChannel"];
            DataRow[] dr = dt.Select("ExpId ='" + ExpID.ToString() + "'");
            // Nothing happens when no row is selected.
            if (listView1.SelectedIndices.Count > 0)
            {
                // The length and count checks skip a row that has no matching data row or list
                // entry, instead of indexing past the end.
                if (dr.Length > listView1.SelectedIndices[0])
                {
                    if (dr[listView1.SelectedIndices[0]]["IOType"].ToString() == "1")
                    {
                        if (cmbChannelInputConfig.Items.Count > listView1.SelectedIndices[0])
                            cmbChannelInputConfig.SelectedIndex = listView1.SelectedIndices[0];
                    }
                    else if (dr[listView1.SelectedIndices[0]]["IOType"].ToString() == "2")
                    {
                        if (cmbChannelOutputConfig.Items.Count > listView1.SelectedIndices[0] - cmbChannelInputConfig.Items.Count)
                            cmbChannelOutputConfig.SelectedIndex = listView1.SelectedIndices[0] - cmbChannelInputConfig.Items.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the preview with one row per ExpChannel row for this ExpID. Each row is
        /// labelled HSC or PWM plus the channel number, followed by the name of the stored mode.
        /// </summary>
        private void fillListView()
        {
            int id=0, id1 = 0;

            DataTable dt = dsDigitalExpanInfo.Tables["ExpChannel"];
            DataRow[] dr = dt.Select("ExpId ='" + ExpID.ToString() + "'");

            listView1.BeginUpdate();
            // Clearing the items also clears any selection, so the preview starts with no row
            // selected.
            listView1.Items.Clear();
            int temp;
            foreach (DataRow row in dr)
            {
                if (row["IOType"].ToString() == "1")
                {
                    // Mode names depend on the channel, so the channel list is switched to this
                    // row's position to make its handler build that channel's mode list. The
                    // stored index is then read from that list and the previous selection
                    // restored. id counts the input rows seen so far; for channel 2 with
                    // iHSCInputChannel2 = 1, the fixed list gives "Single phase Up-Counter Mode".
                    temp = cmbChannelInputConfig.SelectedIndex;
                    cmbChannelInputConfig.SelectedIndex = id;
                    listView1.Items.Add("HSC Channel" + row["Channel"].ToString());
                    // The row's Channel value picks which stored index is read. A value outside 1
                    // to 4 gives a row with no second column.
                    if (row["Channel"].ToString() == "1")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel1].ToString());
                    if (row["Channel"].ToString() == "2")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel2].ToString());
                    if (row["Channel"].ToString() == "3")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel3].ToString());
                    if (row["Channel"].ToString() == "4")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigInput.Items[iHSCInputChannel4].ToString());
                    // Restoring the selection runs the handler again, which reloads the shown
                    // channel's stored values into the controls and replaces unconfirmed edits.
                    // When id already equalled the old index, the selection never changes and no
                    // event fires.
                    cmbChannelInputConfig.SelectedIndex = temp;
                    id = id + 1;
                }
                else
                {
                    // Same switch-and-restore for outputs, with id1 counting output rows. Only
                    // channels 1 and 2 get a mode name.
                    temp = cmbChannelOutputConfig.SelectedIndex;
                    cmbChannelOutputConfig.SelectedIndex = id1;
                    listView1.Items.Add("PWM Channel" + row["Channel"].ToString());
                    if (row["Channel"].ToString() == "1")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigOutput.Items[iPWMOutputChannel1].ToString());
                    if (row["Channel"].ToString() == "2")
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(cmbConfigOutput.Items[iPWMOutputChannel2].ToString());
                   
                    cmbChannelOutputConfig.SelectedIndex = temp;
                    id1 = id1 + 1;
                }
            }
            // Redrawing resumes only after every row and mode name has been added.
            listView1.EndUpdate();
        }

        private void CheckValidation()
        {
            if (cmbConfigOutput.SelectedText == "CW-CCW Mode" || cmbConfigOutput.SelectedText == "Pulse-DIR Mode")
            {
            }
        }

        /// <summary>
        /// Runs on every close, including the window's own close button. It repeats the Close
        /// button's write-back when Confirm was pressed, so confirmed values reach
        /// objIOConfigSettings however the form is closed.
        /// </summary>
        private void FrmFLD_HS_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DirtyFlag == true)
            {
                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
                objIOConfigSettings.btExpCode = (byte)ExpID;


                objIOConfigSettings.usHSCConfigCH1 = (ushort)this.iHSCInputChannel1;
                objIOConfigSettings.usHSCConfigCH2 = (ushort)this.iHSCInputChannel2;
                objIOConfigSettings.usHSCConfigCH3 = (ushort)this.iHSCInputChannel3;
                objIOConfigSettings.usHSCConfigCH4 = (ushort)this.iHSCInputChannel4;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH1 = (ushort)this.iOutputAfterPresetHSCInputChannel1;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH1 = (ushort)this.iPhysicalResetInputHSCInputChannel1;
                objIOConfigSettings.usEdgeHSCInputCH1 = (ushort)this.iEdgeHSCInputChannel1;
                objIOConfigSettings.uiHSCPresetCH1 = this.uiPresetHSCInputChannel1;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH2 = (ushort)this.iOutputAfterPresetHSCInputChannel2;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH2 = (ushort)this.iPhysicalResetInputHSCInputChannel2;
                objIOConfigSettings.usEdgeHSCInputCH2 = (ushort)this.iEdgeHSCInputChannel2;
                objIOConfigSettings.uiHSCPresetCH2 = this.uiPresetHSCInputChannel2;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH3 = (ushort)this.iOutputAfterPresetHSCInputChannel3;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH3 = (ushort)this.iPhysicalResetInputHSCInputChannel3;
                objIOConfigSettings.usEdgeHSCInputCH3 = (ushort)this.iEdgeHSCInputChannel3;
                objIOConfigSettings.uiHSCPresetCH3 = this.uiPresetHSCInputChannel3;

                objIOConfigSettings.usOutputAfterPresetHSCInputCH4 = (ushort)this.iOutputAfterPresetHSCInputChannel4;
                objIOConfigSettings.usPhysicalResetInputHSCInputCH4 = (ushort)this.iPhysicalResetInputHSCInputChannel4;
                objIOConfigSettings.usEdgeHSCInputCH4 = (ushort)this.iEdgeHSCInputChannel4;
                objIOConfigSettings.uiHSCPresetCH4 = this.uiPresetHSCInputChannel4;

                objIOConfigSettings.usPWMConfigCH1 = (ushort)this.iPWMOutputChannel1;
                objIOConfigSettings.usPWMConfigCH2 = (ushort)this.iPWMOutputChannel2;
                objIOConfigSettings.uiFreqRegCCWCH1 = this.iFreqRegCCWModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegCCWCH2 = this.iFreqRegCCWModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegNormlModeCH1 = this.iFreqRegNormalModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegNormlModeCH2 = this.iFreqRegNormalModePWMOutputChannel2;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH1 = this.iFreqRegPulseDIRModePWMOutputChannel1;
                objIOConfigSettings.uiFreqRegPulseDIRModeCH2 = this.iFreqRegPulseDIRModePWMOutputChannel2;
                objIOConfigSettings.uiMinFreeqCH1 = this.iMinFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMinFreeqCH2 = this.iMinFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiMaxFreeqCH1 = this.iMaxFrequencyPWMOutputChannel1;
                objIOConfigSettings.uiMaxFreeqCH2 = this.iMaxFrequencyPWMOutputChannel2;
                objIOConfigSettings.uiOnDutyCH1 = this.uiOnDutyRegisterPWMOutputChannel1;
                objIOConfigSettings.uiOnDutyCH2 = this.uiOnDutyRegisterPWMOutputChannel2;
                objIOConfigSettings.usAcclrnTimeCH1 = (ushort)this.iAccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usAcclrnTimeCH2 = (ushort)this.iAccelerationTimePWMOutputChannel2;
                objIOConfigSettings.usDeAcclrnTimeCH1 = (ushort)this.iDeaccelerationTimePWMOutputChannel1;
                objIOConfigSettings.usDeAcclrnTimeCH2 = (ushort)this.iDeaccelerationTimePWMOutputChannel2;
                objIOConfigSettings.uiTotalPulseCountCH1 = this.uiTotalPulsesPWMOutputChannel1;
                objIOConfigSettings.uiTotalPulseCountCH2 = this.uiTotalPulsesPWMOutputChannel2;
                objIOConfigSettings.uiChkBoxDownloadConfig = (ushort)this.iChkBoxDownloadConfig;
            }
            this.Close();
        }
    }
}
