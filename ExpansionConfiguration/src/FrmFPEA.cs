/*
 * Lets the user edit the analog channel settings of one expansion module: a type index for each
 * channel and, for inputs, a normalisation factor. The constructor reads the "ExpChannel" and
 * "ExpType" tables from an XML file, and every lookup filters them by ExpID. On load, stored
 * values are copied from objIOConfigSettings into private int fields. Picking a channel in
 * cmbChannel rebuilds cmbType and shows that channel's stored values, and Confirm copies the
 * controls back into the fields and sets DirtyFlag. When the form closes with DirtyFlag set, the
 * fields are cast to ushort and written back to objIOConfigSettings, so the caller must set ExpID
 * and objIOConfigSettings before the form loads.
 */
namespace ExpansionConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog whose private int fields are the working copy of the settings while it is open;
    /// objIOConfigSettings is touched only at load and close.
    /// </summary>
    public class FrmFPEA : Form
    {
        /// <summary>
        /// Taken from objIOConfigSettings.ConfirmFlag at load, set true by any Confirm click, and
        /// written back only when DirtyFlag is set.
        /// </summary>
        public bool blConfirmFlag;
        private byte _LanguageIdentifier;
        /// <summary>
        /// Each field holds an index into cmbType's items, not a type value. The field numbers run
        /// one ahead of the channel text: iAnalogInputChannel1 belongs to "Input Channel0" and
        /// iAnalogInputChannel8 to "Input Channel7".
        /// </summary>
        private int iAnalogInputChannel1;
        private int iAnalogInputChannel2;
        private int iAnalogInputChannel3;
        private int iAnalogInputChannel4;
        private int iAnalogInputChannel5;
        private int iAnalogInputChannel6;
        private int iAnalogInputChannel7;
        private int iAnalogInputChannel8;
        /// <summary>
        /// Type indices for "Output Channel0" and "Output Channel1", indexing the output-only list
        /// that cmbChannel_SelectedIndexChanged builds.
        /// </summary>
        private int iAnalogOutputChannel1;
        private int iAnalogOutputChannel2;
        /// <summary>
        /// Factors are loaded into and read from NUDNormFactor, so input values must lie within its
        /// Minimum and Maximum (0 to 100 by default, matching lblRange). NumericUpDown.Value
        /// rejects anything outside that range.
        /// </summary>
        public int iNormalistnFactrInputCH1;
        public int iNormalistnFactrInputCH2;
        public int iNormalistnFactrInputCH3;
        public int iNormalistnFactrInputCH4;
        public int iNormalistnFactrInputCH5;
        public int iNormalistnFactrInputCH6;
        public int iNormalistnFactrInputCH7;
        public int iNormalistnFactrInputCH8;
        public int iNormalistnFactrOutputCH1;
        public int iNormalistnFactrOutputCH2;
        private NumericUpDown NUDNormFactor;
        private Label lblRange;
        private Button btnClose;
        private Button btnConfirm;
        private ComboBox cmbType;
        private ComboBox cmbChannel;
        private Label lblNormsatnFactor;
        private Label lblType;
        private Label lblChannel;
        private ListView listViewAnalog;
        private GroupBox groupBox1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        public byte LanguageIdentifier
        {
            set { _LanguageIdentifier = value; }
            get { return _LanguageIdentifier; }
        }
        /// <summary>
        /// FrmFPEA_Load overwrites the backing fields from objIOConfigSettings, so a value set
        /// through these properties before the form loads does not survive.
        /// </summary>
        public int AnalogInputChanel1
        { set { iAnalogInputChannel1 = value; } get { return iAnalogInputChannel1; } }

        public int AnalogInputChanel2
        { set { iAnalogInputChannel2 = value; } get { return iAnalogInputChannel2; } }

        public int AnalogInputChanel3
        { set { iAnalogInputChannel3 = value; } get { return iAnalogInputChannel3; } }

        public int AnalogInputChanel4
        { set { iAnalogInputChannel4 = value; } get { return iAnalogInputChannel4; } }

        public int AnalogInputChanel5
        { set { iAnalogInputChannel5 = value; } get { return iAnalogInputChannel5; } }

        public int AnalogInputChanel6
        { set { iAnalogInputChannel6 = value; } get { return iAnalogInputChannel6; } }

        public int AnalogInputChanel7
        { set { iAnalogInputChannel7 = value; } get { return iAnalogInputChannel7; } }

        public int AnalogInputChanel8
        { set { iAnalogInputChannel8 = value; } get { return iAnalogInputChannel8; } }

        public int AnalogOutputChannel1
        { set { iAnalogOutputChannel1 = value; } get { return iAnalogOutputChannel1; } }

        public int AnalogOutputChannel2
        { set { iAnalogOutputChannel2 = value; } get { return iAnalogOutputChannel2; } }

        /// <summary>
        /// Same wrapping as the channel properties; Load replaces these fields as well.
        /// </summary>
        public int NormalistnFactrInputCH1
        { set { iNormalistnFactrInputCH1 = value; } get { return iNormalistnFactrInputCH1; } }

        public int NormalistnFactrInputCH2
        { set { iNormalistnFactrInputCH2 = value; } get { return iNormalistnFactrInputCH2; } }

        public int NormalistnFactrInputCH3
        { set { iNormalistnFactrInputCH3 = value; } get { return iNormalistnFactrInputCH3; } }

        public int NormalistnFactrInputCH4
        { set { iNormalistnFactrInputCH4 = value; } get { return iNormalistnFactrInputCH4; } }

        public int NormalistnFactrInputCH5
        { set { iNormalistnFactrInputCH5 = value; } get { return iNormalistnFactrInputCH5; } }

        public int NormalistnFactrInputCH6
        { set { iNormalistnFactrInputCH6 = value; } get { return iNormalistnFactrInputCH6; } }

        public int NormalistnFactrInputCH7
        { set { iNormalistnFactrInputCH7 = value; } get { return iNormalistnFactrInputCH7; } }

        public int NormalistnFactrInputCH8
        { set { iNormalistnFactrInputCH8 = value; } get { return iNormalistnFactrInputCH8; } }

        public int NormalistnFactrOutputCH1
        { set { iNormalistnFactrOutputCH1 = value; } get { return iNormalistnFactrOutputCH1; } }

        public int NormalistnFactrOutputCH2
        { set { iNormalistnFactrOutputCH2 = value; } get { return iNormalistnFactrOutputCH2; } }

        public IOConfigurationSetting IOConfig = new IOConfigurationSetting();
        /// <summary>
        /// Selects the rows of both XML tables; the filter compares it as a string. It is cast to
        /// byte when copied into btExpCode. With 0, Load leaves both combo boxes empty.
        /// </summary>
        public int ExpID = 0;
        private DataSet dsDigitalExpanInfo = new DataSet();
        /// <summary>
        /// Filled once in the constructor and only read afterwards; it must contain "ExpChannel"
        /// and "ExpType" tables with ExpId, IOType and Channel or Type columns.
        /// </summary>
        private DataSet dsExpansionInfo = new DataSet();
        /// <summary>
        /// Set by Confirm only; without it, closing writes nothing back, so a form closed without
        /// confirming leaves objIOConfigSettings untouched.
        /// </summary>
        public bool DirtyFlag = false;

        /// <summary>
        /// Read in FrmFPEA_Load and written in btnClose_Click and FrmFPEA_FormClosed. A caller that
        /// assigns its own instance before showing the form receives the edits in that same object.
        /// </summary>
        public IOConfigurationSetting objIOConfigSettings = new IOConfigurationSetting();
        private IContainer components = null;

        /// <summary>
        /// If the XML read fails, the user sees a message and dsExpansionInfo stays empty. Load
        /// then finds no "ExpChannel" table and closes the form whenever ExpID is non-zero.
        /// </summary>
        public FrmFPEA()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            try
            {
                // The relative file name resolves against the process's current directory, not the
                // executable's folder.
                dsExpansionInfo.ReadXml("FP_AnalogExpansionConfigure.xml");
            }
            catch (Exception)
            {
                MessageBox.Show(
                    "Error occurred while opening the file  'FP_AnalogExpansionConfigure.xml '.",
                    "IO Wizard Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Must run after ExpID and objIOConfigSettings are set, because both are read here.
        /// </summary>
        private void FrmFPEA_Load(object sender, EventArgs e)
        {
            blConfirmFlag = objIOConfigSettings.ConfirmFlag;
            // Stamps the current ExpID into the settings object immediately, even if nothing is
            // later confirmed.
            objIOConfigSettings.btExpCode = (byte)ExpID;
            iAnalogInputChannel1 = objIOConfigSettings.usAnalogInputCH1;
            iAnalogInputChannel2 = objIOConfigSettings.usAnalogInputCH2;
            iAnalogInputChannel3 = objIOConfigSettings.usAnalogInputCH3;
            iAnalogInputChannel4 = objIOConfigSettings.usAnalogInputCH4;
            iAnalogInputChannel5 = objIOConfigSettings.usAnalogInputCH5;
            iAnalogInputChannel6 = objIOConfigSettings.usAnalogInputCH6;
            iAnalogInputChannel7 = objIOConfigSettings.usAnalogInputCH7;
            iAnalogInputChannel8 = objIOConfigSettings.usAnalogInputCH8;
            iAnalogOutputChannel1 = objIOConfigSettings.usAnalogOutputCH1;
            iAnalogOutputChannel2 = objIOConfigSettings.usAnalogOutputCH2;
            iNormalistnFactrInputCH1 = objIOConfigSettings.usNormalistnFactrInputCH1;
            iNormalistnFactrInputCH2 = objIOConfigSettings.usNormalistnFactrInputCH2;
            iNormalistnFactrInputCH3 = objIOConfigSettings.usNormalistnFactrInputCH3;
            iNormalistnFactrInputCH4 = objIOConfigSettings.usNormalistnFactrInputCH4;
            iNormalistnFactrInputCH5 = objIOConfigSettings.usNormalistnFactrInputCH5;
            iNormalistnFactrInputCH6 = objIOConfigSettings.usNormalistnFactrInputCH6;
            iNormalistnFactrInputCH7 = objIOConfigSettings.usNormalistnFactrInputCH7;
            iNormalistnFactrInputCH8 = objIOConfigSettings.usNormalistnFactrInputCH8;
            iNormalistnFactrOutputCH1 = objIOConfigSettings.usNormalistnFactrOutputCH1;
            iNormalistnFactrOutputCH2 = objIOConfigSettings.usNormalistnFactrOutputCH2;

            cmbChannel.Items.Clear();
            cmbType.Items.Clear();
            // With ExpID 0 no channels are listed, but fillListView still runs.
            if (ExpID != 0)
            {
                cmbChannel.Items.Clear();

                DataTable dtExpansionInfo;
                DataRow[] dr;
                dtExpansionInfo = dsExpansionInfo.Tables["ExpChannel"];
                if (dtExpansionInfo == null)
                {
                    // Close is queued on the message loop rather than called from inside the Load
                    // handler; the return keeps the rest of Load from touching the missing table.
                    this.BeginInvoke(new MethodInvoker(this.Close));
                    return;
                }
                // For example, ExpID 13 gives the filter "ExpId ='13'". Rows come back in table
                // order, and that order fixes the combo and list view positions.
                dr = dtExpansionInfo.Select("ExpId ='" + ExpID.ToString() + "'");

                foreach (DataRow dataRow in dr)
                {
                    // IOType "1" means input and any other value means output. The text is "Input
                    // Channel" plus the Channel value with no space, for example "Input Channel3".
                    // Later code matches these exact strings to pick fields.
                    if (dataRow["IOType"].ToString() == "1")
                        cmbChannel.Items.Add("Input Channel" + dataRow["Channel"].ToString());
                    else
                        cmbChannel.Items.Add("Output Channel" + dataRow["Channel"].ToString());
                }

                // The normalisation controls appear only for expansion IDs 13 and 138; any other
                // ID keeps them hidden for the form's lifetime.
                if (ExpID == 13 || ExpID == 138)
                {
                    NUDNormFactor.Visible = true;
                    lblNormsatnFactor.Visible = true;
                    lblRange.Visible = true;
                }
                else
                {
                    NUDNormFactor.Visible = false;
                    lblNormsatnFactor.Visible = false;
                    lblRange.Visible = false;
                }

                // This raises cmbChannel_SelectedIndexChanged, which fills cmbType, so the
                // assignments below index a populated list. It requires at least one channel row
                // for this ExpID, or setting index 0 throws.
                cmbChannel.SelectedIndex = 0;

                // Repeats the selection the handler already made; the stored index must be below
                // the number of type rows for that direction, or the assignment throws.
                if (cmbChannel.Text == "Input Channel0")
                    cmbType.SelectedIndex = iAnalogInputChannel1;
                else if (cmbChannel.Text == "Input Channel1")
                    cmbType.SelectedIndex = iAnalogInputChannel2;
                else if (cmbChannel.Text == "Input Channel2")
                    cmbType.SelectedIndex = iAnalogInputChannel3;
                else if (cmbChannel.Text == "Input Channel3")
                    cmbType.SelectedIndex = iAnalogInputChannel4;
                else if (cmbChannel.Text == "Input Channel4")
                    cmbType.SelectedIndex = iAnalogInputChannel5;
                else if (cmbChannel.Text == "Input Channel5")
                    cmbType.SelectedIndex = iAnalogInputChannel6;
                else if (cmbChannel.Text == "Input Channel6")
                    cmbType.SelectedIndex = iAnalogInputChannel7;
                else if (cmbChannel.Text == "Input Channel7")
                    cmbType.SelectedIndex = iAnalogInputChannel8;
                else if (cmbChannel.Text == "Output Channel0")
                    cmbType.SelectedIndex = iAnalogOutputChannel1;
                else if (cmbChannel.Text == "Output Channel1")
                    cmbType.SelectedIndex = iAnalogOutputChannel2;
            }

            fillListView();
        }

        /// <summary>
        /// Rebuilds the preview list with one row per channel, holding the channel name and its
        /// type name. The type name is read from cmbType, so for each row the code briefly selects
        /// that channel in cmbChannel to load the matching input or output type list, reads the
        /// name by stored index, and restores the user's selection.
        /// </summary>
        private void fillListView()
        {
            int iInputCount = 0;
            int iTempOutput1 = 0;
            int iTempOutput2 = 0;

            DataTable dtExpansionInfo;
            DataRow[] dr;
            dtExpansionInfo = dsExpansionInfo.Tables["ExpChannel"];
            dr = dtExpansionInfo.Select("ExpId ='" + ExpID.ToString() + "'");

            listViewAnalog.BeginUpdate();
            listViewAnalog.Items.Clear();

            int TempSelIndex;

            foreach (DataRow dataRow in dr)
            {
                // Channel rows with IOType neither "1" nor "2" get no preview row here, although
                // Load still lists them in cmbChannel.
                if (dataRow["IOType"].ToString() == "1")
                {
                    TempSelIndex = cmbChannel.SelectedIndex;
                    // Assumes input rows come first in table order, so the n-th input row sits at
                    // combo index n. Selecting it reloads cmbType with input types before the type
                    // name is read.
                    cmbChannel.SelectedIndex = iInputCount;
                    listViewAnalog.Items.Add("Input Channel" + dataRow["Channel"].ToString());
                    if (dataRow["Channel"].ToString() == "0")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel1].ToString());
                    if (dataRow["Channel"].ToString() == "1")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel2].ToString());
                    if (dataRow["Channel"].ToString() == "2")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel3].ToString());
                    if (dataRow["Channel"].ToString() == "3")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel4].ToString());
                    if (dataRow["Channel"].ToString() == "4")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel5].ToString());
                    if (dataRow["Channel"].ToString() == "5")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel6].ToString());
                    if (dataRow["Channel"].ToString() == "6")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel7].ToString());
                    if (dataRow["Channel"].ToString() == "7")
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogInputChannel8].ToString());
                    // Restoring the selection fires the handler again, so cmbType and
                    // NUDNormFactor show the user's channel once more.
                    cmbChannel.SelectedIndex = TempSelIndex;
                    iInputCount++;
                }
                else if (dataRow["IOType"].ToString() == "2")
                {
                    listViewAnalog.Items.Add("Output Channel" + dataRow["Channel"].ToString());
                    if (dataRow["Channel"].ToString() == "0")
                    {
                        TempSelIndex = cmbChannel.SelectedIndex;
                        // Output rows follow all inputs, so with 8 inputs "Output Channel0" sits
                        // at combo index 8 + 0 = 8.
                        cmbChannel.SelectedIndex = iInputCount + iTempOutput1;
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogOutputChannel1].ToString());
                        cmbChannel.SelectedIndex = TempSelIndex;
                        iTempOutput1++;
                    }
                    if (dataRow["Channel"].ToString() == "1")
                    {
                        TempSelIndex = cmbChannel.SelectedIndex;
                        // Counts outputs already placed. For example, with 8 inputs and "Output
                        // Channel0" already processed (iTempOutput1 = 1), "Output Channel1" is at
                        // index 8 + 0 + 1 = 9.
                        cmbChannel.SelectedIndex = iInputCount + iTempOutput2 + iTempOutput1;
                        listViewAnalog.Items[listViewAnalog.Items.Count - 1].SubItems.Add(cmbType.Items[iAnalogOutputChannel2].ToString());
                        cmbChannel.SelectedIndex = TempSelIndex;
                        iTempOutput2++;
                    }
                }

            }

            listViewAnalog.EndUpdate();

        }

        /// <summary>
        /// List view rows and cmbChannel entries come from the same channel rows in the same order,
        /// so row index n selects combo entry n. The count check skips any row without a matching
        /// entry.
        /// </summary>
        private void listViewAnalog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewAnalog.SelectedIndices.Count > 0)
            {
                if (cmbChannel.Items.Count > listViewAnalog.SelectedIndices[0])
                    cmbChannel.SelectedIndex = listViewAnalog.SelectedIndices[0];
            }
        }

        /// <summary>
        /// Setter for ExpID that also returns the value; it has to be called before Load for the
        /// filters to use it.
        /// </summary>
        public int _expID(int expansionID)
        {
            ExpID = expansionID;
            return ExpID;
        }

        /// <summary>
        /// Runs on every cmbChannel selection change, including the ones fillListView makes
        /// internally. It rebuilds cmbType from the "ExpType" rows for this ExpID, keeping only
        /// rows whose direction matches the selected entry: IOType "1" for "Input" text and "2" for
        /// "Output" text. It then restores that channel's stored index and factor.
        /// </summary>
        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbType.BeginUpdate();
            cmbType.Items.Clear();

            DataTable dtExpansionInfo;
            DataRow[] dr;

            dtExpansionInfo = dsExpansionInfo.Tables["ExpType"];
            dr = dtExpansionInfo.Select("ExpId ='" + ExpID.ToString() + "'");

            foreach (DataRow dataRow in dr)
            {
                if (dataRow["IOType"].ToString() == "1" && cmbChannel.Text.Contains("Input"))
                    cmbType.Items.Add(dataRow["Type"].ToString());
                else if (dataRow["IOType"].ToString() == "2" && cmbChannel.Text.Contains("Output"))
                    cmbType.Items.Add(dataRow["Type"].ToString());
            }

            // Setting SelectedIndex throws if the stored index is not below the number of types
            // just added for that direction.
            if (cmbChannel.Text == "Input Channel0")
            {
                cmbType.SelectedIndex = iAnalogInputChannel1;
                NUDNormFactor.Value = iNormalistnFactrInputCH1;
            }
            else if (cmbChannel.Text == "Input Channel1")
            {
                cmbType.SelectedIndex = iAnalogInputChannel2;
                NUDNormFactor.Value = iNormalistnFactrInputCH2;
            }
            else if (cmbChannel.Text == "Input Channel2")
            {
                cmbType.SelectedIndex = iAnalogInputChannel3;
                NUDNormFactor.Value = iNormalistnFactrInputCH3;
            }
            else if (cmbChannel.Text == "Input Channel3")
            {
                cmbType.SelectedIndex = iAnalogInputChannel4;
                NUDNormFactor.Value = iNormalistnFactrInputCH4;
            }
            else if (cmbChannel.Text == "Input Channel4")
            {
                cmbType.SelectedIndex = iAnalogInputChannel5;
                NUDNormFactor.Value = iNormalistnFactrInputCH5;
            }
            else if (cmbChannel.Text == "Input Channel5")
            {
                cmbType.SelectedIndex = iAnalogInputChannel6;
                NUDNormFactor.Value = iNormalistnFactrInputCH6;
            }
            else if (cmbChannel.Text == "Input Channel6")
            {
                cmbType.SelectedIndex = iAnalogInputChannel7;
                NUDNormFactor.Value = iNormalistnFactrInputCH7;
            }
            else if (cmbChannel.Text == "Input Channel7")
            {
                cmbType.SelectedIndex = iAnalogInputChannel8;
                NUDNormFactor.Value = iNormalistnFactrInputCH8;
            }
            else if (cmbChannel.Text == "Output Channel0")
            {
                // Output channels do not load a factor, so NUDNormFactor keeps whatever value it
                // last showed, and Confirm stores that value as the output factor.
                cmbType.SelectedIndex = iAnalogOutputChannel1;
            }
            else if (cmbChannel.Text == "Output Channel1")
            {
                cmbType.SelectedIndex = iAnalogOutputChannel2;
            }

            // For other expansion IDs visibility is not touched here, so the state set in Load
            // stays.
            if (ExpID == 13 || ExpID == 138)
            {
                if (cmbChannel.Text.Contains("Output Channel"))
                {
                    NUDNormFactor.Visible = false;
                    lblNormsatnFactor.Visible = false;
                    lblRange.Visible = false;
                }
                else
                {
                    NUDNormFactor.Visible = true;
                    lblNormsatnFactor.Visible = true;
                    lblRange.Visible = true;
                }
            }

            cmbType.EndUpdate();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help file path is built from the current directory, like the XML file.
            Help.ShowHelp(this, Directory.GetCurrentDirectory() + "\\Help.chm");
        }


        /// <summary>
        /// Closing also raises FrmFPEA_FormClosed, which repeats the same copy, so the write-back
        /// happens even when the window is closed some other way.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (DirtyFlag)
            {
                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
                objIOConfigSettings.btExpCode = (byte)ExpID;
                // A SelectedIndex of -1 stored while no type was chosen becomes 65535 after this
                // cast in an unchecked context.
                objIOConfigSettings.usAnalogInputCH1 = (ushort)iAnalogInputChannel1;
                objIOConfigSettings.usAnalogInputCH2 = (ushort)iAnalogInputChannel2;
                objIOConfigSettings.usAnalogInputCH3 = (ushort)iAnalogInputChannel3;
                objIOConfigSettings.usAnalogInputCH4 = (ushort)iAnalogInputChannel4;
                objIOConfigSettings.usAnalogInputCH5 = (ushort)iAnalogInputChannel5;
                objIOConfigSettings.usAnalogInputCH6 = (ushort)iAnalogInputChannel6;
                objIOConfigSettings.usAnalogInputCH7 = (ushort)iAnalogInputChannel7;
                objIOConfigSettings.usAnalogInputCH8 = (ushort)iAnalogInputChannel8;
                objIOConfigSettings.usAnalogOutputCH1 = (ushort)iAnalogOutputChannel1;
                objIOConfigSettings.usAnalogOutputCH2 = (ushort)iAnalogOutputChannel2;
                objIOConfigSettings.usNormalistnFactrInputCH1 = (ushort)iNormalistnFactrInputCH1;
                objIOConfigSettings.usNormalistnFactrInputCH2 = (ushort)iNormalistnFactrInputCH2;
                objIOConfigSettings.usNormalistnFactrInputCH3 = (ushort)iNormalistnFactrInputCH3;
                objIOConfigSettings.usNormalistnFactrInputCH4 = (ushort)iNormalistnFactrInputCH4;
                objIOConfigSettings.usNormalistnFactrInputCH5 = (ushort)iNormalistnFactrInputCH5;
                objIOConfigSettings.usNormalistnFactrInputCH6 = (ushort)iNormalistnFactrInputCH6;
                objIOConfigSettings.usNormalistnFactrInputCH7 = (ushort)iNormalistnFactrInputCH7;
                objIOConfigSettings.usNormalistnFactrInputCH8 = (ushort)iNormalistnFactrInputCH8;
                objIOConfigSettings.usNormalistnFactrOutputCH1 = (ushort)iNormalistnFactrOutputCH1;
                objIOConfigSettings.usNormalistnFactrOutputCH2 = (ushort)iNormalistnFactrOutputCH2;
            }
            Close();
        }

        /// <summary>
        /// Commits the on-screen type and factor to the fields of the selected channel only; other
        /// channels keep their stored values until confirmed in turn.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            cmbChannel.BeginUpdate();
            // Any confirm marks the dialog dirty, so closing writes every field back, including
            // unchanged ones.
            blConfirmFlag = true;
            DirtyFlag = true;
            // The channel is identified only by its exact text; an entry whose text matches none
            // of these strings changes no field, but DirtyFlag is still set.
            if (cmbChannel.Text == "Input Channel0")
            {
                iAnalogInputChannel1 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH1 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Input Channel1")
            {
                iAnalogInputChannel2 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH2 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Input Channel2")
            {
                iAnalogInputChannel3 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH3 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Input Channel3")
            {
                iAnalogInputChannel4 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH4 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Input Channel4")
            {
                iAnalogInputChannel5 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH5 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Input Channel5")
            {
                iAnalogInputChannel6 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH6 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Input Channel6")
            {
                iAnalogInputChannel7 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH7 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Input Channel7")
            {
                iAnalogInputChannel8 = cmbType.SelectedIndex;
                iNormalistnFactrInputCH8 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Output Channel0")
            {
                iAnalogOutputChannel1 = cmbType.SelectedIndex;
                iNormalistnFactrOutputCH1 = (int)NUDNormFactor.Value;
            }
            else if (cmbChannel.Text == "Output Channel1")
            {
                iAnalogOutputChannel2 = cmbType.SelectedIndex;
                iNormalistnFactrOutputCH2 = (int)NUDNormFactor.Value;
            }
            // Refreshes the preview with the new value. fillListView moves and restores the
            // cmbChannel selection, which rebuilds cmbType along the way.
            fillListView();
            // Re-applies the list view's selected row to cmbChannel, so the combo follows the
            // highlighted preview row if one is selected.
            listViewAnalog_SelectedIndexChanged(sender, e);
            cmbChannel.EndUpdate();

        }

        /// <summary>
        /// Performs the same write-back as btnClose_Click for every way the form can close; with
        /// DirtyFlag false the settings object keeps the values it had at load, apart from
        /// btExpCode.
        /// </summary>
        private void FrmFPEA_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DirtyFlag)
            {
                objIOConfigSettings.ConfirmFlag = blConfirmFlag;
                objIOConfigSettings.btExpCode = (byte)ExpID;
                objIOConfigSettings.usAnalogInputCH1 = (ushort)iAnalogInputChannel1;
                objIOConfigSettings.usAnalogInputCH2 = (ushort)iAnalogInputChannel2;
                objIOConfigSettings.usAnalogInputCH3 = (ushort)iAnalogInputChannel3;
                objIOConfigSettings.usAnalogInputCH4 = (ushort)iAnalogInputChannel4;
                objIOConfigSettings.usAnalogInputCH5 = (ushort)iAnalogInputChannel5;
                objIOConfigSettings.usAnalogInputCH6 = (ushort)iAnalogInputChannel6;
                objIOConfigSettings.usAnalogInputCH7 = (ushort)iAnalogInputChannel7;
                objIOConfigSettings.usAnalogInputCH8 = (ushort)iAnalogInputChannel8;
                objIOConfigSettings.usAnalogOutputCH1 = (ushort)iAnalogOutputChannel1;
                objIOConfigSettings.usAnalogOutputCH2 = (ushort)iAnalogOutputChannel2;
                objIOConfigSettings.usNormalistnFactrInputCH1 = (ushort)iNormalistnFactrInputCH1;
                objIOConfigSettings.usNormalistnFactrInputCH2 = (ushort)iNormalistnFactrInputCH2;
                objIOConfigSettings.usNormalistnFactrInputCH3 = (ushort)iNormalistnFactrInputCH3;
                objIOConfigSettings.usNormalistnFactrInputCH4 = (ushort)iNormalistnFactrInputCH4;
                objIOConfigSettings.usNormalistnFactrInputCH5 = (ushort)iNormalistnFactrInputCH5;
                objIOConfigSettings.usNormalistnFactrInputCH6 = (ushort)iNormalistnFactrInputCH6;
                objIOConfigSettings.usNormalistnFactrInputCH7 = (ushort)iNormalistnFactrInputCH7;
                objIOConfigSettings.usNormalistnFactrInputCH8 = (ushort)iNormalistnFactrInputCH8;
                objIOConfigSettings.usNormalistnFactrOutputCH1 = (ushort)iNormalistnFactrOutputCH1;
                objIOConfigSettings.usNormalistnFactrOutputCH2 = (ushort)iNormalistnFactrOutputCH2;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base Form release
        /// its controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NUDNormFactor = new System.Windows.Forms.NumericUpDown();
            this.lblRange = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.lblNormsatnFactor = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.listViewAnalog = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.NUDNormFactor)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // NUDNormFactor
            // 
            this.NUDNormFactor.Location = new System.Drawing.Point(128, 102);
            this.NUDNormFactor.Name = "NUDNormFactor";
            this.NUDNormFactor.Size = new System.Drawing.Size(74, 20);
            this.NUDNormFactor.TabIndex = 3;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(208, 104);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(40, 13);
            this.lblRange.TabIndex = 22;
            this.lblRange.Text = "(0-100)";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(194, 367);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(61, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(194, 135);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(61, 23);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.Location = new System.Drawing.Point(98, 60);
            this.cmbType.MaxDropDownItems = 5;
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(158, 21);
            this.cmbType.TabIndex = 2;
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.IntegralHeight = false;
            this.cmbChannel.Location = new System.Drawing.Point(98, 17);
            this.cmbChannel.MaxDropDownItems = 5;
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(158, 21);
            this.cmbChannel.TabIndex = 1;
            this.cmbChannel.SelectedIndexChanged += new System.EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // lblNormsatnFactor
            // 
            this.lblNormsatnFactor.AutoSize = true;
            this.lblNormsatnFactor.Location = new System.Drawing.Point(7, 104);
            this.lblNormsatnFactor.Name = "lblNormsatnFactor";
            this.lblNormsatnFactor.Size = new System.Drawing.Size(103, 13);
            this.lblNormsatnFactor.TabIndex = 17;
            this.lblNormsatnFactor.Text = "Normalisation Factor";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(7, 60);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 15;
            this.lblType.Text = "Type";
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.Location = new System.Drawing.Point(7, 17);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(46, 13);
            this.lblChannel.TabIndex = 13;
            this.lblChannel.Text = "Channel";
            // 
            // listViewAnalog
            // 
            this.listViewAnalog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewAnalog.FullRowSelect = true;
            this.listViewAnalog.GridLines = true;
            this.listViewAnalog.Location = new System.Drawing.Point(7, 19);
            this.listViewAnalog.Name = "listViewAnalog";
            this.listViewAnalog.Size = new System.Drawing.Size(238, 166);
            this.listViewAnalog.TabIndex = 24;
            this.listViewAnalog.UseCompatibleStateImageBehavior = false;
            this.listViewAnalog.View = System.Windows.Forms.View.Details;
            this.listViewAnalog.SelectedIndexChanged += new System.EventHandler(this.listViewAnalog_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channels";
            this.columnHeader1.Width = 81;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Configuration";
            this.columnHeader2.Width = 151;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewAnalog);
            this.groupBox1.Location = new System.Drawing.Point(5, 166);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(251, 195);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings Preview";
            // 
            // FrmFPEA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 395);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.NUDNormFactor);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbChannel);
            this.Controls.Add(this.lblNormsatnFactor);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblChannel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmFPEA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFPEA";
            this.Load += new System.EventHandler(this.FrmFPEA_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmFPEA_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.NUDNormFactor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
