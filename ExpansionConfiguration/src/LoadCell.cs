/*
 * Edits two channels of measurement and output settings in a tabbed dialog and hands the results
 * back through the caller's IOConfigurationSetting object. The private channel fields sit between
 * the controls and that object. Load copies the object into the fields and then into the controls.
 * Confirm copies the visible tab's controls into the fields. A tab switch copies the fields back
 * into the newly shown tab. Closing copies the fields into the object. A preview list under the
 * tabs repeats two settings per channel, and clicking one of its rows switches to that row's
 * channel. Labels can optionally be replaced from a Turkish text file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    /// <summary>
    /// Two-channel settings dialog. The caller fills objIOConfigSettings and calls _expID before
    /// showing the form. Values are loaded in Load, kept in the private fields while the dialog is
    /// open, and written back to objIOConfigSettings on close only if Confirm was pressed at least
    /// once.
    /// </summary>
    public class LoadCell : System.Windows.Forms.Form
    {
        #region Variable declaration

        /// <summary>
        /// Only the value 1 has an effect: Load then reads the Turkish label file. Any other value
        /// keeps the designer's English text.
        /// </summary>
        private byte _LanguageIdentifier = 0;

        /// <summary>
        /// Each channel pair holds the last loaded or confirmed value, not the live control state.
        /// The controls are filled from these fields on Load and on a tab switch, and only Confirm
        /// writes the controls back into them.
        /// </summary>
        int iAnalogInputRangeChannel1;
        int iAnalogInputRangeChannel2;

        /// <summary>
        /// Combo indices are kept as int because SelectedIndex is an int. On an empty selection it
        /// is -1, and the closing cast turns that into 65535.
        /// </summary>
        int iGrossNetChannel1;
        int iGrossNetChannel2;

        /// <summary>
        /// The number-box values are kept as uint. The Confirm handler truncates each box's decimal
        /// Value into one of these fields.
        /// </summary>
        uint uiSetPointChanel1;
        uint uiSetPointChanel2;

        uint uiTareWeightChanel1;
        uint uiTareWeightChanel2;

        /// <summary>
        /// The tab handler copies this into its box only when it lies in 2-256. Outside that range,
        /// the box keeps whatever it showed before.
        /// </summary>
        uint uiMovingAverageChannel1;
        uint uiMovingAverageChannel2;

        /// <summary>
        /// The tab handler copies this into its box only when it lies in 4-256.
        /// </summary>
        uint uiCountAverageChannel1;
        uint uiCountAverageChannel2;

        /// <summary>
        /// The boxes for this value allow the full uint range, so any stored value can be assigned
        /// without a range check.
        /// </summary>
        uint uiMaxWtLoadCellChannel1;
        uint uiMaxWtLoadCellChannel2;

        int iOutputOperatingModeChannel1;
        int iOutputOperatingModeChannel2;

        int iWeightConversionMethodChannel1;
        int iWeightConversionMethodChannel2;

        /// <summary>
        /// Starts as the flag passed in through objIOConfigSettings and is set to true by Confirm.
        /// It is returned to the caller only when DirtyFlag is set.
        /// </summary>
        public bool blConfirmFlag;

        /// <summary>
        /// Set by Confirm. While it is false, closing leaves objIOConfigSettings untouched, so
        /// values the user edited but never confirmed are dropped.
        /// </summary>
        public bool DirtyFlag = false;
        /// <summary>
        /// Set only through _expID. It selects the tooltip ranges and the minimum for the averaging
        /// boxes, and it is written back as btExpCode. The default 0 means neither special case
        /// applies.
        /// </summary>
        private int ExpID = 0;
        /// <summary>
        /// This form never reads or writes this instance. All loading and writing back goes through
        /// objIOConfigSettings.
        /// </summary>
        public IOConfigurationSetting IOConfig = new IOConfigurationSetting();
        /// <summary>
        /// Replace this with the caller's settings object before the form loads. Load reads from it
        /// and closing writes into the same instance, which is how values reach the caller.
        /// </summary>
        public IOConfigurationSetting objIOConfigSettings = new IOConfigurationSetting();

        #endregion Variable declaration

        #region Properties

        /// <summary>
        /// A value of 1 has an effect only if it is set before Load runs, because Getstrings is
        /// called from nothing but Load.
        /// </summary>
        public byte LanguageIdentifier
        {
            get { return _LanguageIdentifier; }
            set { _LanguageIdentifier = value; }
        }

        /// <summary>
        /// The channel properties read and write the backing fields directly, with no range check.
        /// Anything set before Load is overwritten, because Load copies every field from
        /// objIOConfigSettings. A value set later reaches the controls only on a tab switch, and it
        /// reaches the caller only if DirtyFlag is set at close.
        /// </summary>
        public int AnalogInputRangeChannel1
        {
            get { return iAnalogInputRangeChannel1; }
            set { iAnalogInputRangeChannel1 = value; }
        }

        public int AnalogInputRangeChannel2
        {
            get { return iAnalogInputRangeChannel2; }
            set { iAnalogInputRangeChannel2 = value; }
        }

        public int GrossNetChannel1
        {
            get { return iGrossNetChannel1; }
            set { iGrossNetChannel1 = value; }
        }

        public int GrossNetChannel2
        {
            get { return iGrossNetChannel2; }
            set { iGrossNetChannel2 = value; }
        }

        /// <summary>
        /// The set-point box has a Maximum of 65535, and the tab handler assigns this value without
        /// a guard. A larger value set here throws ArgumentOutOfRangeException on the next switch
        /// to this channel's tab.
        /// </summary>
        public uint SetPointChanel1
        {
            get { return uiSetPointChanel1; }
            set { uiSetPointChanel1 = value; }
        }

        public uint SetPointChanel2
        {
            get { return uiSetPointChanel2; }
            set { uiSetPointChanel2 = value; }
        }

        public uint TareWeightChanel1
        {
            get { return uiTareWeightChanel1; }
            set { uiTareWeightChanel1 = value; }
        }

        public uint TareWeightChanel2
        {
            get { return uiTareWeightChanel2; }
            set { uiTareWeightChanel2 = value; }
        }

        public uint MovingAverageChannel1
        {
            get { return uiMovingAverageChannel1; }
            set { uiMovingAverageChannel1 = value; }
        }

        public uint MovingAverageChannel2
        {
            get { return uiMovingAverageChannel2; }
            set { uiMovingAverageChannel2 = value; }
        }

        public uint CountAverageChannel1
        {
            get { return uiCountAverageChannel1; }
            set { uiCountAverageChannel1 = value; }
        }

        public uint CountAverageChannel2
        {
            get { return uiCountAverageChannel2; }
            set { uiCountAverageChannel2 = value; }
        }

        public uint MaxWtLoadCellChannel1
        {
            get { return uiMaxWtLoadCellChannel1; }
            set { uiMaxWtLoadCellChannel1 = value; }
        }

        public uint MaxWtLoadCellChannel2
        {
            get { return uiMaxWtLoadCellChannel2; }
            set { uiMaxWtLoadCellChannel2 = value; }
        }

        public int OutputOperatingModeChannel1
        {
            get { return iOutputOperatingModeChannel1; }
            set { iOutputOperatingModeChannel1 = value; }
        }

        public int OutputOperatingModeChannel2
        {
            get { return iOutputOperatingModeChannel2; }
            set { iOutputOperatingModeChannel2 = value; }
        }

        public int WeightConversionMethodChannel1
        {
            get { return iWeightConversionMethodChannel1; }
            set { iWeightConversionMethodChannel1 = value; }
        }

        public int WeightConversionMethodChannel2
        {
            get { return iWeightConversionMethodChannel2; }
            set { iWeightConversionMethodChannel2 = value; }
        }

        #endregion Properties

        #region Form Controls

        /// <summary>
        /// Tab index 0 is channel 1 and index 1 is channel 2. The Confirm handler, the tab handler
        /// and the preview-row handler all branch on these two numbers.
        /// </summary>
        private System.Windows.Forms.TabControl tabCntrlLoadCell;
        private System.Windows.Forms.TabPage tabPageChannel1;
        private System.Windows.Forms.TabPage tabPageChannel2;

        /// <summary>
        /// The channel 1 and channel 2 controls are identical sets with the same positions, each on
        /// its own tab page. Each pair of handlers mirrors the other, with the CH1 or CH2 controls
        /// swapped.
        /// </summary>
        private System.Windows.Forms.Label lblGmCH1;
        private System.Windows.Forms.NumericUpDown NUDTare_WeightCH1;
        private System.Windows.Forms.Label lblTareWeightCH1;
        private System.Windows.Forms.Button btnCloseCH1;
        private System.Windows.Forms.Button btnConfirmChanel1;
        private System.Windows.Forms.NumericUpDown NUDCount_AveragesCH1;
        private System.Windows.Forms.NumericUpDown NUDMoving_AveragesCH1;
        private System.Windows.Forms.NumericUpDown NUDSetPointCH1;
        private System.Windows.Forms.ComboBox cmbGrossNetCH1;
        private System.Windows.Forms.ComboBox cmbWtConvrsionMethodCH1;
        private System.Windows.Forms.ComboBox cmbOutptOperatingModeCH1;
        private System.Windows.Forms.ComboBox cmbAnalogInptRangeCH1;
        private System.Windows.Forms.Label lblWeightConversnModeCH1;
        private System.Windows.Forms.Label lblOutputOperatingModeCH1;
        private System.Windows.Forms.Label lblCount_AverageCH1;
        private System.Windows.Forms.Label lblGrossOrNetCH1;
        private System.Windows.Forms.Label lblMaxWtLCellCH1;
        private System.Windows.Forms.Label lblMovingAverageCH1;
        private System.Windows.Forms.Label lblSetPointCH1;
        private System.Windows.Forms.Label lblAnalogInputRangeCH1;
        private System.Windows.Forms.Label lblGmCH2;
        private System.Windows.Forms.NumericUpDown NUDTare_WeightCH2;
        private System.Windows.Forms.Label lblTareWeightCH2;
        private System.Windows.Forms.Button btnCloseCH2;
        private System.Windows.Forms.Button btnConfirmChanel2;
        private System.Windows.Forms.NumericUpDown NUDCount_AveragesCH2;
        private System.Windows.Forms.NumericUpDown NUDMoving_AveragesCH2;
        private System.Windows.Forms.NumericUpDown NUDSetPointCH2;
        private System.Windows.Forms.ComboBox cmbGrossNetCH2;
        private System.Windows.Forms.ComboBox cmbWtConvrsionMethodCH2;
        private System.Windows.Forms.ComboBox cmbOutptOperatingModeCH2;
        private System.Windows.Forms.ComboBox cmbAnalogInptRangeCH2;
        private System.Windows.Forms.Label lblWeightConversnModeCH2;
        private System.Windows.Forms.Label lblOutputOperatingModeCH2;
        private System.Windows.Forms.Label lblCount_AverageCH2;
        private System.Windows.Forms.Label lblGrossOrNetCH2;
        private System.Windows.Forms.Label lblMovingAverageCH2;
        private System.Windows.Forms.Label lblSetPointCH2;
        private System.Windows.Forms.Label lblAnalogInputRangeCH2;
        private System.Windows.Forms.NumericUpDown NUDMaxWtLoadCellCH1;
        private System.Windows.Forms.NumericUpDown NUDMaxWtLoadCellCH2;
        private System.Windows.Forms.Label lblMaxWtLCellCH2;
        /// <summary>
        /// This holds exactly the four rows that fillListView adds. The row order is what the
        /// row-selection handler relies on.
        /// </summary>
        private System.Windows.Forms.ListView listViewLoadCellExp;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// This is created with the components container, so Dispose frees it along with the
        /// container.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipNUDPWM;
        private System.Windows.Forms.Label lblGmMaxWtLoadCellCH1;
        private System.Windows.Forms.Label lblGmMaxWtLoadCellCH2;

        #endregion Form Controls

        #region Form Events

        /// <summary>
        /// The designer setup wires all the event handlers, so none of them runs before
        /// InitializeComponent.
        /// </summary>
        public LoadCell()
        {
            InitializeComponent();

            //setting double buffer to true
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Fills the fields and both tabs from the settings object, then builds the preview, sets
        /// the tooltips and optionally translates. Each NumericUpDown assignment that changes a
        /// box's value raises ValueChanged immediately. So with ExpID 25 or 15, a stored count
        /// average of 0 is accepted, then Minimum becomes 4 and the box shows 4, while the field
        /// still holds 0.
        /// </summary>
        private void LoadCell_Load(object sender, EventArgs e)
        {
            // Each stored index must lie within its combo's items: 0-2 for range and output mode,
            // 0-1 for gross/net, 0-3 for conversion method. Each number must lie within its box's
            // Minimum and Maximum. Otherwise the assignments below throw
            // ArgumentOutOfRangeException.
            blConfirmFlag = objIOConfigSettings.ConfirmFlag;

            // The ushort values widen to int without loss, so a value that is too large for a
            // combo shows up only when it is assigned to SelectedIndex.
            iAnalogInputRangeChannel1 = objIOConfigSettings.usAnalogInputRangeCH1;
            iAnalogInputRangeChannel2 = objIOConfigSettings.usAnalogInputRangeCH2;
            iGrossNetChannel1 = objIOConfigSettings.usGrossNetCH1;
            iGrossNetChannel2 = objIOConfigSettings.usGrossNetCH2;
            uiSetPointChanel1 = objIOConfigSettings.uiSetPointCH1;
            uiSetPointChanel2 = objIOConfigSettings.uiSetPointCH2;
            uiTareWeightChanel1 = objIOConfigSettings.uiTareWeightCH1;
            uiTareWeightChanel2 = objIOConfigSettings.uiTareWeightCH2;
            uiMovingAverageChannel1 = objIOConfigSettings.uiMovingAverageCH1;
            uiMovingAverageChannel2 = objIOConfigSettings.uiMovingAverageCH2;
            uiCountAverageChannel1 = objIOConfigSettings.uiCountAverageCH1;
            uiCountAverageChannel2 = objIOConfigSettings.uiCountAverageCH2;
            uiMaxWtLoadCellChannel1 = objIOConfigSettings.uiMaxweightLoadCellCH1;
            uiMaxWtLoadCellChannel2 = objIOConfigSettings.uiMaxweightLoadCellCH2;
            iOutputOperatingModeChannel1 = objIOConfigSettings.usOutputOperatingModeCH1;
            iOutputOperatingModeChannel2 = objIOConfigSettings.usOutputOperatingModeCH2;
            iWeightConversionMethodChannel1 = objIOConfigSettings.usWeightConversionMethodCH1;
            iWeightConversionMethodChannel2 = objIOConfigSettings.usWeightConversionMethodCH2;

            // This must come before fillListView, because the preview rows copy the combo text. A
            // combo with no selection would give an empty value cell.
            cmbAnalogInptRangeCH1.SelectedIndex = iAnalogInputRangeChannel1;
            // The Maximum of this box is uint.MaxValue, so every stored uint fits and no guard is
            // needed.
            NUDMaxWtLoadCellCH1.Value = uiMaxWtLoadCellChannel1;
            cmbGrossNetCH1.SelectedIndex = iGrossNetChannel1;
            cmbOutptOperatingModeCH1.SelectedIndex = iOutputOperatingModeChannel1;
            cmbWtConvrsionMethodCH1.SelectedIndex = iWeightConversionMethodChannel1;
            // At this point the averaging boxes still have the designer minimum of 0. The 4 and 2
            // minimums are applied only after the first ValueChanged, so a stored 0 or 1 is
            // accepted here.
            NUDCount_AveragesCH1.Value = uiCountAverageChannel1;
            NUDMoving_AveragesCH1.Value = uiMovingAverageChannel1;
            // The set-point box allows only 0-65535. A stored value above 65535 throws here, so
            // Load does not finish.
            NUDSetPointCH1.Value = uiSetPointChanel1;
            NUDTare_WeightCH1.Value = uiTareWeightChanel1;

            // Channel 2 is filled now even though its tab is hidden. This lets the preview read
            // channel 2's combo text correctly on the first build.
            cmbAnalogInptRangeCH2.SelectedIndex = iAnalogInputRangeChannel2;
            NUDMaxWtLoadCellCH2.Value = uiMaxWtLoadCellChannel2;
            cmbGrossNetCH2.SelectedIndex = iGrossNetChannel2;
            cmbOutptOperatingModeCH2.SelectedIndex = iOutputOperatingModeChannel2;
            cmbWtConvrsionMethodCH2.SelectedIndex = iWeightConversionMethodChannel2;
            NUDCount_AveragesCH2.Value = uiCountAverageChannel2;
            NUDMoving_AveragesCH2.Value = uiMovingAverageChannel2;
            NUDSetPointCH2.Value = uiSetPointChanel2;
            NUDTare_WeightCH2.Value = uiTareWeightChanel2;

            // The tooltips depend on ExpID, so _expID has to be called before the form is shown
            // for the range text to match.
            fillListView();
            // This sets the same text on NUDTare_WeightCH1 that the designer already gave it, and
            // adds tips for the other boxes.
            SetToolTip();

            // Translation runs last so its text replaces the designer text. The preview rows keep
            // their English names, because Getstrings changes only labels, buttons, tabs, headers
            // and the group box.
            if (_LanguageIdentifier == 1)
                Getstrings();
        }

        /// <summary>
        /// Reads "key=value" lines from tr-TR\LoadCell.txt and replaces the text of each control
        /// whose key is found. A missing file, or a missing key, leaves the English text as it is.
        /// </summary>
        private void Getstrings()
        {
            // Maps each key, which is the English control text, to the translated text found after
            // the '='.
            Dictionary<string, string> myDictionary = new Dictionary<string, string>();
            List<string> ParameterList = new List<string>();

            // This path is relative to the process working directory, not to the executable's
            // folder. If the program starts from another directory, the file is not found and
            // nothing is translated.
            string strLanguageFile = Directory.GetCurrentDirectory() + "\\tr-TR\\LoadCell.txt";

            // If the file is missing, the whole method does nothing and every control keeps its
            // designer text.
            if (File.Exists(strLanguageFile))
            {
                // The using block closes the file before any control is touched.
                using (StreamReader reader = new StreamReader(strLanguageFile))
                {
                    string line;

                    // Lines are not trimmed. A key with a leading or trailing space, or a value
                    // with a trailing space, is stored as written, and then that key does not
                    // match the lookups below.
                    while ((line = reader.ReadLine()) != null)
                    {
                        // A line with no '=' or with more than one '=' gives a length other than 2
                        // and is skipped. That means a translated value cannot contain '='.
                        string[] paramArray = line.Split('=');
                        if (paramArray.Length == 2){
                            // When a key appears more than once, the first line wins and later
                            // lines are ignored.
                            if(!myDictionary.ContainsKey(paramArray[0]))
                                myDictionary.Add(paramArray[0], paramArray[1]);
                        }

                    }
                }

                // Each TryGetValue below overwrites val, so it only holds the value for the
                // current key.
                string val = "";                
                bool valueFound = false;
                valueFound = myDictionary.TryGetValue("Channels", out val);
                if (valueFound)
                {
                    // Columns[0] and Columns[1] are columnHeader1 and columnHeader2. Their text is
                    // set again below from "Parameters" and "Value", so if both keys are present
                    // the later ones win.
                    if (listViewLoadCellExp.Columns.Count > 0)
                        listViewLoadCellExp.Columns[0].Text = val;
                }

                // This sets the second column header, which the "Value" key overwrites again
                // further down.
                valueFound = myDictionary.TryGetValue("Configuration", out val);
                if (valueFound)
                {
                    // The check guards Columns[1]. The designer adds two columns, so it passes
                    // unless the columns are changed.
                    if (listViewLoadCellExp.Columns.Count >= 2)
                        listViewLoadCellExp.Columns[1].Text = val;
                }

                valueFound = myDictionary.TryGetValue("Confirm", out val);
                if (valueFound)
                {
                    // Both Confirm buttons take the same translated text, as do both Close buttons
                    // below.
                    btnConfirmChanel1.Text = val;
                    btnConfirmChanel2.Text = val;
                }

                valueFound = myDictionary.TryGetValue("Close", out val);
                if (valueFound)
                {
                    btnCloseCH1.Text = val;
                    btnCloseCH2.Text = val;
                }
                

                // Keys are compared exactly and are case-sensitive. They have to match the English
                // text character for character, including the space in "Gross/ Net" and the double
                // space in "Max Weight  of Load Cell".
                valueFound = myDictionary.TryGetValue("Parameters", out val);
                if (valueFound)
                    columnHeader1.Text = val;

                valueFound = myDictionary.TryGetValue("Value", out val);
                if (valueFound)
                    columnHeader2.Text = val;

                valueFound = myDictionary.TryGetValue("Settings Preview", out val);
                if (valueFound)
                    groupBox1.Text = val;

                // Each label lookup from here on writes the same text to the CH1 and CH2 copies of
                // the label.
                valueFound = myDictionary.TryGetValue("Analog Input Range", out val);
                if (valueFound)
                {
                    lblAnalogInputRangeCH1.Text = val;
                    lblAnalogInputRangeCH2.Text = val;
                }

                valueFound = myDictionary.TryGetValue("Count_Average", out val);
                if (valueFound)
                {
                    lblCount_AverageCH1.Text = val;
                    lblCount_AverageCH2.Text = val;
                }

                // One "gm" entry sets the unit label next to both the tare box and the
                // maximum-weight box, on both tabs.
                valueFound = myDictionary.TryGetValue("gm", out val);
                if (valueFound)
                {
                    lblGmCH1.Text = val;
                    lblGmCH2.Text = val;
                    lblGmMaxWtLoadCellCH1.Text = val;
                    lblGmMaxWtLoadCellCH2.Text = val;
                }

                valueFound = myDictionary.TryGetValue("Gross/ Net", out val);
                if (valueFound)
                {
                    lblGrossOrNetCH1.Text = val;
                    lblGrossOrNetCH2.Text = val;
                }

                valueFound = myDictionary.TryGetValue("Max Weight  of Load Cell", out val);
                if (valueFound)
                {
                    lblMaxWtLCellCH1.Text = val;
                    lblMaxWtLCellCH2.Text = val;
                }
                
                valueFound = myDictionary.TryGetValue("Moving Average", out val);
                if (valueFound)
                {
                    lblMovingAverageCH1.Text = val;
                    lblMovingAverageCH2.Text = val;
                }

                // The output operating mode labels are found under their English caption, "Output
                // above Set point", not under a mode name.
                valueFound = myDictionary.TryGetValue("Output above Set point", out val);
                if (valueFound)
                {
                    lblOutputOperatingModeCH1.Text = val;
                    lblOutputOperatingModeCH2.Text = val;
                }

                valueFound = myDictionary.TryGetValue("Set Point", out val);
                if (valueFound)
                {
                    lblSetPointCH1.Text = val;
                    lblSetPointCH2.Text = val;
                }

                valueFound = myDictionary.TryGetValue("Tare Weight", out val);
                if (valueFound)
                {
                    lblTareWeightCH1.Text = val;
                    lblTareWeightCH2.Text = val;
                }

                valueFound = myDictionary.TryGetValue("Weight Conversion Method", out val);
                if (valueFound)
                {
                    lblWeightConversnModeCH1.Text = val;
                    lblWeightConversnModeCH2.Text = val;
                }

                // Both tabs receive the same translated text, because only the "Channel 1" key is
                // read.
                valueFound = myDictionary.TryGetValue("Channel 1", out val);
                if (valueFound)
                {
                    tabPageChannel1.Text = val;
                    tabPageChannel2.Text = val;
                }

            }
            
        }

        /// <summary>
        /// Sets only the hint text. The actual limits come from the designer Maximum values and
        /// from the ValueChanged handlers. Apart from the designer tooltip on NUDTare_WeightCH1,
        /// any later change has to be made both here and in those handlers to stay consistent.
        /// </summary>
        public void SetToolTip()
        {
            // 4294967295 is uint.MaxValue, the same maximum the designer gives these boxes. That
            // keeps the (uint) casts in the Confirm handler within range.
            toolTipNUDPWM.SetToolTip(NUDMaxWtLoadCellCH1, "0 to 4294967295");
            // These four boxes use the designer Maximum of uint.MaxValue, whatever the ExpID.
            toolTipNUDPWM.SetToolTip(NUDMaxWtLoadCellCH2, "0 to 4294967295");
            toolTipNUDPWM.SetToolTip(NUDTare_WeightCH1, "0 to 4294967295");
            toolTipNUDPWM.SetToolTip(NUDTare_WeightCH2, "0 to 4294967295");

            // These are the default texts. Only ExpID 25 replaces the averaging ones below.
            toolTipNUDPWM.SetToolTip(NUDCount_AveragesCH1, "0 to 256");
            toolTipNUDPWM.SetToolTip(NUDCount_AveragesCH2, "0 to 256");
            toolTipNUDPWM.SetToolTip(NUDMoving_AveragesCH1, "0 to 256");
            toolTipNUDPWM.SetToolTip(NUDMoving_AveragesCH2, "0 to 256");
            toolTipNUDPWM.SetToolTip(NUDSetPointCH1, "0 to 65535");
            toolTipNUDPWM.SetToolTip(NUDSetPointCH2, "0 to 65535");

            
            //condition to set the range for Count_Average and Moving_Averages
            if (ExpID == 25)    
            {
                // Only 25 is tested here. The ValueChanged handlers raise the minimums for both 25
                // and 15, so with 15 these boxes keep the "0 to 256" text.
                toolTipNUDPWM.SetToolTip(NUDCount_AveragesCH1, "4 to 256");
                toolTipNUDPWM.SetToolTip(NUDCount_AveragesCH2, "4 to 256");
                toolTipNUDPWM.SetToolTip(NUDMoving_AveragesCH1, "2 to 256");
                toolTipNUDPWM.SetToolTip(NUDMoving_AveragesCH2, "2 to 256");
            }
        }

        /// <summary>
        /// Rebuilds the preview from scratch on every call, showing only range and conversion
        /// method for each channel. The row order matters: listViewLoadCellExp_SelectedIndexChanged
        /// maps rows 0 and 2 to channel 1 and rows 1 and 3 to channel 2.
        /// </summary>
        private void fillListView()
        {
            // BeginUpdate/EndUpdate stop the list from redrawing after every Clear and Add.
            listViewLoadCellExp.BeginUpdate();
            
            // Without Clear, each call would add four more rows. Items[0]..Items[3] would then
            // keep pointing at the first rows and their old values.
            listViewLoadCellExp.Items.Clear();

            // The row captions are fixed English strings with the channel in the name. The row
            // index, not the text, is what selects the tab.
            listViewLoadCellExp.Items.Add("Analog Input Range CH1");
            listViewLoadCellExp.Items.Add("Analog Input Range CH2");
            listViewLoadCellExp.Items.Add("Weight Conversion Method CH1");
            listViewLoadCellExp.Items.Add("Weight Conversion Method CH2");

            // Items[0]..Items[3] exist only because the four Adds above always run first. Each row
            // gets its value as a second column.
            listViewLoadCellExp.Items[0].SubItems.Add(cmbAnalogInptRangeCH1.Text);
            listViewLoadCellExp.Items[1].SubItems.Add(cmbAnalogInptRangeCH2.Text);

            // For example, conversion method index 3 shows "Moving & Count Both".
            listViewLoadCellExp.Items[2].SubItems.Add(cmbWtConvrsionMethodCH1.Text);
            listViewLoadCellExp.Items[3].SubItems.Add(cmbWtConvrsionMethodCH2.Text);

            // Each BeginUpdate needs this matching call, or the list stays frozen and never
            // repaints.
            listViewLoadCellExp.EndUpdate();
        }

        #endregion Form Events

        /// <summary>
        /// Stores the ID and returns it unchanged. Call it before the form is shown: the tooltips
        /// read ExpID in Load, and the minimum handlers and the write-back read it later.
        /// </summary>
        public int _expID(int expansionID)
        {
            // The value is only stored, not checked. Any int is accepted, and only 25 and 15
            // change behaviour.
            ExpID = expansionID;
            return ExpID;
        }

        /// <summary>
        /// Both Confirm buttons use this handler. The channel that is saved depends on the visible
        /// tab, not on which button was pressed. The other channel keeps whatever it was last
        /// confirmed or loaded with.
        /// </summary>
        private void btnConfirmChanel1_Click(object sender, EventArgs e)
        {
            // Layout is suspended while the fields and the preview are refreshed, and resumed at
            // the end of the handler.
            this.SuspendLayout();
            // Setting DirtyFlag here is the only path to writing back. Also, after one Confirm,
            // closing writes both channels, including the one never confirmed.
            DirtyFlag = true;
            // This replaces the flag loaded from objIOConfigSettings. After any Confirm, the
            // caller receives true.
            blConfirmFlag = true;

            if (tabCntrlLoadCell.SelectedIndex == 0)
            {
                // SelectedIndex is read directly into the field, so it is -1 if the combo has no
                // selection.
                iAnalogInputRangeChannel1 = cmbAnalogInptRangeCH1.SelectedIndex;
                iGrossNetChannel1 = cmbGrossNetCH1.SelectedIndex;
                // The boxes' maximums are at most 4294967295 and the minimums are at least 0, with
                // no decimal places set, so each (uint) cast gets a whole number in range.
                uiSetPointChanel1 = (uint)NUDSetPointCH1.Value;
                uiTareWeightChanel1 = (uint)NUDTare_WeightCH1.Value;
                uiMovingAverageChannel1 = (uint)NUDMoving_AveragesCH1.Value;
                uiCountAverageChannel1 = (uint)NUDCount_AveragesCH1.Value;
                uiMaxWtLoadCellChannel1 = (uint)NUDMaxWtLoadCellCH1.Value;
                iOutputOperatingModeChannel1 = cmbOutptOperatingModeCH1.SelectedIndex;
                iWeightConversionMethodChannel1 = cmbWtConvrsionMethodCH1.SelectedIndex;
            }
            else if (tabCntrlLoadCell.SelectedIndex == 1)
            {
                // This is the same copy for channel 2. It runs only when the second tab is the one
                // showing.
                iAnalogInputRangeChannel2 = cmbAnalogInptRangeCH2.SelectedIndex;
                iGrossNetChannel2 = cmbGrossNetCH2.SelectedIndex;
                uiSetPointChanel2 = (uint)NUDSetPointCH2.Value;
                uiTareWeightChanel2 = (uint)NUDTare_WeightCH2.Value;
                uiMovingAverageChannel2 = (uint)NUDMoving_AveragesCH2.Value;
                uiCountAverageChannel2 = (uint)NUDCount_AveragesCH2.Value;
                uiMaxWtLoadCellChannel2 = (uint)NUDMaxWtLoadCellCH2.Value;
                iOutputOperatingModeChannel2 = cmbOutptOperatingModeCH2.SelectedIndex;
                iWeightConversionMethodChannel2 = cmbWtConvrsionMethodCH2.SelectedIndex;
            }

            // Refreshes the preview so it shows the values just confirmed.
            fillListView();
            // Runs the list handler so that, if a preview row is still selected, the tab goes back
            // to that row's channel.
            listViewLoadCellExp_SelectedIndexChanged(sender, e);

            this.ResumeLayout();
        }

        /// <summary>
        /// Both Close buttons use this handler. Close() raises FormClosed, which copies the same
        /// fields again, so the values are also handed back when the window is closed from the
        /// title bar.
        /// </summary>
        private void btnCloseChanel1_Click(object sender, EventArgs e)
        {
            // When nothing was confirmed, the settings object is left as the caller gave it, and
            // the form still closes.
            if (DirtyFlag)
            {
                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
              
                // The cast to byte keeps only the low 8 bits of ExpID; for example, 25 stays 25
                // and 300 becomes 44.
                objIOConfigSettings.btExpCode = (byte)ExpID;

                // The int-to-ushort cast is unchecked, so an index of -1 (no selection) is stored
                // as 65535.
                objIOConfigSettings.usAnalogInputRangeCH1 = (ushort)iAnalogInputRangeChannel1;
                // All four combo-backed pairs go through the same unchecked ushort cast. Valid
                // indices of 0-3 are stored unchanged.
                objIOConfigSettings.usAnalogInputRangeCH2 = (ushort)iAnalogInputRangeChannel2;
                objIOConfigSettings.usGrossNetCH1 = (ushort)iGrossNetChannel1;
                objIOConfigSettings.usGrossNetCH2 = (ushort)iGrossNetChannel2;
                // The uint fields are copied as they are, with no cast.
                objIOConfigSettings.uiSetPointCH1 = uiSetPointChanel1;
                objIOConfigSettings.uiSetPointCH2 = uiSetPointChanel2;
                objIOConfigSettings.uiTareWeightCH1 = uiTareWeightChanel1;
                objIOConfigSettings.uiTareWeightCH2 = uiTareWeightChanel2;
                objIOConfigSettings.uiMovingAverageCH1 = uiMovingAverageChannel1;
                objIOConfigSettings.uiMovingAverageCH2 = uiMovingAverageChannel2;
                objIOConfigSettings.uiCountAverageCH1 = uiCountAverageChannel1;
                objIOConfigSettings.uiCountAverageCH2 = uiCountAverageChannel2;
                objIOConfigSettings.uiMaxweightLoadCellCH1 = uiMaxWtLoadCellChannel1;
                objIOConfigSettings.uiMaxweightLoadCellCH2 = uiMaxWtLoadCellChannel2;
                objIOConfigSettings.usOutputOperatingModeCH1 = (ushort)iOutputOperatingModeChannel1;
                objIOConfigSettings.usOutputOperatingModeCH2 = (ushort)iOutputOperatingModeChannel2;
                objIOConfigSettings.usWeightConversionMethodCH1 = (ushort)iWeightConversionMethodChannel1;
                objIOConfigSettings.usWeightConversionMethodCH2 = (ushort)iWeightConversionMethodChannel2;
            }
            // This also raises FormClosed, whose handler writes the same fields again when
            // DirtyFlag is set.
            Close();
        }

        /// <summary>
        /// Switching tabs reloads the shown channel from the saved fields. Edits on the tab being
        /// left are discarded unless they were confirmed first.
        /// </summary>
        private void tabCntrlLoadCell_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the tab being shown is reloaded. The hidden tab's controls keep whatever they
            // last held, including edits that were never confirmed.
            if (tabCntrlLoadCell.SelectedIndex == 0)
            {
                // A stored index outside the combo's items throws here. A stored -1 clears the
                // selection instead.
                cmbAnalogInptRangeCH1.SelectedIndex = iAnalogInputRangeChannel1;
                // No guard is needed, because the box's Maximum equals uint.MaxValue.
                NUDMaxWtLoadCellCH1.Value = uiMaxWtLoadCellChannel1;
                cmbGrossNetCH1.SelectedIndex = iGrossNetChannel1;
                cmbOutptOperatingModeCH1.SelectedIndex = iOutputOperatingModeChannel1;
                cmbWtConvrsionMethodCH1.SelectedIndex = iWeightConversionMethodChannel1;
                // A saved value outside 4-256 is not copied, and the box keeps its current value.
                // This avoids a throw when the minimum has already been raised to 4.
                if(uiCountAverageChannel1 >= 4 && uiCountAverageChannel1 <= 256)
                    NUDCount_AveragesCH1.Value = uiCountAverageChannel1;
                // The same guard for the moving average, using its range of 2-256.
                if (uiMovingAverageChannel1 >= 2 &&  uiMovingAverageChannel1 <= 256)
                    NUDMoving_AveragesCH1.Value = uiMovingAverageChannel1;
                // This is not guarded. A set point above 65535 that was set through the property
                // throws here.
                NUDSetPointCH1.Value = uiSetPointChanel1;
                NUDTare_WeightCH1.Value = uiTareWeightChanel1;
            }

            else if (tabCntrlLoadCell.SelectedIndex == 1)
            {
                // The channel 2 reload mirrors channel 1, with the same guards on the two
                // averaging boxes.
                cmbAnalogInptRangeCH2.SelectedIndex = iAnalogInputRangeChannel2;
                NUDMaxWtLoadCellCH2.Value = uiMaxWtLoadCellChannel2;
                cmbGrossNetCH2.SelectedIndex = iGrossNetChannel2;
                cmbOutptOperatingModeCH2.SelectedIndex = iOutputOperatingModeChannel2;
                cmbWtConvrsionMethodCH2.SelectedIndex = iWeightConversionMethodChannel2;
                if (uiCountAverageChannel2 >= 4 && uiCountAverageChannel2 <= 256)
                    NUDCount_AveragesCH2.Value = uiCountAverageChannel2;
                if (uiMovingAverageChannel2 >= 2 && uiMovingAverageChannel2 <= 256)
                    NUDMoving_AveragesCH2.Value = uiMovingAverageChannel2;
                NUDSetPointCH2.Value = uiSetPointChanel2;
                NUDTare_WeightCH2.Value = uiTareWeightChanel2;
            }
        }

        /// <summary>
        /// Selecting a preview row moves to that row's channel tab. Because MultiSelect is off,
        /// only SelectedIndices[0] matters. With nothing selected, the tab does not change.
        /// </summary>
        private void listViewLoadCellExp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The count check avoids indexing SelectedIndices when the selection is empty, which
            // happens for example while the list is being rebuilt.
            if (listViewLoadCellExp.SelectedIndices.Count > 0)
            {
                // Rows 1 and 3 are the CH2 rows that fillListView adds. When this changes the tab,
                // tabCntrlLoadCell_SelectedIndexChanged runs and reloads that tab from the saved
                // fields.
                if (listViewLoadCellExp.SelectedIndices[0] == 3 || listViewLoadCellExp.SelectedIndices[0] == 1)
                    tabCntrlLoadCell.SelectedIndex = 1;
                else if (listViewLoadCellExp.SelectedIndices[0] == 2 || listViewLoadCellExp.SelectedIndices[0] == 0)
                    tabCntrlLoadCell.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on every close, including after the Close button, and repeats the write-back when
        /// DirtyFlag is set. As long as the two blocks are identical, the result is the same.
        /// </summary>
        private void LoadCell_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs after Close() and after the title-bar close, so both ways of leaving give
            // the caller the confirmed values in objIOConfigSettings.
            if (DirtyFlag)
            {
                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
                
                // This is the same byte cast as in the Close button handler. For example, an ExpID
                // of 25 is written as 25.
                objIOConfigSettings.btExpCode = (byte)ExpID;

                objIOConfigSettings.usAnalogInputRangeCH1 = (ushort)iAnalogInputRangeChannel1;
                objIOConfigSettings.usAnalogInputRangeCH2 = (ushort)iAnalogInputRangeChannel2;
                objIOConfigSettings.usGrossNetCH1 = (ushort)iGrossNetChannel1;
                objIOConfigSettings.usGrossNetCH2 = (ushort)iGrossNetChannel2;
                objIOConfigSettings.uiSetPointCH1 = uiSetPointChanel1;
                objIOConfigSettings.uiSetPointCH2 = uiSetPointChanel2;
                objIOConfigSettings.uiTareWeightCH1 = uiTareWeightChanel1;
                objIOConfigSettings.uiTareWeightCH2 = uiTareWeightChanel2;
                objIOConfigSettings.uiMovingAverageCH1 = uiMovingAverageChannel1;
                objIOConfigSettings.uiMovingAverageCH2 = uiMovingAverageChannel2;
                objIOConfigSettings.uiCountAverageCH1 = uiCountAverageChannel1;
                objIOConfigSettings.uiCountAverageCH2 = uiCountAverageChannel2;
                objIOConfigSettings.uiMaxweightLoadCellCH1 = uiMaxWtLoadCellChannel1;
                objIOConfigSettings.uiMaxweightLoadCellCH2 = uiMaxWtLoadCellChannel2;
                objIOConfigSettings.usOutputOperatingModeCH1 = (ushort)iOutputOperatingModeChannel1;
                objIOConfigSettings.usOutputOperatingModeCH2 = (ushort)iOutputOperatingModeChannel2;
                objIOConfigSettings.usWeightConversionMethodCH1 = (ushort)iWeightConversionMethodChannel1;
                objIOConfigSettings.usWeightConversionMethodCH2 = (ushort)iWeightConversionMethodChannel2;
            }
        }

        /// <summary>
        /// The minimum is raised only once the value first changes, so until then the box accepts
        /// down to 0. If the current value is below the new minimum, NumericUpDown raises the value
        /// to it.
        /// </summary>
        private void NUDCount_AveragesCH1_ValueChanged(object sender, EventArgs e)
        {
            //condition to set the minimum limit for Count_Averages 
            if (ExpID == 25 || ExpID == 15)
                NUDCount_AveragesCH1.Minimum = 4;
            else
                NUDCount_AveragesCH1.Minimum = 0;
        }

        /// <summary>
        /// This mirrors the count handler with a floor of 2. For example, with ExpID 15 and the
        /// value stepped down to 1, Minimum becomes 2 and the box shows 2.
        /// </summary>
        private void NUDMoving_AveragesCH1_ValueChanged(object sender, EventArgs e)
        {
            //condition to set the minimum limit for Moving_Average
            if (ExpID == 25 || ExpID == 15)
                NUDMoving_AveragesCH1.Minimum = 2;
            else
                NUDMoving_AveragesCH1.Minimum = 0;
        }

        /// <summary>
        /// This is the channel 2 copy of the count-average rule. The first value change with ExpID
        /// 25 or 15 raises the floor to 4.
        /// </summary>
        private void NUDCount_AveragesCH2_ValueChanged(object sender, EventArgs e)
        {
            //condition to set the minimum limit for Count_Averages
            if (ExpID == 25 || ExpID == 15)
                NUDCount_AveragesCH2.Minimum = 4;
            else
                NUDCount_AveragesCH2.Minimum = 0;
        }

        /// <summary>
        /// This is the channel 2 copy of the moving-average rule, with a floor of 2 for ExpID 25 or
        /// 15.
        /// </summary>
        private void NUDMoving_AveragesCH2_ValueChanged(object sender, EventArgs e)
        {
            //condition to set the minimum limit for Moving_Average
            if (ExpID == 25 || ExpID == 15)
                NUDMoving_AveragesCH2.Minimum = 2;
            else
                NUDMoving_AveragesCH2.Minimum = 0;
        }

        /// <summary>
        /// This is the container that InitializeComponent creates and passes to the tooltip, so
        /// disposing it releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, which owns the tooltip. The controls are disposed
        /// through the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit disposing path, not from a finalizer,
            // where managed objects must not be touched.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and sets the limits the handlers depend on. The averaging boxes get
        /// a Maximum of 256 and start at 4 and 2, the set-point boxes get 65535, and the weight
        /// boxes get uint.MaxValue. Both Confirm buttons are wired to btnConfirmChanel1_Click and
        /// both Close buttons to btnCloseChanel1_Click. The four averaging boxes, the tab control,
        /// the list, Load and FormClosed each get their own handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCntrlLoadCell = new System.Windows.Forms.TabControl();
            this.tabPageChannel1 = new System.Windows.Forms.TabPage();
            this.lblGmMaxWtLoadCellCH1 = new System.Windows.Forms.Label();
            this.NUDMaxWtLoadCellCH1 = new System.Windows.Forms.NumericUpDown();
            this.lblGmCH1 = new System.Windows.Forms.Label();
            this.NUDTare_WeightCH1 = new System.Windows.Forms.NumericUpDown();
            this.lblTareWeightCH1 = new System.Windows.Forms.Label();
            this.btnCloseCH1 = new System.Windows.Forms.Button();
            this.btnConfirmChanel1 = new System.Windows.Forms.Button();
            this.NUDCount_AveragesCH1 = new System.Windows.Forms.NumericUpDown();
            this.NUDMoving_AveragesCH1 = new System.Windows.Forms.NumericUpDown();
            this.NUDSetPointCH1 = new System.Windows.Forms.NumericUpDown();
            this.cmbGrossNetCH1 = new System.Windows.Forms.ComboBox();
            this.cmbWtConvrsionMethodCH1 = new System.Windows.Forms.ComboBox();
            this.cmbOutptOperatingModeCH1 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInptRangeCH1 = new System.Windows.Forms.ComboBox();
            this.lblWeightConversnModeCH1 = new System.Windows.Forms.Label();
            this.lblOutputOperatingModeCH1 = new System.Windows.Forms.Label();
            this.lblCount_AverageCH1 = new System.Windows.Forms.Label();
            this.lblGrossOrNetCH1 = new System.Windows.Forms.Label();
            this.lblMaxWtLCellCH1 = new System.Windows.Forms.Label();
            this.lblMovingAverageCH1 = new System.Windows.Forms.Label();
            this.lblSetPointCH1 = new System.Windows.Forms.Label();
            this.lblAnalogInputRangeCH1 = new System.Windows.Forms.Label();
            this.tabPageChannel2 = new System.Windows.Forms.TabPage();
            this.lblGmMaxWtLoadCellCH2 = new System.Windows.Forms.Label();
            this.NUDMaxWtLoadCellCH2 = new System.Windows.Forms.NumericUpDown();
            this.lblMaxWtLCellCH2 = new System.Windows.Forms.Label();
            this.lblGmCH2 = new System.Windows.Forms.Label();
            this.NUDTare_WeightCH2 = new System.Windows.Forms.NumericUpDown();
            this.lblTareWeightCH2 = new System.Windows.Forms.Label();
            this.btnCloseCH2 = new System.Windows.Forms.Button();
            this.btnConfirmChanel2 = new System.Windows.Forms.Button();
            this.NUDCount_AveragesCH2 = new System.Windows.Forms.NumericUpDown();
            this.NUDMoving_AveragesCH2 = new System.Windows.Forms.NumericUpDown();
            this.NUDSetPointCH2 = new System.Windows.Forms.NumericUpDown();
            this.cmbGrossNetCH2 = new System.Windows.Forms.ComboBox();
            this.cmbWtConvrsionMethodCH2 = new System.Windows.Forms.ComboBox();
            this.cmbOutptOperatingModeCH2 = new System.Windows.Forms.ComboBox();
            this.cmbAnalogInptRangeCH2 = new System.Windows.Forms.ComboBox();
            this.lblWeightConversnModeCH2 = new System.Windows.Forms.Label();
            this.lblOutputOperatingModeCH2 = new System.Windows.Forms.Label();
            this.lblCount_AverageCH2 = new System.Windows.Forms.Label();
            this.lblGrossOrNetCH2 = new System.Windows.Forms.Label();
            this.lblMovingAverageCH2 = new System.Windows.Forms.Label();
            this.lblSetPointCH2 = new System.Windows.Forms.Label();
            this.lblAnalogInputRangeCH2 = new System.Windows.Forms.Label();
            this.listViewLoadCellExp = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTipNUDPWM = new System.Windows.Forms.ToolTip(this.components);
            this.tabCntrlLoadCell.SuspendLayout();
            this.tabPageChannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxWtLoadCellCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTare_WeightCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCount_AveragesCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMoving_AveragesCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDSetPointCH1)).BeginInit();
            this.tabPageChannel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxWtLoadCellCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTare_WeightCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCount_AveragesCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMoving_AveragesCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDSetPointCH2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCntrlLoadCell
            // 
            this.tabCntrlLoadCell.Controls.Add(this.tabPageChannel1);
            this.tabCntrlLoadCell.Controls.Add(this.tabPageChannel2);
            this.tabCntrlLoadCell.Location = new System.Drawing.Point(1, 9);
            this.tabCntrlLoadCell.Name = "tabCntrlLoadCell";
            this.tabCntrlLoadCell.SelectedIndex = 0;
            this.tabCntrlLoadCell.Size = new System.Drawing.Size(498, 306);
            this.tabCntrlLoadCell.TabIndex = 0;
            this.tabCntrlLoadCell.SelectedIndexChanged += new System.EventHandler(this.tabCntrlLoadCell_SelectedIndexChanged);
            // 
            // tabPageChannel1
            // 
            this.tabPageChannel1.Controls.Add(this.lblGmMaxWtLoadCellCH1);
            this.tabPageChannel1.Controls.Add(this.NUDMaxWtLoadCellCH1);
            this.tabPageChannel1.Controls.Add(this.lblGmCH1);
            this.tabPageChannel1.Controls.Add(this.NUDTare_WeightCH1);
            this.tabPageChannel1.Controls.Add(this.lblTareWeightCH1);
            this.tabPageChannel1.Controls.Add(this.btnCloseCH1);
            this.tabPageChannel1.Controls.Add(this.btnConfirmChanel1);
            this.tabPageChannel1.Controls.Add(this.NUDCount_AveragesCH1);
            this.tabPageChannel1.Controls.Add(this.NUDMoving_AveragesCH1);
            this.tabPageChannel1.Controls.Add(this.NUDSetPointCH1);
            this.tabPageChannel1.Controls.Add(this.cmbGrossNetCH1);
            this.tabPageChannel1.Controls.Add(this.cmbWtConvrsionMethodCH1);
            this.tabPageChannel1.Controls.Add(this.cmbOutptOperatingModeCH1);
            this.tabPageChannel1.Controls.Add(this.cmbAnalogInptRangeCH1);
            this.tabPageChannel1.Controls.Add(this.lblWeightConversnModeCH1);
            this.tabPageChannel1.Controls.Add(this.lblOutputOperatingModeCH1);
            this.tabPageChannel1.Controls.Add(this.lblCount_AverageCH1);
            this.tabPageChannel1.Controls.Add(this.lblGrossOrNetCH1);
            this.tabPageChannel1.Controls.Add(this.lblMaxWtLCellCH1);
            this.tabPageChannel1.Controls.Add(this.lblMovingAverageCH1);
            this.tabPageChannel1.Controls.Add(this.lblSetPointCH1);
            this.tabPageChannel1.Controls.Add(this.lblAnalogInputRangeCH1);
            this.tabPageChannel1.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel1.Name = "tabPageChannel1";
            this.tabPageChannel1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannel1.Size = new System.Drawing.Size(490, 280);
            this.tabPageChannel1.TabIndex = 0;
            this.tabPageChannel1.Text = "Channel 1";
            this.tabPageChannel1.UseVisualStyleBackColor = true;
            // 
            // lblGmMaxWtLoadCellCH1
            // 
            this.lblGmMaxWtLoadCellCH1.AutoSize = true;
            this.lblGmMaxWtLoadCellCH1.Location = new System.Drawing.Point(217, 183);
            this.lblGmMaxWtLoadCellCH1.Name = "lblGmMaxWtLoadCellCH1";
            this.lblGmMaxWtLoadCellCH1.Size = new System.Drawing.Size(21, 13);
            this.lblGmMaxWtLoadCellCH1.TabIndex = 28;
            this.lblGmMaxWtLoadCellCH1.Text = "gm";
            // 
            // NUDMaxWtLoadCellCH1
            // 
            this.NUDMaxWtLoadCellCH1.Location = new System.Drawing.Point(127, 179);
            this.NUDMaxWtLoadCellCH1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUDMaxWtLoadCellCH1.Name = "NUDMaxWtLoadCellCH1";
            this.NUDMaxWtLoadCellCH1.Size = new System.Drawing.Size(86, 20);
            this.NUDMaxWtLoadCellCH1.TabIndex = 27;
            // 
            // lblGmCH1
            // 
            this.lblGmCH1.AutoSize = true;
            this.lblGmCH1.Location = new System.Drawing.Point(217, 238);
            this.lblGmCH1.Name = "lblGmCH1";
            this.lblGmCH1.Size = new System.Drawing.Size(21, 13);
            this.lblGmCH1.TabIndex = 26;
            this.lblGmCH1.Text = "gm";
            // 
            // NUDTare_WeightCH1
            // 
            this.NUDTare_WeightCH1.Location = new System.Drawing.Point(127, 234);
            this.NUDTare_WeightCH1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUDTare_WeightCH1.Name = "NUDTare_WeightCH1";
            this.NUDTare_WeightCH1.Size = new System.Drawing.Size(86, 20);
            this.NUDTare_WeightCH1.TabIndex = 23;
            this.toolTipNUDPWM.SetToolTip(this.NUDTare_WeightCH1, "0 to 4294967295");
            // 
            // lblTareWeightCH1
            // 
            this.lblTareWeightCH1.AutoSize = true;
            this.lblTareWeightCH1.Location = new System.Drawing.Point(14, 236);
            this.lblTareWeightCH1.Name = "lblTareWeightCH1";
            this.lblTareWeightCH1.Size = new System.Drawing.Size(66, 13);
            this.lblTareWeightCH1.TabIndex = 24;
            this.lblTareWeightCH1.Text = "Tare Weight";
            // 
            // btnCloseCH1
            // 
            this.btnCloseCH1.Location = new System.Drawing.Point(407, 248);
            this.btnCloseCH1.Name = "btnCloseCH1";
            this.btnCloseCH1.Size = new System.Drawing.Size(75, 23);
            this.btnCloseCH1.TabIndex = 11;
            this.btnCloseCH1.Text = "Close";
            this.btnCloseCH1.UseVisualStyleBackColor = true;
            this.btnCloseCH1.Click += new System.EventHandler(this.btnCloseChanel1_Click);
            // 
            // btnConfirmChanel1
            // 
            this.btnConfirmChanel1.Location = new System.Drawing.Point(326, 248);
            this.btnConfirmChanel1.Name = "btnConfirmChanel1";
            this.btnConfirmChanel1.Size = new System.Drawing.Size(75, 23);
            this.btnConfirmChanel1.TabIndex = 10;
            this.btnConfirmChanel1.Text = "Confirm";
            this.btnConfirmChanel1.UseVisualStyleBackColor = true;
            this.btnConfirmChanel1.Click += new System.EventHandler(this.btnConfirmChanel1_Click);
            // 
            // NUDCount_AveragesCH1
            // 
            this.NUDCount_AveragesCH1.Location = new System.Drawing.Point(127, 75);
            this.NUDCount_AveragesCH1.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.NUDCount_AveragesCH1.Name = "NUDCount_AveragesCH1";
            this.NUDCount_AveragesCH1.Size = new System.Drawing.Size(86, 20);
            this.NUDCount_AveragesCH1.TabIndex = 6;
            this.NUDCount_AveragesCH1.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.NUDCount_AveragesCH1.ValueChanged += new System.EventHandler(this.NUDCount_AveragesCH1_ValueChanged);
            // 
            // NUDMoving_AveragesCH1
            // 
            this.NUDMoving_AveragesCH1.Location = new System.Drawing.Point(127, 124);
            this.NUDMoving_AveragesCH1.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.NUDMoving_AveragesCH1.Name = "NUDMoving_AveragesCH1";
            this.NUDMoving_AveragesCH1.Size = new System.Drawing.Size(86, 20);
            this.NUDMoving_AveragesCH1.TabIndex = 5;
            this.NUDMoving_AveragesCH1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUDMoving_AveragesCH1.ValueChanged += new System.EventHandler(this.NUDMoving_AveragesCH1_ValueChanged);
            // 
            // NUDSetPointCH1
            // 
            this.NUDSetPointCH1.Location = new System.Drawing.Point(354, 76);
            this.NUDSetPointCH1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUDSetPointCH1.Name = "NUDSetPointCH1";
            this.NUDSetPointCH1.Size = new System.Drawing.Size(86, 20);
            this.NUDSetPointCH1.TabIndex = 3;
            // 
            // cmbGrossNetCH1
            // 
            this.cmbGrossNetCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrossNetCH1.FormattingEnabled = true;
            this.cmbGrossNetCH1.IntegralHeight = false;
            this.cmbGrossNetCH1.Items.AddRange(new object[] {
            "Gross",
            "Net"});
            this.cmbGrossNetCH1.Location = new System.Drawing.Point(354, 30);
            this.cmbGrossNetCH1.MaxDropDownItems = 5;
            this.cmbGrossNetCH1.Name = "cmbGrossNetCH1";
            this.cmbGrossNetCH1.Size = new System.Drawing.Size(86, 21);
            this.cmbGrossNetCH1.TabIndex = 2;
            // 
            // cmbWtConvrsionMethodCH1
            // 
            this.cmbWtConvrsionMethodCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWtConvrsionMethodCH1.FormattingEnabled = true;
            this.cmbWtConvrsionMethodCH1.IntegralHeight = false;
            this.cmbWtConvrsionMethodCH1.Items.AddRange(new object[] {
            "Sampling Processing",
            "Moving Average",
            "Count Average",
            "Moving & Count Both"});
            this.cmbWtConvrsionMethodCH1.Location = new System.Drawing.Point(354, 180);
            this.cmbWtConvrsionMethodCH1.MaxDropDownItems = 5;
            this.cmbWtConvrsionMethodCH1.Name = "cmbWtConvrsionMethodCH1";
            this.cmbWtConvrsionMethodCH1.Size = new System.Drawing.Size(127, 21);
            this.cmbWtConvrsionMethodCH1.TabIndex = 9;
            // 
            // cmbOutptOperatingModeCH1
            // 
            this.cmbOutptOperatingModeCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutptOperatingModeCH1.FormattingEnabled = true;
            this.cmbOutptOperatingModeCH1.IntegralHeight = false;
            this.cmbOutptOperatingModeCH1.Items.AddRange(new object[] {
            "Normal Output",
            "Ouput ON ",
            "Ouput OFF "});
            this.cmbOutptOperatingModeCH1.Location = new System.Drawing.Point(354, 123);
            this.cmbOutptOperatingModeCH1.MaxDropDownItems = 5;
            this.cmbOutptOperatingModeCH1.Name = "cmbOutptOperatingModeCH1";
            this.cmbOutptOperatingModeCH1.Size = new System.Drawing.Size(96, 21);
            this.cmbOutptOperatingModeCH1.TabIndex = 8;
            // 
            // cmbAnalogInptRangeCH1
            // 
            this.cmbAnalogInptRangeCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInptRangeCH1.FormattingEnabled = true;
            this.cmbAnalogInptRangeCH1.IntegralHeight = false;
            this.cmbAnalogInptRangeCH1.Items.AddRange(new object[] {
            "1 mV/V",
            "2 mV/V",
            "4 mV/V"});
            this.cmbAnalogInptRangeCH1.Location = new System.Drawing.Point(127, 29);
            this.cmbAnalogInptRangeCH1.MaxDropDownItems = 5;
            this.cmbAnalogInptRangeCH1.Name = "cmbAnalogInptRangeCH1";
            this.cmbAnalogInptRangeCH1.Size = new System.Drawing.Size(86, 21);
            this.cmbAnalogInptRangeCH1.TabIndex = 1;
            // 
            // lblWeightConversnModeCH1
            // 
            this.lblWeightConversnModeCH1.Location = new System.Drawing.Point(244, 178);
            this.lblWeightConversnModeCH1.Name = "lblWeightConversnModeCH1";
            this.lblWeightConversnModeCH1.Size = new System.Drawing.Size(100, 33);
            this.lblWeightConversnModeCH1.TabIndex = 8;
            this.lblWeightConversnModeCH1.Text = "Weight Conversion Method";
            // 
            // lblOutputOperatingModeCH1
            // 
            this.lblOutputOperatingModeCH1.Location = new System.Drawing.Point(244, 120);
            this.lblOutputOperatingModeCH1.Name = "lblOutputOperatingModeCH1";
            this.lblOutputOperatingModeCH1.Size = new System.Drawing.Size(59, 38);
            this.lblOutputOperatingModeCH1.TabIndex = 7;
            this.lblOutputOperatingModeCH1.Text = "Output above Set point";
            // 
            // lblCount_AverageCH1
            // 
            this.lblCount_AverageCH1.AutoSize = true;
            this.lblCount_AverageCH1.Location = new System.Drawing.Point(11, 77);
            this.lblCount_AverageCH1.Name = "lblCount_AverageCH1";
            this.lblCount_AverageCH1.Size = new System.Drawing.Size(81, 13);
            this.lblCount_AverageCH1.TabIndex = 6;
            this.lblCount_AverageCH1.Text = "Count_Average";
            // 
            // lblGrossOrNetCH1
            // 
            this.lblGrossOrNetCH1.AutoSize = true;
            this.lblGrossOrNetCH1.Location = new System.Drawing.Point(244, 32);
            this.lblGrossOrNetCH1.Name = "lblGrossOrNetCH1";
            this.lblGrossOrNetCH1.Size = new System.Drawing.Size(59, 13);
            this.lblGrossOrNetCH1.TabIndex = 4;
            this.lblGrossOrNetCH1.Text = "Gross/ Net";
            // 
            // lblMaxWtLCellCH1
            // 
            this.lblMaxWtLCellCH1.Location = new System.Drawing.Point(13, 178);
            this.lblMaxWtLCellCH1.Name = "lblMaxWtLCellCH1";
            this.lblMaxWtLCellCH1.Size = new System.Drawing.Size(79, 32);
            this.lblMaxWtLCellCH1.TabIndex = 3;
            this.lblMaxWtLCellCH1.Text = "Max Weight  of Load Cell";
            // 
            // lblMovingAverageCH1
            // 
            this.lblMovingAverageCH1.AutoSize = true;
            this.lblMovingAverageCH1.Location = new System.Drawing.Point(11, 126);
            this.lblMovingAverageCH1.Name = "lblMovingAverageCH1";
            this.lblMovingAverageCH1.Size = new System.Drawing.Size(85, 13);
            this.lblMovingAverageCH1.TabIndex = 2;
            this.lblMovingAverageCH1.Text = "Moving Average";
            // 
            // lblSetPointCH1
            // 
            this.lblSetPointCH1.AutoSize = true;
            this.lblSetPointCH1.Location = new System.Drawing.Point(244, 77);
            this.lblSetPointCH1.Name = "lblSetPointCH1";
            this.lblSetPointCH1.Size = new System.Drawing.Size(50, 13);
            this.lblSetPointCH1.TabIndex = 1;
            this.lblSetPointCH1.Text = "Set Point";
            // 
            // lblAnalogInputRangeCH1
            // 
            this.lblAnalogInputRangeCH1.AutoSize = true;
            this.lblAnalogInputRangeCH1.Location = new System.Drawing.Point(11, 32);
            this.lblAnalogInputRangeCH1.Name = "lblAnalogInputRangeCH1";
            this.lblAnalogInputRangeCH1.Size = new System.Drawing.Size(102, 13);
            this.lblAnalogInputRangeCH1.TabIndex = 0;
            this.lblAnalogInputRangeCH1.Text = "Analog Input Range";
            // 
            // tabPageChannel2
            // 
            this.tabPageChannel2.Controls.Add(this.lblGmMaxWtLoadCellCH2);
            this.tabPageChannel2.Controls.Add(this.NUDMaxWtLoadCellCH2);
            this.tabPageChannel2.Controls.Add(this.lblMaxWtLCellCH2);
            this.tabPageChannel2.Controls.Add(this.lblGmCH2);
            this.tabPageChannel2.Controls.Add(this.NUDTare_WeightCH2);
            this.tabPageChannel2.Controls.Add(this.lblTareWeightCH2);
            this.tabPageChannel2.Controls.Add(this.btnCloseCH2);
            this.tabPageChannel2.Controls.Add(this.btnConfirmChanel2);
            this.tabPageChannel2.Controls.Add(this.NUDCount_AveragesCH2);
            this.tabPageChannel2.Controls.Add(this.NUDMoving_AveragesCH2);
            this.tabPageChannel2.Controls.Add(this.NUDSetPointCH2);
            this.tabPageChannel2.Controls.Add(this.cmbGrossNetCH2);
            this.tabPageChannel2.Controls.Add(this.cmbWtConvrsionMethodCH2);
            this.tabPageChannel2.Controls.Add(this.cmbOutptOperatingModeCH2);
            this.tabPageChannel2.Controls.Add(this.cmbAnalogInptRangeCH2);
            this.tabPageChannel2.Controls.Add(this.lblWeightConversnModeCH2);
            this.tabPageChannel2.Controls.Add(this.lblOutputOperatingModeCH2);
            this.tabPageChannel2.Controls.Add(this.lblCount_AverageCH2);
            this.tabPageChannel2.Controls.Add(this.lblGrossOrNetCH2);
            this.tabPageChannel2.Controls.Add(this.lblMovingAverageCH2);
            this.tabPageChannel2.Controls.Add(this.lblSetPointCH2);
            this.tabPageChannel2.Controls.Add(this.lblAnalogInputRangeCH2);
            this.tabPageChannel2.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel2.Name = "tabPageChannel2";
            this.tabPageChannel2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannel2.Size = new System.Drawing.Size(490, 280);
            this.tabPageChannel2.TabIndex = 1;
            this.tabPageChannel2.Text = "Channel 2";
            this.tabPageChannel2.UseVisualStyleBackColor = true;
            // 
            // lblGmMaxWtLoadCellCH2
            // 
            this.lblGmMaxWtLoadCellCH2.AutoSize = true;
            this.lblGmMaxWtLoadCellCH2.Location = new System.Drawing.Point(217, 183);
            this.lblGmMaxWtLoadCellCH2.Name = "lblGmMaxWtLoadCellCH2";
            this.lblGmMaxWtLoadCellCH2.Size = new System.Drawing.Size(21, 13);
            this.lblGmMaxWtLoadCellCH2.TabIndex = 79;
            this.lblGmMaxWtLoadCellCH2.Text = "gm";
            // 
            // NUDMaxWtLoadCellCH2
            // 
            this.NUDMaxWtLoadCellCH2.Location = new System.Drawing.Point(127, 179);
            this.NUDMaxWtLoadCellCH2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUDMaxWtLoadCellCH2.Name = "NUDMaxWtLoadCellCH2";
            this.NUDMaxWtLoadCellCH2.Size = new System.Drawing.Size(86, 20);
            this.NUDMaxWtLoadCellCH2.TabIndex = 78;
            // 
            // lblMaxWtLCellCH2
            // 
            this.lblMaxWtLCellCH2.Location = new System.Drawing.Point(13, 178);
            this.lblMaxWtLCellCH2.Name = "lblMaxWtLCellCH2";
            this.lblMaxWtLCellCH2.Size = new System.Drawing.Size(79, 32);
            this.lblMaxWtLCellCH2.TabIndex = 77;
            this.lblMaxWtLCellCH2.Text = "Max Weight  of Load Cell";
            // 
            // lblGmCH2
            // 
            this.lblGmCH2.AutoSize = true;
            this.lblGmCH2.Location = new System.Drawing.Point(217, 238);
            this.lblGmCH2.Name = "lblGmCH2";
            this.lblGmCH2.Size = new System.Drawing.Size(21, 13);
            this.lblGmCH2.TabIndex = 76;
            this.lblGmCH2.Text = "gm";
            // 
            // NUDTare_WeightCH2
            // 
            this.NUDTare_WeightCH2.Location = new System.Drawing.Point(127, 234);
            this.NUDTare_WeightCH2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.NUDTare_WeightCH2.Name = "NUDTare_WeightCH2";
            this.NUDTare_WeightCH2.Size = new System.Drawing.Size(86, 20);
            this.NUDTare_WeightCH2.TabIndex = 73;
            // 
            // lblTareWeightCH2
            // 
            this.lblTareWeightCH2.AutoSize = true;
            this.lblTareWeightCH2.Location = new System.Drawing.Point(14, 236);
            this.lblTareWeightCH2.Name = "lblTareWeightCH2";
            this.lblTareWeightCH2.Size = new System.Drawing.Size(66, 13);
            this.lblTareWeightCH2.TabIndex = 74;
            this.lblTareWeightCH2.Text = "Tare Weight";
            // 
            // btnCloseCH2
            // 
            this.btnCloseCH2.Location = new System.Drawing.Point(407, 248);
            this.btnCloseCH2.Name = "btnCloseCH2";
            this.btnCloseCH2.Size = new System.Drawing.Size(75, 23);
            this.btnCloseCH2.TabIndex = 69;
            this.btnCloseCH2.Text = "Close";
            this.btnCloseCH2.UseVisualStyleBackColor = true;
            this.btnCloseCH2.Click += new System.EventHandler(this.btnCloseChanel1_Click);
            // 
            // btnConfirmChanel2
            // 
            this.btnConfirmChanel2.Location = new System.Drawing.Point(326, 248);
            this.btnConfirmChanel2.Name = "btnConfirmChanel2";
            this.btnConfirmChanel2.Size = new System.Drawing.Size(75, 23);
            this.btnConfirmChanel2.TabIndex = 68;
            this.btnConfirmChanel2.Text = "Confirm";
            this.btnConfirmChanel2.UseVisualStyleBackColor = true;
            this.btnConfirmChanel2.Click += new System.EventHandler(this.btnConfirmChanel1_Click);
            // 
            // NUDCount_AveragesCH2
            // 
            this.NUDCount_AveragesCH2.Location = new System.Drawing.Point(127, 75);
            this.NUDCount_AveragesCH2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.NUDCount_AveragesCH2.Name = "NUDCount_AveragesCH2";
            this.NUDCount_AveragesCH2.Size = new System.Drawing.Size(86, 20);
            this.NUDCount_AveragesCH2.TabIndex = 61;
            this.NUDCount_AveragesCH2.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.NUDCount_AveragesCH2.ValueChanged += new System.EventHandler(this.NUDCount_AveragesCH2_ValueChanged);
            // 
            // NUDMoving_AveragesCH2
            // 
            this.NUDMoving_AveragesCH2.Location = new System.Drawing.Point(127, 124);
            this.NUDMoving_AveragesCH2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.NUDMoving_AveragesCH2.Name = "NUDMoving_AveragesCH2";
            this.NUDMoving_AveragesCH2.Size = new System.Drawing.Size(86, 20);
            this.NUDMoving_AveragesCH2.TabIndex = 60;
            this.NUDMoving_AveragesCH2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUDMoving_AveragesCH2.ValueChanged += new System.EventHandler(this.NUDMoving_AveragesCH2_ValueChanged);
            // 
            // NUDSetPointCH2
            // 
            this.NUDSetPointCH2.Location = new System.Drawing.Point(354, 76);
            this.NUDSetPointCH2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUDSetPointCH2.Name = "NUDSetPointCH2";
            this.NUDSetPointCH2.Size = new System.Drawing.Size(86, 20);
            this.NUDSetPointCH2.TabIndex = 57;
            // 
            // cmbGrossNetCH2
            // 
            this.cmbGrossNetCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrossNetCH2.FormattingEnabled = true;
            this.cmbGrossNetCH2.IntegralHeight = false;
            this.cmbGrossNetCH2.Items.AddRange(new object[] {
            "Gross",
            "Net"});
            this.cmbGrossNetCH2.Location = new System.Drawing.Point(354, 30);
            this.cmbGrossNetCH2.MaxDropDownItems = 5;
            this.cmbGrossNetCH2.Name = "cmbGrossNetCH2";
            this.cmbGrossNetCH2.Size = new System.Drawing.Size(86, 21);
            this.cmbGrossNetCH2.TabIndex = 56;
            // 
            // cmbWtConvrsionMethodCH2
            // 
            this.cmbWtConvrsionMethodCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWtConvrsionMethodCH2.FormattingEnabled = true;
            this.cmbWtConvrsionMethodCH2.IntegralHeight = false;
            this.cmbWtConvrsionMethodCH2.Items.AddRange(new object[] {
            "Sampling Processing",
            "Moving Average",
            "Count Average",
            "Moving & Count Both"});
            this.cmbWtConvrsionMethodCH2.Location = new System.Drawing.Point(354, 180);
            this.cmbWtConvrsionMethodCH2.MaxDropDownItems = 5;
            this.cmbWtConvrsionMethodCH2.Name = "cmbWtConvrsionMethodCH2";
            this.cmbWtConvrsionMethodCH2.Size = new System.Drawing.Size(127, 21);
            this.cmbWtConvrsionMethodCH2.TabIndex = 67;
            // 
            // cmbOutptOperatingModeCH2
            // 
            this.cmbOutptOperatingModeCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutptOperatingModeCH2.FormattingEnabled = true;
            this.cmbOutptOperatingModeCH2.IntegralHeight = false;
            this.cmbOutptOperatingModeCH2.Items.AddRange(new object[] {
            "Normal Output",
            "Ouput ON ",
            "Ouput OFF "});
            this.cmbOutptOperatingModeCH2.Location = new System.Drawing.Point(354, 123);
            this.cmbOutptOperatingModeCH2.MaxDropDownItems = 5;
            this.cmbOutptOperatingModeCH2.Name = "cmbOutptOperatingModeCH2";
            this.cmbOutptOperatingModeCH2.Size = new System.Drawing.Size(96, 21);
            this.cmbOutptOperatingModeCH2.TabIndex = 66;
            // 
            // cmbAnalogInptRangeCH2
            // 
            this.cmbAnalogInptRangeCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInptRangeCH2.FormattingEnabled = true;
            this.cmbAnalogInptRangeCH2.IntegralHeight = false;
            this.cmbAnalogInptRangeCH2.Items.AddRange(new object[] {
            "1 mV/V",
            "2 mV/V",
            "4 mV/V"});
            this.cmbAnalogInptRangeCH2.Location = new System.Drawing.Point(127, 29);
            this.cmbAnalogInptRangeCH2.MaxDropDownItems = 5;
            this.cmbAnalogInptRangeCH2.Name = "cmbAnalogInptRangeCH2";
            this.cmbAnalogInptRangeCH2.Size = new System.Drawing.Size(86, 21);
            this.cmbAnalogInptRangeCH2.TabIndex = 53;
            // 
            // lblWeightConversnModeCH2
            // 
            this.lblWeightConversnModeCH2.Location = new System.Drawing.Point(244, 178);
            this.lblWeightConversnModeCH2.Name = "lblWeightConversnModeCH2";
            this.lblWeightConversnModeCH2.Size = new System.Drawing.Size(101, 27);
            this.lblWeightConversnModeCH2.TabIndex = 65;
            this.lblWeightConversnModeCH2.Text = "Weight Conversion Method";
            // 
            // lblOutputOperatingModeCH2
            // 
            this.lblOutputOperatingModeCH2.Location = new System.Drawing.Point(244, 120);
            this.lblOutputOperatingModeCH2.Name = "lblOutputOperatingModeCH2";
            this.lblOutputOperatingModeCH2.Size = new System.Drawing.Size(69, 38);
            this.lblOutputOperatingModeCH2.TabIndex = 63;
            this.lblOutputOperatingModeCH2.Text = "Output above Set point";
            // 
            // lblCount_AverageCH2
            // 
            this.lblCount_AverageCH2.AutoSize = true;
            this.lblCount_AverageCH2.Location = new System.Drawing.Point(11, 77);
            this.lblCount_AverageCH2.Name = "lblCount_AverageCH2";
            this.lblCount_AverageCH2.Size = new System.Drawing.Size(81, 13);
            this.lblCount_AverageCH2.TabIndex = 62;
            this.lblCount_AverageCH2.Text = "Count_Average";
            // 
            // lblGrossOrNetCH2
            // 
            this.lblGrossOrNetCH2.AutoSize = true;
            this.lblGrossOrNetCH2.Location = new System.Drawing.Point(244, 32);
            this.lblGrossOrNetCH2.Name = "lblGrossOrNetCH2";
            this.lblGrossOrNetCH2.Size = new System.Drawing.Size(59, 13);
            this.lblGrossOrNetCH2.TabIndex = 59;
            this.lblGrossOrNetCH2.Text = "Gross/ Net";
            // 
            // lblMovingAverageCH2
            // 
            this.lblMovingAverageCH2.AutoSize = true;
            this.lblMovingAverageCH2.Location = new System.Drawing.Point(11, 126);
            this.lblMovingAverageCH2.Name = "lblMovingAverageCH2";
            this.lblMovingAverageCH2.Size = new System.Drawing.Size(85, 13);
            this.lblMovingAverageCH2.TabIndex = 55;
            this.lblMovingAverageCH2.Text = "Moving Average";
            // 
            // lblSetPointCH2
            // 
            this.lblSetPointCH2.AutoSize = true;
            this.lblSetPointCH2.Location = new System.Drawing.Point(244, 77);
            this.lblSetPointCH2.Name = "lblSetPointCH2";
            this.lblSetPointCH2.Size = new System.Drawing.Size(50, 13);
            this.lblSetPointCH2.TabIndex = 54;
            this.lblSetPointCH2.Text = "Set Point";
            // 
            // lblAnalogInputRangeCH2
            // 
            this.lblAnalogInputRangeCH2.AutoSize = true;
            this.lblAnalogInputRangeCH2.Location = new System.Drawing.Point(11, 32);
            this.lblAnalogInputRangeCH2.Name = "lblAnalogInputRangeCH2";
            this.lblAnalogInputRangeCH2.Size = new System.Drawing.Size(102, 13);
            this.lblAnalogInputRangeCH2.TabIndex = 52;
            this.lblAnalogInputRangeCH2.Text = "Analog Input Range";
            // 
            // listViewLoadCellExp
            // 
            this.listViewLoadCellExp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewLoadCellExp.FullRowSelect = true;
            this.listViewLoadCellExp.GridLines = true;
            this.listViewLoadCellExp.Location = new System.Drawing.Point(4, 19);
            this.listViewLoadCellExp.MultiSelect = false;
            this.listViewLoadCellExp.Name = "listViewLoadCellExp";
            this.listViewLoadCellExp.Scrollable = false;
            this.listViewLoadCellExp.Size = new System.Drawing.Size(490, 115);
            this.listViewLoadCellExp.TabIndex = 1;
            this.listViewLoadCellExp.UseCompatibleStateImageBehavior = false;
            this.listViewLoadCellExp.View = System.Windows.Forms.View.Details;
            this.listViewLoadCellExp.SelectedIndexChanged += new System.EventHandler(this.listViewLoadCellExp_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Parameters";
            this.columnHeader1.Width = 190;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 367;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewLoadCellExp);
            this.groupBox1.Location = new System.Drawing.Point(1, 321);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 141);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings Preview";
            // 
            // LoadCell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 465);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabCntrlLoadCell);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LoadCell";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LoadCell";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LoadCell_FormClosed);
            this.Load += new System.EventHandler(this.LoadCell_Load);
            this.tabCntrlLoadCell.ResumeLayout(false);
            this.tabPageChannel1.ResumeLayout(false);
            this.tabPageChannel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxWtLoadCellCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTare_WeightCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCount_AveragesCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMoving_AveragesCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDSetPointCH1)).EndInit();
            this.tabPageChannel2.ResumeLayout(false);
            this.tabPageChannel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxWtLoadCellCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTare_WeightCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCount_AveragesCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMoving_AveragesCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDSetPointCH2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
