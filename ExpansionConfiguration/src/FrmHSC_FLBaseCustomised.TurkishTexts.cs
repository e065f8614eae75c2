/*
 * Translates the high-speed-counter configuration form into Turkish and sets hint text on its
 * input controls. GetTurkishstrings reads key=value lines from a text file under a tr-TR folder of
 * the working directory into a dictionary. It then looks up each English text and, on a hit,
 * either stores the translation in a form field or writes it onto every one of the eight
 * per-channel copies of a label, radio button or group box. Some later lookups build their keys
 * from fields filled by earlier lookups, so the order of the lookups matters. SetToolTip attaches
 * fixed English range hints to the numeric inputs of all eight channels, and an interrupt-block
 * hint to the combo box of the channel tab now selected.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {
		#region GetTurkishStrings

        /// <summary>
        /// Applies Turkish text only when the file exists. Otherwise it returns without touching
        /// any field or control, and the form keeps the text it already had. Any key missing from
        /// the file also leaves its field or controls unchanged, so a partial file gives a mixed
        /// English and Turkish form instead of an error.
        /// </summary>
        private void GetTurkishstrings()
        {
            // Maps the exact English text, as written left of '=' in the file, to its Turkish
            // text. Lookups use the default ordinal comparer, so case, spaces and punctuation must
            // match the keys below character for character.
            Dictionary<string, string> gstrTR = new Dictionary<string, string>();
            List<string> lstrline = new List<string>();

            // The folder is resolved against the process's current working directory at call time,
            // not against the executable's location. If the working directory differs, the file is
            // not found and the form stays untranslated. Example: with working directory C:\App
            // the path is C:\App\tr-TR\HSCFLBaseCustom.txt.
            string path = Directory.GetCurrentDirectory() + "\\" + "tr-TR" + "\\" + "HSCFLBaseCustom.txt";

            // Existence is the only check made. If the file exists but cannot be opened, the
            // StreamReader constructor throws, and this method does not catch it.
            if (File.Exists(path))
            {
                // StreamReader given only a path reads as UTF-8 unless a byte order mark says
                // otherwise. Turkish letters must therefore be saved in UTF-8 or a BOM-marked
                // Unicode encoding to come through intact. The using block closes the file before
                // any lookup starts.
                using (StreamReader s_Read = new StreamReader(path))
                {
                    string currentText;
                    // ReadLine strips the line ending and returns null at end of file, which ends
                    // the loop.
                    while ((currentText = s_Read.ReadLine()) != null)
                    {
                        // Splitting on every '=' means neither a key nor a value can contain '='.
                        // Nothing is trimmed, so 'Close = X' stores key 'Close ' and value ' X',
                        // and the lookup of 'Close' below then misses.
                        string[] lineResAr = currentText.Split('=');
                        // Only lines with exactly one '=' are kept: 'Reset=X' gives two parts and
                        // is stored. A line with no '=', such as a blank line, gives one part, and
                        // 'A=B=C' gives three; both are skipped silently. 'Close=' still gives two
                        // parts, so it sets the text to an empty string.
                        if (lineResAr.Length == 2)
                        {
                            // A repeated key keeps the first value read. Later lines with the same
                            // key are ignored instead of making Add throw.
                            if (!gstrTR.ContainsKey(lineResAr[0]))
                                gstrTR.Add(lineResAr[0], lineResAr[1]);
                        }
                    }
                }

                // strValue is reused as the out target of every lookup. TryGetValue overwrites it
                // on each call, hit or miss, so it is read only inside the branch where that
                // lookup succeeded.
                string strValue = "";
                bool DicRetVal = false;

                // The key is the full English sentence, including its trailing punctuation, so the
                // file must repeat it exactly.
                DicRetVal = gstrTR.TryGetValue("is already configured, do you want to reset it?", out strValue);
                if (DicRetVal == true)
                    strChnAlreadConfMSG = strValue;

                // The 10 kHz text is only stored in a field; no control is relabelled with it
                // here, unlike the 200 kHz and 25 kHz texts below.
                DicRetVal = gstrTR.TryGetValue("Low Freq Mode(Up to 10KHz)", out strValue);
                if (DicRetVal == true)
                {
                    strLowFreqMode10khz = strValue;
                }

                // One translation goes to the field and to the eight radio buttons, unsuffixed and
                // 1 through 7, that repeat this option on each channel tab.
                DicRetVal = gstrTR.TryGetValue("High Freq Mode(Up to 200KHz)", out strValue);
                if (DicRetVal == true)
                {
                    strHighFreqMode = strValue;
                    rbtn_HighFreqMode.Text = strValue;
                    rbtn_HighFreqMode1.Text = strValue;
                    rbtn_HighFreqMode2.Text = strValue;
                    rbtn_HighFreqMode3.Text = strValue;
                    rbtn_HighFreqMode4.Text = strValue;
                    rbtn_HighFreqMode5.Text = strValue;
                    rbtn_HighFreqMode6.Text = strValue;
                    rbtn_HighFreqMode7.Text = strValue;
                }

                // Same pattern as the high-frequency entry: the field plus eight per-channel radio
                // buttons.
                DicRetVal = gstrTR.TryGetValue("Low Freq Mode(Up to 25KHz)", out strValue);
                if (DicRetVal == true)
                {
                    strLowFreqMode25khz = strValue;
                    rbtn_LowFreqMode.Text = strValue;
                    rbtn_LowFreqMode1.Text = strValue;
                    rbtn_LowFreqMode2.Text = strValue;
                    rbtn_LowFreqMode3.Text = strValue;
                    rbtn_LowFreqMode4.Text = strValue;
                    rbtn_LowFreqMode5.Text = strValue;
                    rbtn_LowFreqMode6.Text = strValue;
                    rbtn_LowFreqMode7.Text = strValue;
                }

                // The phase, count and message entries from here down to 'Error' only fill string
                // fields. They change no control in this method.
                DicRetVal = gstrTR.TryGetValue("A Phase Pulse Input:X0", out strValue);
                if (DicRetVal == true)
                    strAPhasePulsinpX0 = strValue;
                DicRetVal = gstrTR.TryGetValue("B Phase Pulse Input:X1", out strValue);
                if (DicRetVal == true)
                    strBPhasePulsinpX1 = strValue;
                DicRetVal = gstrTR.TryGetValue("A Phase Pulse Input:X2", out strValue);
                if (DicRetVal == true)
                    strAPhasePulsinpX2 = strValue;
                DicRetVal = gstrTR.TryGetValue("B Phase Pulse Input:X3", out strValue);
                if (DicRetVal == true)
                    strBPhasePulsinpX3 = strValue;
                DicRetVal = gstrTR.TryGetValue("A Phase Pulse Input:X4", out strValue);
                if (DicRetVal == true)
                    strAPhasePulsinpX4 = strValue;
                DicRetVal = gstrTR.TryGetValue("B Phase Pulse Input:X5", out strValue);
                if (DicRetVal == true)
                    strBPhasePulsinpX5 = strValue;
                DicRetVal = gstrTR.TryGetValue("A Phase Pulse Input:X6", out strValue);
                if (DicRetVal == true)
                    strAPhasePulsinpX6 = strValue;
                DicRetVal = gstrTR.TryGetValue("B Phase Pulse Input:X7", out strValue);
                if (DicRetVal == true)
                    strBPhasePulsinpX7 = strValue;

                // Up-count keys pair with even inputs X0, X2, X4 and X6, and down-count keys with
                // odd inputs X1, X3, X5 and X7, mirroring the A/B phase pairs above.
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X0-UpCount", out strValue);
                if (DicRetVal == true)
                    strx0UpCount = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X1-DownCount", out strValue);
                if (DicRetVal == true)
                    strx1DownCount = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X2-UpCount", out strValue);
                if (DicRetVal == true)
                    strx2UpCount = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X3-DownCount", out strValue);
                if (DicRetVal == true)
                    strx3DownCount = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X4-UpCount", out strValue);
                if (DicRetVal == true)
                    strx4UpCount = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X5-DownCount", out strValue);
                if (DicRetVal == true)
                    strx5DownCount = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X6-UpCount", out strValue);
                if (DicRetVal == true)
                    strx6UpCount = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input:X7-DownCount", out strValue);
                if (DicRetVal == true)
                    strx7DownCount = strValue;

                // 'Pulse Input' is its own key and is unrelated to the 'Pulse Input:X0-UpCount'
                // style keys. Dictionary keys match whole strings, so neither can satisfy the
                // other.
                DicRetVal = gstrTR.TryGetValue("Internal Reset Bit", out strValue);
                if (DicRetVal == true)
                    strInternaRstBit = strValue;
                DicRetVal = gstrTR.TryGetValue("Pulse Input", out strValue);
                if (DicRetVal == true)
                    strpulsInp = strValue;
                DicRetVal = gstrTR.TryGetValue("Direction Input", out strValue);
                if (DicRetVal == true)
                    strDirInp = strValue;
                DicRetVal = gstrTR.TryGetValue("Confirmation", out strValue);
                if (DicRetVal == true)
                    strConfirmation = strValue;
                DicRetVal = gstrTR.TryGetValue("High frequency quadrature mode is not supported for this channel.", out strValue);
                if (DicRetVal == true)
                    strHFrquadraturenotSupported = strValue;
                DicRetVal = gstrTR.TryGetValue("Information", out strValue);
                if (DicRetVal == true)
                    strInformation = strValue;
                DicRetVal = gstrTR.TryGetValue("The selected channel does not support high speed counter functionality.", out strValue);
                if (DicRetVal == true)
                    strHSCNotSuported = strValue;
                DicRetVal = gstrTR.TryGetValue("Hardware Interrupt Validation", out strValue);
                if (DicRetVal == true)
                    strHWIntrptVal = strValue;
                DicRetVal = gstrTR.TryGetValue("Please select all the parameters.", out strValue);
                if (DicRetVal == true)
                    strSelAllParametr = strValue;
                DicRetVal = gstrTR.TryGetValue("is already configured as hardware interrupt, so this channel can not used for HSC.", out strValue);
                if (DicRetVal == true)
                    strAlreadyConfiguredMSG = strValue;
                DicRetVal = gstrTR.TryGetValue("Channel", out strValue);
                if (DicRetVal == true)
                    strChanel = strValue;
                // This entry and the register and bit names after it (HSC Enable Bit, Rate Reg,
                // Direction Control Bit, HSC Physical Reset, PhyResetEdgeSel) must be looked up
                // before the label section below. Their translated values become part of later
                // keys. If these lookups were moved after that section, those keys would be built
                // from the fields' earlier values.
                DicRetVal = gstrTR.TryGetValue("High Speed Counter Register", out strValue);
                if (DicRetVal == true)
                {
                    strHSCReg = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("HSC Enable Bit", out strValue);
                if (DicRetVal == true)
                    strHSCEnblBit = strValue;
                DicRetVal = gstrTR.TryGetValue("Rate Reg", out strValue);
                if (DicRetVal == true)
                {
                    strRateReg = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Pulses Per Scan Reg", out strValue);
                if (DicRetVal == true)
                    strPulsePerScnReg = strValue;
                DicRetVal = gstrTR.TryGetValue("Direction Control Bit", out strValue);
                if (DicRetVal == true)
                    strDirCntbit = strValue;
                DicRetVal = gstrTR.TryGetValue("HSC Physical Reset", out strValue);
                if (DicRetVal == true)
                    strHSCPhyReset = strValue;
                DicRetVal = gstrTR.TryGetValue("PhyResetEdgeSel", out strValue);
                if (DicRetVal == true)
                    strPhyResetedge = strValue;
                DicRetVal = gstrTR.TryGetValue("Error occurred while opening the file", out strValue);
                if (DicRetVal == true)
                    strFileOpen = strValue;
                // 'Error' is matched exactly, so it neither matches nor conflicts with the longer
                // 'Error occurred while opening the file' key above.
                DicRetVal = gstrTR.TryGetValue("Error", out strValue);
                if (DicRetVal == true)
                    strError = strValue;

                // Each button exists once on the form, so each of these three keys sets a single
                // control.
                DicRetVal = gstrTR.TryGetValue("Close", out strValue);
                if (DicRetVal == true)
                    btn_Close.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure", out strValue);
                if (DicRetVal == true)
                    btn_Configure.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Reset", out strValue);
                if (DicRetVal == true)
                    btn_Reset.Text = strValue;

                // Eight group boxes share this caption, one per channel. They are listed by name
                // in no numeric order, so a new box must be added here by name.
                DicRetVal = gstrTR.TryGetValue("Preset Configuration", out strValue);
                if (DicRetVal == true)
                {
                    groupBox1.Text = strValue;
                    groupBox13.Text = strValue;
                    groupBox19.Text = strValue;
                    groupBox25.Text = strValue;
                    groupBox31.Text = strValue;
                    groupBox37.Text = strValue;
                    groupBox7.Text = strValue;
                    groupBox4.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Rate Configuration", out strValue);
                if (DicRetVal == true)
                {
                    groupBox12.Text = strValue;
                    groupBox18.Text = strValue;
                    groupBox2.Text = strValue;
                    groupBox24.Text = strValue;
                    groupBox3.Text = strValue;
                    groupBox30.Text = strValue;
                    groupBox36.Text = strValue;
                    groupBox6.Text = strValue;
                }
                // Channel numbers in the keys are one-based while the control suffixes are
                // zero-based. 'Configure Channel 1' sets grpBx_ConfigureX0, and 'Configure Channel
                // 8' sets grpBx_ConfigureX7.
                DicRetVal = gstrTR.TryGetValue("Configure Channel 1", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX0.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure Channel 2", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX1.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure Channel 3", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX2.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure Channel 4", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX3.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure Channel 5", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX4.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure Channel 6", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX5.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure Channel 7", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX6.Text = strValue;
                DicRetVal = gstrTR.TryGetValue("Configure Channel 8", out strValue);
                if (DicRetVal == true)
                    grpBx_ConfigureX7.Text = strValue;
                // This key and 'Force O/P Control' are looked up again further down for the radio
                // buttons. One line in the file therefore feeds both the group boxes and the
                // buttons.
                DicRetVal = gstrTR.TryGetValue("Execute Interrupt Logic", out strValue);
                if (DicRetVal == true)
                {
                    grpBx_executeLadder.Text = strValue;
                    grpBx_executeLadder1.Text = strValue;
                    grpBx_executeLadder2.Text = strValue;
                    grpBx_executeLadder3.Text = strValue;
                    grpBx_executeLadder4.Text = strValue;
                    grpBx_executeLadder5.Text = strValue;
                    grpBx_executeLadder6.Text = strValue;
                    grpBx_executeLadder7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Force O/P Control", out strValue);
                if (DicRetVal == true)
                {
                    grpBx_forceOP_control.Text = strValue;
                    grpBx_forceOP_control1.Text = strValue;
                    grpBx_forceOP_control2.Text = strValue;
                    grpBx_forceOP_control3.Text = strValue;
                    grpBx_forceOP_control4.Text = strValue;
                    grpBx_forceOP_control5.Text = strValue;
                    grpBx_forceOP_control6.Text = strValue;
                    grpBx_forceOP_control7.Text = strValue;
                }
                // label1 through label8 show the same note on each of the eight channel tabs.
                DicRetVal = gstrTR.TryGetValue("Note: Need to define HW Interrupt Block", out strValue);
                if (DicRetVal == true)
                {
                    label1.Text = strValue;
                    label2.Text = strValue;
                    label3.Text = strValue;
                    label4.Text = strValue;
                    label5.Text = strValue;
                    label6.Text = strValue;
                    label7.Text = strValue;
                    label8.Text = strValue;
                }

                DicRetVal = gstrTR.TryGetValue("Action On Preset", out strValue);
                if (DicRetVal == true)
                {
                    lbl_actionOnPreset.Text = strValue;
                    lbl_actionOnPreset1.Text = strValue;
                    lbl_actionOnPreset2.Text = strValue;
                    lbl_actionOnPreset3.Text = strValue;
                    lbl_actionOnPreset4.Text = strValue;
                    lbl_actionOnPreset5.Text = strValue;
                    lbl_actionOnPreset6.Text = strValue;
                    lbl_actionOnPreset7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Configuration Mode", out strValue);
                if (DicRetVal == true)
                {
                    lbl_ConfigMode.Text = strValue;
                    lbl_ConfigMode1.Text = strValue;
                    lbl_ConfigMode2.Text = strValue;
                    lbl_ConfigMode3.Text = strValue;
                    lbl_ConfigMode4.Text = strValue;
                    lbl_ConfigMode5.Text = strValue;
                    lbl_ConfigMode6.Text = strValue;
                    lbl_ConfigMode7.Text = strValue;
                }
                // This key is composite: the translated Direction Control Bit text held in
                // strDirCntbit, plus ' : Mxxxxx'. Example: if the file maps 'Direction Control
                // Bit' to 'Yön Kontrol Biti', this looks up 'Yön Kontrol Biti : Mxxxxx', so the
                // file needs a line keyed by the Turkish text. If the earlier key was absent, the
                // key is built from whatever strDirCntbit held before this method ran.
                DicRetVal = gstrTR.TryGetValue(strDirCntbit + " : Mxxxxx", out strValue);
                if (DicRetVal == true)
                {
                    lbl_CountingDir.Text = strValue;
                    lbl_CountingDir1.Text = strValue;
                    lbl_CountingDir2.Text = strValue;
                    lbl_CountingDir3.Text = strValue;
                    lbl_CountingDir4.Text = strValue;
                    lbl_CountingDir5.Text = strValue;
                    lbl_CountingDir6.Text = strValue;
                    lbl_CountingDir7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Counting Direction", out strValue);
                if (DicRetVal == true)
                {
                    lbl_countingDirection.Text = strValue;
                    lbl_countingDirection1.Text = strValue;
                    lbl_countingDirection2.Text = strValue;
                    lbl_countingDirection3.Text = strValue;
                    lbl_countingDirection4.Text = strValue;
                    lbl_countingDirection5.Text = strValue;
                    lbl_countingDirection6.Text = strValue;
                    lbl_countingDirection7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Edge Selection", out strValue);
                if (DicRetVal == true)
                {
                    lbl_edgeSelection.Text = strValue;
                    lbl_edgeSelection1.Text = strValue;
                    lbl_edgeSelection2.Text = strValue;
                    lbl_edgeSelection3.Text = strValue;
                    lbl_edgeSelection4.Text = strValue;
                    lbl_edgeSelection5.Text = strValue;
                    lbl_edgeSelection6.Text = strValue;
                    lbl_edgeSelection7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Execute Interrupt Logic Block", out strValue);
                if (DicRetVal == true)
                {
                    lbl_ExecuteLogicblock.Text = strValue;
                    lbl_ExecuteLogicblock1.Text = strValue;
                    lbl_ExecuteLogicblock2.Text = strValue;
                    lbl_ExecuteLogicblock3.Text = strValue;
                    lbl_ExecuteLogicblock4.Text = strValue;
                    lbl_ExecuteLogicblock5.Text = strValue;
                    lbl_ExecuteLogicblock6.Text = strValue;
                    lbl_ExecuteLogicblock7.Text = strValue;
                }
                // Built from strHSCReg plus ': MWxxxx', with no space before the colon, unlike the
                // ' : Mxxxxx' keys. The file key must copy that exact spacing.
                DicRetVal = gstrTR.TryGetValue(strHSCReg + ": MWxxxx", out strValue);
                if (DicRetVal == true)
                {
                    lbl_HS_CounterReg.Text = strValue;
                    lbl_HS_CounterReg1.Text = strValue;
                    lbl_HS_CounterReg2.Text = strValue;
                    lbl_HS_CounterReg3.Text = strValue;
                    lbl_HS_CounterReg4.Text = strValue;
                    lbl_HS_CounterReg5.Text = strValue;
                    lbl_HS_CounterReg6.Text = strValue;
                    lbl_HS_CounterReg7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("High Speed Input Enable Control", out strValue);
                if (DicRetVal == true)
                {
                    lbl_HS_Input_EnbleControl.Text = strValue;
                    lbl_HS_Input_EnbleControl1.Text = strValue;
                    lbl_HS_Input_EnbleControl2.Text = strValue;
                    lbl_HS_Input_EnbleControl3.Text = strValue;
                    lbl_HS_Input_EnbleControl4.Text = strValue;
                    lbl_HS_Input_EnbleControl5.Text = strValue;
                    lbl_HS_Input_EnbleControl6.Text = strValue;
                    lbl_HS_Input_EnbleControl7.Text = strValue;
                }
                // Same composite pattern using strHSCEnblBit and ' : Mxxxxx'.
                DicRetVal = gstrTR.TryGetValue(strHSCEnblBit + " : Mxxxxx", out strValue);
                if (DicRetVal == true)
                {
                    lbl_HS_IP_control.Text = strValue;
                    lbl_HS_IP_control1.Text = strValue;
                    lbl_HS_IP_control2.Text = strValue;
                    lbl_HS_IP_control3.Text = strValue;
                    lbl_HS_IP_control4.Text = strValue;
                    lbl_HS_IP_control5.Text = strValue;
                    lbl_HS_IP_control6.Text = strValue;
                    lbl_HS_IP_control7.Text = strValue;
                }
                // Suffix ': Xx' after strHSCPhyReset. Each composite key has its own suffix and
                // spacing, and a mismatch simply leaves its eight labels untranslated.
                DicRetVal = gstrTR.TryGetValue(strHSCPhyReset + ": Xx", out strValue);
                if (DicRetVal == true)
                {
                    lbl_HSC_Physical_Reset.Text = strValue;
                    lbl_HSC_Physical_Reset1.Text = strValue;
                    lbl_HSC_Physical_Reset2.Text = strValue;
                    lbl_HSC_Physical_Reset3.Text = strValue;
                    lbl_HSC_Physical_Reset4.Text = strValue;
                    lbl_HSC_Physical_Reset5.Text = strValue;
                    lbl_HSC_Physical_Reset6.Text = strValue;
                    lbl_HSC_Physical_Reset7.Text = strValue;
                }
                // Built from strPhyResetedge, whose source key 'PhyResetEdgeSel' is an
                // identifier-like string rather than a sentence. It fills the ...New labels, a
                // second set of eight separate from the lbl_HSC_Physical_Reset labels above.
                DicRetVal = gstrTR.TryGetValue(strPhyResetedge + ": Mxx", out strValue);
                if (DicRetVal == true)
                {
                    lbl_HSC_Physical_ResetNew.Text = strValue;
                    lbl_HSC_Physical_Reset1New.Text = strValue;
                    lbl_HSC_Physical_Reset2New.Text = strValue;
                    lbl_HSC_Physical_Reset3New.Text = strValue;
                    lbl_HSC_Physical_Reset4New.Text = strValue;
                    lbl_HSC_Physical_Reset5New.Text = strValue;
                    lbl_HSC_Physical_Reset6New.Text = strValue;
                    lbl_HSC_Physical_Reset7New.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Modes", out strValue);
                if (DicRetVal == true)
                {
                    lbl_Mode.Text = strValue;
                    lbl_Mode1.Text = strValue;
                    lbl_Mode2.Text = strValue;
                    lbl_Mode3.Text = strValue;
                    lbl_Mode4.Text = strValue;
                    lbl_Mode5.Text = strValue;
                    lbl_Mode6.Text = strValue;
                    lbl_Mode7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Preset Value", out strValue);
                if (DicRetVal == true)
                {
                    lbl_presetValue.Text = strValue;
                    lbl_presetValue1.Text = strValue;
                    lbl_presetValue2.Text = strValue;
                    lbl_presetValue3.Text = strValue;
                    lbl_presetValue4.Text = strValue;
                    lbl_presetValue5.Text = strValue;
                    lbl_presetValue6.Text = strValue;
                    lbl_presetValue7.Text = strValue;
                }
                // This key is a fixed string and does not use strPulsePerScnReg, unlike the 'Rate
                // Reg' label below, which is built from its field.
                DicRetVal = gstrTR.TryGetValue("Pulses Per Scan : XWxxxx Reg", out strValue);
                if (DicRetVal == true)
                {
                    lbl_pulsesPerScanReg.Text = strValue;
                    lbl_pulsesPerScanReg1.Text = strValue;
                    lbl_pulsesPerScanReg2.Text = strValue;
                    lbl_pulsesPerScanReg3.Text = strValue;
                    lbl_pulsesPerScanReg4.Text = strValue;
                    lbl_pulsesPerScanReg5.Text = strValue;
                    lbl_pulsesPerScanReg6.Text = strValue;
                    lbl_pulsesPerScanReg7.Text = strValue;
                }
                // Plain fixed key; the eight labels are set only on an exact match.
                DicRetVal = gstrTR.TryGetValue("Rate Calculation", out strValue);
                if (DicRetVal == true)
                {
                    lbl_RateCal.Text = strValue;
                    lbl_RateCal1.Text = strValue;
                    lbl_RateCal2.Text = strValue;
                    lbl_RateCal3.Text = strValue;
                    lbl_RateCal4.Text = strValue;
                    lbl_RateCal5.Text = strValue;
                    lbl_RateCal6.Text = strValue;
                    lbl_RateCal7.Text = strValue;
                }
                // Built from strRateReg plus ' : XWxxxx', so it depends on the 'Rate Reg' lookup
                // made earlier.
                DicRetVal = gstrTR.TryGetValue(strRateReg + " : XWxxxx", out strValue);
                if (DicRetVal == true)
                {
                    lbl_rateReg.Text = strValue;
                    lbl_rateReg1.Text = strValue;
                    lbl_rateReg2.Text = strValue;
                    lbl_rateReg3.Text = strValue;
                    lbl_rateReg4.Text = strValue;
                    lbl_rateReg5.Text = strValue;
                    lbl_rateReg6.Text = strValue;
                    lbl_rateReg7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Rate Span Register", out strValue);
                if (DicRetVal == true)
                {
                    lbl_RateSpan.Text = strValue;
                    lbl_RateSpan1.Text = strValue;
                    lbl_RateSpan2.Text = strValue;
                    lbl_RateSpan3.Text = strValue;
                    lbl_RateSpan4.Text = strValue;
                    lbl_RateSpan5.Text = strValue;
                    lbl_RateSpan6.Text = strValue;
                    lbl_RateSpan7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Reset Selection", out strValue);
                if (DicRetVal == true)
                {
                    lbl_ResetSel.Text = strValue;
                    lbl_ResetSel1.Text = strValue;
                    lbl_ResetSel2.Text = strValue;
                    lbl_ResetSel3.Text = strValue;
                    lbl_ResetSel4.Text = strValue;
                    lbl_ResetSel5.Text = strValue;
                    lbl_ResetSel6.Text = strValue;
                    lbl_ResetSel7.Text = strValue;
                }
                // The Turn Off and Turn On options each get the same text on all eight channel
                // tabs.
                DicRetVal = gstrTR.TryGetValue("Turn Off When Preset Reach", out strValue);
                if (DicRetVal == true)
                {
                    rbtn_turnOff_preset.Text = strValue;
                    rbtn_turnOff_preset1.Text = strValue;
                    rbtn_turnOff_preset2.Text = strValue;
                    rbtn_turnOff_preset3.Text = strValue;
                    rbtn_turnOff_preset4.Text = strValue;
                    rbtn_turnOff_preset5.Text = strValue;
                    rbtn_turnOff_preset6.Text = strValue;
                    rbtn_turnOff_preset7.Text = strValue;
                }
                DicRetVal = gstrTR.TryGetValue("Turn On When Preset Reach", out strValue);
                if (DicRetVal == true)
                {
                    rbtn_turnOn_preset.Text = strValue;
                    rbtn_turnOn_preset1.Text = strValue;
                    rbtn_turnOn_preset2.Text = strValue;
                    rbtn_turnOn_preset3.Text = strValue;
                    rbtn_turnOn_preset4.Text = strValue;
                    rbtn_turnOn_preset5.Text = strValue;
                    rbtn_turnOn_preset6.Text = strValue;
                    rbtn_turnOn_preset7.Text = strValue;
                }
                // Second lookup of the key already used for the group boxes above. The radio
                // buttons suffixed CH0 to CH7 receive the same text, with zero-based suffixes
                // matching the tabs.
                DicRetVal = gstrTR.TryGetValue("Execute Interrupt Logic", out strValue);
                if (DicRetVal == true)
                {
                    rdbtn_ExecuteLogicCH0.Text = strValue;
                    rdbtn_ExecuteLogicCH1.Text = strValue;
                    rdbtn_ExecuteLogicCH2.Text = strValue;
                    rdbtn_ExecuteLogicCH3.Text = strValue;
                    rdbtn_ExecuteLogicCH4.Text = strValue;
                    rdbtn_ExecuteLogicCH5.Text = strValue;
                    rdbtn_ExecuteLogicCH6.Text = strValue;
                    rdbtn_ExecuteLogicCH7.Text = strValue;
                }
                // Same reuse for the force-output key: its group boxes were set above, and its
                // eight radio buttons are set here.
                DicRetVal = gstrTR.TryGetValue("Force O/P Control", out strValue);
                if (DicRetVal == true)
                {
                    rdbtn_forceOpCH0.Text = strValue;
                    rdbtn_forceOpCH1.Text = strValue;
                    rdbtn_forceOpCH2.Text = strValue;
                    rdbtn_forceOpCH3.Text = strValue;
                    rdbtn_forceOpCH4.Text = strValue;
                    rdbtn_forceOpCH5.Text = strValue;
                    rdbtn_forceOpCH6.Text = strValue;
                    rdbtn_forceOpCH7.Text = strValue;
                }
            }
        }


      #endregion GetTurkishStrings

        #region SettingToolTip

        /// <summary>
        /// The hints are fixed English text and are not taken from the translation file. They only
        /// tell the user the limits; nothing here changes the Minimum or Maximum of the numeric
        /// controls.
        /// </summary>
        private void SetToolTip()
        {
            // 4294967295 is the largest unsigned 32-bit value, so the rate span hint reads 0 to
            // 2^32 − 1 on all eight channels.
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg1, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg2, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg3, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg4, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg5, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg6, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg7, "0 to 4294967295");
            // The preset hint is symmetric: 2147483647 is the largest signed 32-bit value, and the
            // lower bound stops one above the signed minimum of -2147483648.
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue1, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue2, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue3, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue4, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue5, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue6, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue7, "-2147483647 to 2147483647");

            // Only the combo box of the selected channel tab gets its hint updated. The other
            // seven keep whatever hint they were last given, or none. A SelectedIndex of -1 or
            // above 7 matches no case and leaves every combo hint unchanged.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    // Index 0 gets the 'Need to define' hint. Any other index, including -1 when
                    // nothing is selected, gets 'Hardware Interrupt Block'. Calling SetToolTip
                    // again on the same control replaces its earlier hint.
                    if (cmb_ExecuteLogicBlock.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock, "Hardware Interrupt Block");
                    break;
                case 1:
                    if (cmb_ExecuteLogicBlock1.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock1, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock1, "Hardware Interrupt Block");
                    break;
                case 2:
                    if (cmb_ExecuteLogicBlock2.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock2, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock2, "Hardware Interrupt Block");
                    break;
                case 3:
                    if (cmb_ExecuteLogicBlock3.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock3, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock3, "Hardware Interrupt Block");
                    break;
                case 4:
                    if (cmb_ExecuteLogicBlock4.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock4, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock4, "Hardware Interrupt Block");
                    break;
                case 5:
                    if (cmb_ExecuteLogicBlock5.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock5, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock5, "Hardware Interrupt Block");
                    break;
                case 6:
                    if (cmb_ExecuteLogicBlock6.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock6, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock6, "Hardware Interrupt Block");
                    break;
                case 7:
                    // Tab 7 maps to cmb_ExecuteLogicBlock7, just as tab 0 maps to the unsuffixed
                    // combo box. Here tab index and control suffix line up, unlike the one-based
                    // channel numbers in the translation keys.
                    if (cmb_ExecuteLogicBlock7.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock7, "Need to define hardware interrupt block");
                    else
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock7, "Hardware Interrupt Block");
                    break;
            }

        }
        #endregion
    }
}
