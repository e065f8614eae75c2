/*
 * Loads Turkish display text from a key=value file in a tr-TR folder under the process's working
 * directory, and applies it to this form's message-string fields and to the eight per-channel
 * copies of each label, radio button and group box. The English source text is the lookup key, so
 * a translation applies only when the file holds that exact English string. Several keys are built
 * from translations read earlier in the same method, so those earlier assignments must stay ahead
 * of the lookups that use them. SetToolTip separately attaches fixed English range hints to the
 * numeric inputs, plus an interrupt-block hint to the combo box of whichever channel tab is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;


namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {

        /// <summary>
        /// GetTurkishstrings
        /// </summary>
        private void GetTurkishstrings()
        {
            // Maps English source text to its translation. The default comparer is ordinal and
            // case-sensitive, so "close" in the file would not match the "Close" lookup below.
            Dictionary<string, string> myDictionaryLang = new Dictionary<string, string>();
            List<string> myList = new List<string>();
            // The path is joined by plain concatenation with a backslash and is relative to the
            // current working directory, not to the executable's folder. If the process is started
            // from another directory, the file is not found and no translation is applied.
            string filname = Directory.GetCurrentDirectory() + @"\tr-TR\HSCFLBaseCustom.txt";
            // When the file is missing the whole method is a no-op: every field and control keeps
            // whatever text it already had, and no error is shown.
            if (File.Exists(filname))
            {

                // StreamReader(string) detects UTF-8 or a byte-order mark, so Turkish characters
                // read correctly only if the file is saved in one of those encodings. The using
                // block closes the file before any lookup runs.
                using (StreamReader reader = new StreamReader(filname))
                {
                    string line;
                    // ReadLine returns null only at end of file, so blank lines still enter the
                    // loop and are dropped by the length check below.
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Splits on every '=' in the line, not just the first, so the number of
                        // parts equals the number of '=' signs plus one.
                        string[] part = line.Split('=');

                        // Only lines with exactly one '=' are kept. "Close=Kapat" gives two parts
                        // and is stored. A line whose key or value itself contains '=' gives three
                        // or more parts and is skipped. A line with no '=' gives one part and is
                        // skipped. Spaces are not trimmed, so "Close = Kapat" stores the key
                        // "Close " and never matches.
                        if (part.Length == 2)
                        {
                            // The first occurrence of a key wins and later duplicates are ignored;
                            // calling Add without this check would throw on a repeated key.
                            if (!myDictionaryLang.ContainsKey(part[0]))
                                myDictionaryLang.Add(part[0], part[1]);
                        }


                    }


                }
                // One variable is reused for every lookup. TryGetValue overwrites it each time,
                // but it is read only inside the branch taken when the key was found.
                string KeyValue = "";
                bool isExists;

                // Each message field is assigned only on a hit, so a key absent from the file
                // leaves that field's previous value in place.
                isExists = myDictionaryLang.TryGetValue("is already configured, do you want to reset it?", out KeyValue);
                if (isExists == true)
                    strChnAlreadConfMSG = KeyValue;
                // The 10KHz text is stored only in its field; no control is relabelled with it in
                // this method.
                isExists = myDictionaryLang.TryGetValue("Low Freq Mode(Up to 10KHz)", out KeyValue);
                if (isExists)
                {
                    strLowFreqMode10khz = KeyValue;

                }
                // The same translation goes into the field and into all eight radio buttons, one
                // per channel: the unsuffixed control for the first channel, then suffixes 1
                // through 7.
                isExists = myDictionaryLang.TryGetValue("High Freq Mode(Up to 200KHz)", out KeyValue);
                if (isExists)
                {
                    strHighFreqMode = KeyValue;
                    rbtn_HighFreqMode.Text = KeyValue;
                    rbtn_HighFreqMode1.Text = KeyValue;
                    rbtn_HighFreqMode2.Text = KeyValue;
                    rbtn_HighFreqMode3.Text = KeyValue;
                    rbtn_HighFreqMode4.Text = KeyValue;
                    rbtn_HighFreqMode5.Text = KeyValue;
                    rbtn_HighFreqMode6.Text = KeyValue;
                    rbtn_HighFreqMode7.Text = KeyValue;
                }
                // Same pattern as the high-frequency entry: the 25KHz text is stored in a field
                // and also applied to the eight low-frequency radio buttons.
                isExists = myDictionaryLang.TryGetValue("Low Freq Mode(Up to 25KHz)", out KeyValue);
                if (isExists)
                {
                    strLowFreqMode25khz = KeyValue;
                    rbtn_LowFreqMode.Text = KeyValue;
                    rbtn_LowFreqMode1.Text = KeyValue;
                    rbtn_LowFreqMode2.Text = KeyValue;
                    rbtn_LowFreqMode3.Text = KeyValue;
                    rbtn_LowFreqMode4.Text = KeyValue;
                    rbtn_LowFreqMode5.Text = KeyValue;
                    rbtn_LowFreqMode6.Text = KeyValue;
                    rbtn_LowFreqMode7.Text = KeyValue;
                }
                // The A/B phase texts alternate over inputs X0 to X7, A on even inputs and B on
                // odd. They are kept in fields only, not applied to a control here.
                isExists = myDictionaryLang.TryGetValue("A Phase Pulse Input:X0", out KeyValue);
                if (isExists)
                {
                    strAPhasePulsinpX0 = KeyValue;

                }
                isExists = myDictionaryLang.TryGetValue("B Phase Pulse Input:X1", out KeyValue);
                if (isExists)
                {
                    strBPhasePulsinpX1 = KeyValue;

                }
                isExists = myDictionaryLang.TryGetValue("A Phase Pulse Input:X2", out KeyValue);
                if (isExists)
                {
                    strAPhasePulsinpX2 = KeyValue;

                }
                isExists = myDictionaryLang.TryGetValue("B Phase Pulse Input:X3", out KeyValue);
                if (isExists)
                {
                    strBPhasePulsinpX3 = KeyValue;

                }
                isExists = myDictionaryLang.TryGetValue("A Phase Pulse Input:X4", out KeyValue);
                if (isExists)
                {
                    strAPhasePulsinpX4 = KeyValue;

                }
                isExists = myDictionaryLang.TryGetValue("B Phase Pulse Input:X5", out KeyValue);
                if (isExists)
                {
                    strBPhasePulsinpX5 = KeyValue;

                }
                isExists = myDictionaryLang.TryGetValue("A Phase Pulse Input:X6", out KeyValue);
                if (isExists)
                {
                    strAPhasePulsinpX6 = KeyValue;

                }
                isExists = myDictionaryLang.TryGetValue("B Phase Pulse Input:X7", out KeyValue);
                if (isExists)
                {
                    strBPhasePulsinpX7 = KeyValue;

                }
                // The up/down count texts follow the same even/odd split as the phase texts: up
                // count on X0, X2, X4 and X6, down count on X1, X3, X5 and X7.
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X0-UpCount", out KeyValue);
                if (isExists)
                {
                    strx0UpCount = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X1-DownCount", out KeyValue);
                if (isExists)
                {
                    strx1DownCount = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X2-UpCount", out KeyValue);
                if (isExists)
                {
                    strx2UpCount = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X3-DownCount", out KeyValue);
                if (isExists)
                {
                    strx3DownCount = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X4-UpCount", out KeyValue);
                if (isExists)
                {
                    strx4UpCount = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X5-DownCount", out KeyValue);
                if (isExists)
                {
                    strx5DownCount = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X6-UpCount", out KeyValue);
                if (isExists)
                {
                    strx6UpCount = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Pulse Input:X7-DownCount", out KeyValue);
                if (isExists)
                {
                    strx7DownCount = KeyValue;
                }
                // Stored in a field only; no control text is set from it here.
                isExists = myDictionaryLang.TryGetValue("Internal Reset Bit", out KeyValue);
                if (isExists)
                {
                    strInternaRstBit = KeyValue;
                }

                // Generic input captions, kept in fields and not written to any control in this
                // method.
                isExists = myDictionaryLang.TryGetValue("Pulse Input", out KeyValue);
                if (isExists)
                {
                    strpulsInp = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Direction Input", out KeyValue);
                if (isExists)
                {
                    strDirInp = KeyValue;
                }
                // Dialog captions and message bodies: each is assigned to its field only when the
                // file supplies it.
                isExists = myDictionaryLang.TryGetValue("Confirmation", out KeyValue);
                if (isExists)
                    strConfirmation = KeyValue;
                // The key must match the full English sentence, including the trailing period, for
                // the message to be translated.
                isExists = myDictionaryLang.TryGetValue("High frequency quadrature mode is not supported for this channel.", out KeyValue);
                if (isExists)
                    strHFrquadraturenotSupported = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Information", out KeyValue);
                if (isExists)
                    strInformation = KeyValue;
                isExists = myDictionaryLang.TryGetValue("The selected channel does not support high speed counter functionality.", out KeyValue);
                if (isExists)
                    strHSCNotSuported = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Hardware Interrupt Validation", out KeyValue);
                if (isExists)
                    strHWIntrptVal = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Please select all the parameters.", out KeyValue);
                if (isExists)
                    strSelAllParametr = KeyValue;
                // This key begins with a lowercase word and has no channel name. The file entry
                // has to reproduce it exactly as written here.
                isExists = myDictionaryLang.TryGetValue("is already configured as hardware interrupt, so this channel can not used for HSC.", out KeyValue);
                if (isExists)
                    strAlreadyConfiguredMSG = KeyValue;
                // Stored in a field; no control caption is set from it here.
                isExists = myDictionaryLang.TryGetValue("Channel", out KeyValue);
                if (isExists)
                    strChanel = KeyValue;
                // strHSCReg is later concatenated into the key looked up for the counter-register
                // labels, so this assignment must run before that lookup.
                isExists = myDictionaryLang.TryGetValue("High Speed Counter Register", out KeyValue);
                if (isExists)
                {
                    strHSCReg = KeyValue;
                }

                // strHSCEnblBit later becomes part of the key for the enable-bit labels; moving
                // this below that lookup would change which key is searched.
                isExists = myDictionaryLang.TryGetValue("HSC Enable Bit", out KeyValue);
                if (isExists)
                    strHSCEnblBit = KeyValue;

                // strRateReg feeds the composite key used for the rate-register labels further
                // down.
                isExists = myDictionaryLang.TryGetValue("Rate Reg", out KeyValue);
                if (isExists)
                {
                    strRateReg = KeyValue;
                }
                // Stored only in a field. The pulses-per-scan labels below are looked up with a
                // fixed literal key, not one built from this value.
                isExists = myDictionaryLang.TryGetValue("Pulses Per Scan Reg", out KeyValue);
                if (isExists)
                    strPulsePerScnReg = KeyValue;
                // strDirCntbit feeds the composite key used for the counting-direction labels.
                isExists = myDictionaryLang.TryGetValue("Direction Control Bit", out KeyValue);
                if (isExists)
                    strDirCntbit = KeyValue;
                // strHSCPhyReset and strPhyResetedge, set here and on the next lookup, both feed
                // composite keys for the physical-reset labels.
                isExists = myDictionaryLang.TryGetValue("HSC Physical Reset", out KeyValue);
                if (isExists)
                    strHSCPhyReset = KeyValue;
                isExists = myDictionaryLang.TryGetValue("PhyResetEdgeSel", out KeyValue);
                if (isExists)
                    strPhyResetedge = KeyValue;
                // Error-message text is stored only in fields here; no control is relabelled with
                // it.
                isExists = myDictionaryLang.TryGetValue("Error occurred while opening the file", out KeyValue);
                if (isExists)
                    strFileOpen = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Error", out KeyValue);
                if (isExists)
                    strError = KeyValue;
                #region control text

                // From here on, translations are written straight onto controls as well as, or
                // instead of, fields.
                isExists = myDictionaryLang.TryGetValue("Close", out KeyValue);
                if (isExists == true)
                    btn_Close.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure", out KeyValue);
                if (isExists == true)
                    btn_Configure.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Reset", out KeyValue);
                if (isExists == true)
                    btn_Reset.Text = KeyValue;

                // Eight group boxes share this caption. Their numeric names do not run in channel
                // order, so each one is listed by name; adding or renaming a box means editing
                // this list.
                isExists = myDictionaryLang.TryGetValue("Preset Configuration", out KeyValue);
                if (isExists == true)
                {
                    groupBox1.Text = KeyValue;
                    groupBox13.Text = KeyValue;
                    groupBox19.Text = KeyValue;
                    groupBox25.Text = KeyValue;
                    groupBox31.Text = KeyValue;
                    groupBox37.Text = KeyValue;
                    groupBox7.Text = KeyValue;
                    groupBox4.Text = KeyValue;
                }
                // Another set of eight non-sequentially numbered group boxes, all given the same
                // caption.
                isExists = myDictionaryLang.TryGetValue("Rate Configuration", out KeyValue);
                if (isExists == true)
                {
                    groupBox12.Text = KeyValue;
                    groupBox18.Text = KeyValue;
                    groupBox2.Text = KeyValue;
                    groupBox24.Text = KeyValue;
                    groupBox3.Text = KeyValue;
                    groupBox30.Text = KeyValue;
                    groupBox36.Text = KeyValue;
                    groupBox6.Text = KeyValue;
                }
                // The key's channel number is one higher than the control's suffix: "Configure
                // Channel 1" labels grpBx_ConfigureX0, and "Configure Channel 8" labels
                // grpBx_ConfigureX7.
                isExists = myDictionaryLang.TryGetValue("Configure Channel 1", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX0.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure Channel 2", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX1.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure Channel 3", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX2.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure Channel 4", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX3.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure Channel 5", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX4.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure Channel 6", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX5.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure Channel 7", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX6.Text = KeyValue;
                isExists = myDictionaryLang.TryGetValue("Configure Channel 8", out KeyValue);
                if (isExists == true)
                    grpBx_ConfigureX7.Text = KeyValue;

                // This key is looked up again further down for the radio buttons. Both lookups
                // return the same value, so the group boxes and radio buttons always end up with
                // matching text.
                isExists = myDictionaryLang.TryGetValue("Execute Interrupt Logic", out KeyValue);
                if (isExists == true)
                {
                    grpBx_executeLadder.Text = KeyValue;
                    grpBx_executeLadder1.Text = KeyValue;
                    grpBx_executeLadder2.Text = KeyValue;
                    grpBx_executeLadder3.Text = KeyValue;
                    grpBx_executeLadder4.Text = KeyValue;
                    grpBx_executeLadder5.Text = KeyValue;
                    grpBx_executeLadder6.Text = KeyValue;
                    grpBx_executeLadder7.Text = KeyValue;
                }

                // This key is also looked up a second time further down, where the same text is
                // applied to the force-output radio buttons.
                isExists = myDictionaryLang.TryGetValue("Force O/P Control", out KeyValue);
                if (isExists == true)
                {
                    grpBx_forceOP_control.Text = KeyValue;
                    grpBx_forceOP_control1.Text = KeyValue;
                    grpBx_forceOP_control2.Text = KeyValue;
                    grpBx_forceOP_control3.Text = KeyValue;
                    grpBx_forceOP_control4.Text = KeyValue;
                    grpBx_forceOP_control5.Text = KeyValue;
                    grpBx_forceOP_control6.Text = KeyValue;
                    grpBx_forceOP_control7.Text = KeyValue;
                }
                // This label set is numbered 1 to 8, unlike the other per-channel sets, which use
                // an unsuffixed name followed by 1 to 7.
                isExists = myDictionaryLang.TryGetValue("Note: Need to define HW Interrupt Block", out KeyValue);
                if (isExists == true)
                {
                    label1.Text = KeyValue;
                    label2.Text = KeyValue;
                    label3.Text = KeyValue;
                    label4.Text = KeyValue;
                    label5.Text = KeyValue;
                    label6.Text = KeyValue;
                    label7.Text = KeyValue;
                    label8.Text = KeyValue;

                }
                // Applies one shared caption to all eight channels' labels, using the unsuffixed
                // name plus suffixes 1 to 7.
                isExists = myDictionaryLang.TryGetValue("Action On Preset", out KeyValue);
                if (isExists == true)
                {
                    lbl_actionOnPreset.Text = KeyValue;
                    lbl_actionOnPreset1.Text = KeyValue;
                    lbl_actionOnPreset2.Text = KeyValue;
                    lbl_actionOnPreset3.Text = KeyValue;
                    lbl_actionOnPreset4.Text = KeyValue;
                    lbl_actionOnPreset5.Text = KeyValue;
                    lbl_actionOnPreset6.Text = KeyValue;
                    lbl_actionOnPreset7.Text = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Configuration Mode", out KeyValue);
                if (isExists == true)
                {
                    lbl_ConfigMode.Text = KeyValue;
                    lbl_ConfigMode1.Text = KeyValue;
                    lbl_ConfigMode2.Text = KeyValue;
                    lbl_ConfigMode3.Text = KeyValue;
                    lbl_ConfigMode4.Text = KeyValue;
                    lbl_ConfigMode5.Text = KeyValue;
                    lbl_ConfigMode6.Text = KeyValue;
                    lbl_ConfigMode7.Text = KeyValue;
                }
                // The key combines the already-translated direction-bit text with " : Mxxxxx". If
                // the file mapped "Direction Control Bit" to D, this looks up "D : Mxxxxx", so the
                // file needs a line keyed exactly that way. If no direction-bit line was read, the
                // field's earlier value is used in the key instead.
                isExists = myDictionaryLang.TryGetValue(strDirCntbit + " : Mxxxxx", out KeyValue);
                if (isExists == true)
                {
                    lbl_CountingDir.Text = KeyValue;
                    lbl_CountingDir1.Text = KeyValue;
                    lbl_CountingDir2.Text = KeyValue;
                    lbl_CountingDir3.Text = KeyValue;
                    lbl_CountingDir4.Text = KeyValue;
                    lbl_CountingDir5.Text = KeyValue;
                    lbl_CountingDir6.Text = KeyValue;
                    lbl_CountingDir7.Text = KeyValue;
                }

                // Plain literal keys resume here; each one relabels the eight per-channel labels.
                isExists = myDictionaryLang.TryGetValue("Counting Direction", out KeyValue);
                if (isExists == true)
                {
                    lbl_countingDirection.Text = KeyValue;
                    lbl_countingDirection1.Text = KeyValue;
                    lbl_countingDirection2.Text = KeyValue;
                    lbl_countingDirection3.Text = KeyValue;
                    lbl_countingDirection4.Text = KeyValue;
                    lbl_countingDirection5.Text = KeyValue;
                    lbl_countingDirection6.Text = KeyValue;
                    lbl_countingDirection7.Text = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Edge Selection", out KeyValue);
                if (isExists == true)
                {
                    lbl_edgeSelection.Text = KeyValue;
                    lbl_edgeSelection1.Text = KeyValue;
                    lbl_edgeSelection2.Text = KeyValue;
                    lbl_edgeSelection3.Text = KeyValue;
                    lbl_edgeSelection4.Text = KeyValue;
                    lbl_edgeSelection5.Text = KeyValue;
                    lbl_edgeSelection6.Text = KeyValue;
                    lbl_edgeSelection7.Text = KeyValue;
                }
                // This key differs from the group-box key "Execute Interrupt Logic" only by the
                // trailing word; the two are stored as separate entries.
                isExists = myDictionaryLang.TryGetValue("Execute Interrupt Logic Block", out KeyValue);
                if (isExists == true)
                {
                    lbl_ExecuteLogicblock.Text = KeyValue;
                    lbl_ExecuteLogicblock1.Text = KeyValue;
                    lbl_ExecuteLogicblock2.Text = KeyValue;
                    lbl_ExecuteLogicblock3.Text = KeyValue;
                    lbl_ExecuteLogicblock4.Text = KeyValue;
                    lbl_ExecuteLogicblock5.Text = KeyValue;
                    lbl_ExecuteLogicblock6.Text = KeyValue;
                    lbl_ExecuteLogicblock7.Text = KeyValue;
                }

                // The separator here is ": MWxxxx", with no space before the colon, unlike the " :
                // Mxxxxx" keys. The file's composite keys must copy each exact spacing, or the
                // lookup misses.
                isExists = myDictionaryLang.TryGetValue(strHSCReg + ": MWxxxx", out KeyValue);
                if (isExists == true)
                {
                    lbl_HS_CounterReg.Text = KeyValue;
                    lbl_HS_CounterReg1.Text = KeyValue;
                    lbl_HS_CounterReg2.Text = KeyValue;
                    lbl_HS_CounterReg3.Text = KeyValue;
                    lbl_HS_CounterReg4.Text = KeyValue;
                    lbl_HS_CounterReg5.Text = KeyValue;
                    lbl_HS_CounterReg6.Text = KeyValue;
                    lbl_HS_CounterReg7.Text = KeyValue;
                }
                // Literal key; applies one caption to all eight enable-control labels.
                isExists = myDictionaryLang.TryGetValue("High Speed Input Enable Control", out KeyValue);
                if (isExists == true)
                {
                    lbl_HS_Input_EnbleControl.Text = KeyValue;
                    lbl_HS_Input_EnbleControl1.Text = KeyValue;
                    lbl_HS_Input_EnbleControl2.Text = KeyValue;
                    lbl_HS_Input_EnbleControl3.Text = KeyValue;
                    lbl_HS_Input_EnbleControl4.Text = KeyValue;
                    lbl_HS_Input_EnbleControl5.Text = KeyValue;
                    lbl_HS_Input_EnbleControl6.Text = KeyValue;
                    lbl_HS_Input_EnbleControl7.Text = KeyValue;

                }
                // The key is built from the translated enable-bit text plus " : Mxxxxx", so it
                // depends on the lookup made earlier for "HSC Enable Bit".
                isExists = myDictionaryLang.TryGetValue(strHSCEnblBit + " : Mxxxxx", out KeyValue);
                if (isExists == true)
                {
                    lbl_HS_IP_control.Text = KeyValue;
                    lbl_HS_IP_control1.Text = KeyValue;
                    lbl_HS_IP_control2.Text = KeyValue;
                    lbl_HS_IP_control3.Text = KeyValue;
                    lbl_HS_IP_control4.Text = KeyValue;
                    lbl_HS_IP_control5.Text = KeyValue;
                    lbl_HS_IP_control6.Text = KeyValue;
                    lbl_HS_IP_control7.Text = KeyValue;
                }
                // The key is built from the translated physical-reset text plus ": Xx", with no
                // space before the colon.
                isExists = myDictionaryLang.TryGetValue(strHSCPhyReset + ": Xx", out KeyValue);
                if (isExists == true)
                {
                    lbl_HSC_Physical_Reset.Text = KeyValue;
                    lbl_HSC_Physical_Reset1.Text = KeyValue;
                    lbl_HSC_Physical_Reset2.Text = KeyValue;
                    lbl_HSC_Physical_Reset3.Text = KeyValue;
                    lbl_HSC_Physical_Reset4.Text = KeyValue;
                    lbl_HSC_Physical_Reset5.Text = KeyValue;
                    lbl_HSC_Physical_Reset6.Text = KeyValue;
                    lbl_HSC_Physical_Reset7.Text = KeyValue;
                }
                // The key is built from the translated edge-select text plus ": Mxx". The "New"
                // label set uses its own naming order: the suffix number comes before "New".
                isExists = myDictionaryLang.TryGetValue(strPhyResetedge + ": Mxx", out KeyValue);
                if (isExists == true)
                {
                    lbl_HSC_Physical_ResetNew.Text = KeyValue;
                    lbl_HSC_Physical_Reset1New.Text = KeyValue;
                    lbl_HSC_Physical_Reset2New.Text = KeyValue;
                    lbl_HSC_Physical_Reset3New.Text = KeyValue;
                    lbl_HSC_Physical_Reset4New.Text = KeyValue;
                    lbl_HSC_Physical_Reset5New.Text = KeyValue;
                    lbl_HSC_Physical_Reset6New.Text = KeyValue;
                    lbl_HSC_Physical_Reset7New.Text = KeyValue;

                }
                // The key is "Modes" (plural), while the labels it sets are named lbl_Mode.
                isExists = myDictionaryLang.TryGetValue("Modes", out KeyValue);
                if (isExists == true)
                {
                    lbl_Mode.Text = KeyValue;
                    lbl_Mode1.Text = KeyValue;
                    lbl_Mode2.Text = KeyValue;
                    lbl_Mode3.Text = KeyValue;
                    lbl_Mode4.Text = KeyValue;
                    lbl_Mode5.Text = KeyValue;
                    lbl_Mode6.Text = KeyValue;
                    lbl_Mode7.Text = KeyValue;
                }
                isExists = myDictionaryLang.TryGetValue("Preset Value", out KeyValue);
                if (isExists == true)
                {
                    lbl_presetValue.Text = KeyValue;
                    lbl_presetValue1.Text = KeyValue;
                    lbl_presetValue2.Text = KeyValue;
                    lbl_presetValue3.Text = KeyValue;
                    lbl_presetValue4.Text = KeyValue;
                    lbl_presetValue5.Text = KeyValue;
                    lbl_presetValue6.Text = KeyValue;
                    lbl_presetValue7.Text = KeyValue;
                }
                // This key is a fixed literal with the register placeholder inside it, unlike the
                // composite keys built from field values.
                isExists = myDictionaryLang.TryGetValue("Pulses Per Scan : XWxxxx Reg", out KeyValue);
                if (isExists == true)
                {
                    lbl_pulsesPerScanReg.Text = KeyValue;
                    lbl_pulsesPerScanReg1.Text = KeyValue;
                    lbl_pulsesPerScanReg2.Text = KeyValue;
                    lbl_pulsesPerScanReg3.Text = KeyValue;
                    lbl_pulsesPerScanReg4.Text = KeyValue;
                    lbl_pulsesPerScanReg5.Text = KeyValue;
                    lbl_pulsesPerScanReg6.Text = KeyValue;
                    lbl_pulsesPerScanReg7.Text = KeyValue;
                }
                // Literal key; sets the rate-calculation caption on all eight channels.
                isExists = myDictionaryLang.TryGetValue("Rate Calculation", out KeyValue);
                if (isExists == true)
                {
                    lbl_RateCal.Text = KeyValue;
                    lbl_RateCal1.Text = KeyValue;
                    lbl_RateCal2.Text = KeyValue;
                    lbl_RateCal3.Text = KeyValue;
                    lbl_RateCal4.Text = KeyValue;
                    lbl_RateCal5.Text = KeyValue;
                    lbl_RateCal6.Text = KeyValue;
                    lbl_RateCal7.Text = KeyValue;
                }
                

                // The key is built from the translated rate-register text plus " : XWxxxx", with a
                // space on both sides of the colon.
                isExists = myDictionaryLang.TryGetValue(strRateReg + " : XWxxxx", out KeyValue);
                if (isExists == true)
                {
                    lbl_rateReg.Text = KeyValue;
                    lbl_rateReg1.Text = KeyValue;
                    lbl_rateReg2.Text = KeyValue;
                    lbl_rateReg3.Text = KeyValue;
                    lbl_rateReg4.Text = KeyValue;
                    lbl_rateReg5.Text = KeyValue;
                    lbl_rateReg6.Text = KeyValue;
                    lbl_rateReg7.Text = KeyValue;
                }
                // Literal key; sets the rate-span caption on all eight channels.
                isExists = myDictionaryLang.TryGetValue("Rate Span Register", out KeyValue);
                if (isExists == true)
                {
                    lbl_RateSpan.Text = KeyValue;
                    lbl_RateSpan1.Text = KeyValue;
                    lbl_RateSpan2.Text = KeyValue;
                    lbl_RateSpan3.Text = KeyValue;
                    lbl_RateSpan4.Text = KeyValue;
                    lbl_RateSpan5.Text = KeyValue;
                    lbl_RateSpan6.Text = KeyValue;
                    lbl_RateSpan7.Text = KeyValue;
                }
                // Literal key; sets the reset-selection caption on all eight channels.
                isExists = myDictionaryLang.TryGetValue("Reset Selection", out KeyValue);
                if (isExists == true)
                {
                    lbl_ResetSel.Text = KeyValue;
                    lbl_ResetSel1.Text = KeyValue;
                    lbl_ResetSel2.Text = KeyValue;
                    lbl_ResetSel3.Text = KeyValue;
                    lbl_ResetSel4.Text = KeyValue;
                    lbl_ResetSel5.Text = KeyValue;
                    lbl_ResetSel6.Text = KeyValue;
                    lbl_ResetSel7.Text = KeyValue;
                }
                // The off and on preset-action radio buttons are translated from separate keys, so
                // one can be translated while the other keeps its old text.
                isExists = myDictionaryLang.TryGetValue("Turn Off When Preset Reach", out KeyValue);
                if (isExists == true)
                {
                    rbtn_turnOff_preset.Text = KeyValue;
                    rbtn_turnOff_preset1.Text = KeyValue;
                    rbtn_turnOff_preset2.Text = KeyValue;
                    rbtn_turnOff_preset3.Text = KeyValue;
                    rbtn_turnOff_preset4.Text = KeyValue;
                    rbtn_turnOff_preset5.Text = KeyValue;
                    rbtn_turnOff_preset6.Text = KeyValue;
                    rbtn_turnOff_preset7.Text = KeyValue;
                }
                // Counterpart of the turn-off entry, applied to the eight turn-on radio buttons.
                isExists = myDictionaryLang.TryGetValue("Turn On When Preset Reach", out KeyValue);
                if (isExists == true)
                {
                    rbtn_turnOn_preset.Text = KeyValue;
                    rbtn_turnOn_preset1.Text = KeyValue;
                    rbtn_turnOn_preset2.Text = KeyValue;
                    rbtn_turnOn_preset3.Text = KeyValue;
                    rbtn_turnOn_preset4.Text = KeyValue;
                    rbtn_turnOn_preset5.Text = KeyValue;
                    rbtn_turnOn_preset6.Text = KeyValue;
                    rbtn_turnOn_preset7.Text = KeyValue;
                }

                // Repeats the "Execute Interrupt Logic" lookup made for the group boxes. Here the
                // targets are the per-channel radio buttons, whose names use CH0 to CH7 suffixes.
                isExists = myDictionaryLang.TryGetValue("Execute Interrupt Logic", out KeyValue);
                if (isExists == true)
                {
                    rdbtn_ExecuteLogicCH0.Text = KeyValue;
                    rdbtn_ExecuteLogicCH1.Text = KeyValue;
                    rdbtn_ExecuteLogicCH2.Text = KeyValue;
                    rdbtn_ExecuteLogicCH3.Text = KeyValue;
                    rdbtn_ExecuteLogicCH4.Text = KeyValue;
                    rdbtn_ExecuteLogicCH5.Text = KeyValue;
                    rdbtn_ExecuteLogicCH6.Text = KeyValue;
                    rdbtn_ExecuteLogicCH7.Text = KeyValue;
                }
                // Repeats the "Force O/P Control" lookup for the eight force-output radio buttons,
                // again suffixed CH0 to CH7.
                isExists = myDictionaryLang.TryGetValue("Force O/P Control", out KeyValue);
                if (isExists == true)
                {
                    rdbtn_forceOpCH0.Text = KeyValue;
                    rdbtn_forceOpCH1.Text = KeyValue;
                    rdbtn_forceOpCH2.Text = KeyValue;
                    rdbtn_forceOpCH3.Text = KeyValue;
                    rdbtn_forceOpCH4.Text = KeyValue;
                    rdbtn_forceOpCH5.Text = KeyValue;
                    rdbtn_forceOpCH6.Text = KeyValue;
                    rdbtn_forceOpCH7.Text = KeyValue;
                }
                #endregion
            }
        }

        /// <summary>
        /// Sets hover hints on the rate-span and preset inputs of all eight channels, then a hint
        /// on the interrupt-block combo box of the currently selected channel tab. The hint strings
        /// are fixed English text, not taken from the translation file. ToolTip.SetToolTip replaces
        /// any earlier hint on the same control, so calling this again only refreshes the texts.
        /// </summary>
        private void SetToolTip()
        {
            // The hint only describes a range to the user. The values the control actually accepts
            // are set by its own Minimum and Maximum, not by this text.
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg1, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg2, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg3, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg4, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg5, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg6, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg7, "0 to 4294967295");

            // The preset hint states a range whose lower bound is the negative of its upper bound.
            // As with the rate-span hint, this text does not itself limit the input.
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue1, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue2, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue3, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue4, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue5, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue6, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue7, "-2147483647 to 2147483647");

            // Only the combo box of the selected tab is updated. The tab index maps to the combo's
            // suffix, so index 3 updates cmb_ExecuteLogicBlock3. An index outside 0 to 7, such as
            // -1, matches no case and leaves every combo's hint unchanged, and combos on other
            // tabs keep their earlier hints.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    // A selected index of 0 gets the prompt to define a hardware interrupt block.
                    // Any other index, including -1 when nothing is selected, falls to the else
                    // branch and gets "Hardware Interrupt Block".
                    if (cmb_ExecuteLogicBlock.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock, "Need to define hardware interrupt block");
                    else
                    toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock, "Hardware Interrupt Block");
                    break;
                case 1:
                    // Same rule for the second channel's combo box: index 0 gets the define-block
                    // prompt, anything else the plain caption.
                    if (cmb_ExecuteLogicBlock1.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock1, "Need to define hardware interrupt block");
                    else
                     toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock1, "Hardware Interrupt Block");
                    break;
                case 2:
                    // Same index-0 test for the third channel's combo box.
                    if (cmb_ExecuteLogicBlock2.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock2, "Need to define hardware interrupt block");
                    else
                     toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock2, "Hardware Interrupt Block");
                    break;
                case 3:
                    // Same index-0 test for the fourth channel's combo box.
                    if (cmb_ExecuteLogicBlock3.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock3, "Need to define hardware interrupt block");
                    else
                     toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock3, "Hardware Interrupt Block");
                    break;
                case 4:
                    // Same index-0 test for the fifth channel's combo box.
                    if (cmb_ExecuteLogicBlock4.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock4, "Need to define hardware interrupt block");
                    else
                     toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock4, "Hardware Interrupt Block");
                    break;
                case 5:
                    // Same index-0 test for the sixth channel's combo box.
                    if (cmb_ExecuteLogicBlock5.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock5, "Need to define hardware interrupt block");
                    else
                     toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock5, "Hardware Interrupt Block");
                    break;
                case 6:
                    // Same index-0 test for the seventh channel's combo box.
                    if (cmb_ExecuteLogicBlock6.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock6, "Need to define hardware interrupt block");
                    else
                     toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock6, "Hardware Interrupt Block");
                    break;
                case 7:
                    // Same index-0 test for the eighth channel, the last tab index handled by the
                    // switch.
                    if (cmb_ExecuteLogicBlock7.SelectedIndex == 0)
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock7, "Need to define hardware interrupt block");
                    else
                     toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock7, "Hardware Interrupt Block");
                    break;
            }
        }
    }
}
