/*
 * Localizes the FrmHSC_FLBase form from a key=value text file and sets hover hints on its numeric
 * inputs and combo boxes. Getstrings reads tr-TR\HSCFLBase.txt under the current directory into a
 * dictionary keyed by the English text. It then looks up each known English phrase and, where a
 * translation exists, stores it in a string field of the form or writes it to the Text of one
 * control or of all eight numbered copies of a control. Phrases missing from the file keep
 * whatever text they already had, and so does the whole form when the file is missing, so the file
 * can translate any subset. SetToolTip attaches fixed English range hints to sixteen numeric
 * inputs. It also refreshes the hint of the execute-logic combo box, but only for the channel tab
 * that is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        #region "Methods"
        #region Get Strings
        /// <summary>
        /// Builds a lookup from the translation file and applies it. Every assignment is guarded by
        /// TryGetValue, so the method only overwrites text for which the file has an entry, and
        /// calling it again gives the same result. Nothing is returned; the whole effect is on
        /// fields and control Text properties. The controls must therefore already exist when it
        /// runs, or the first assignment to one of them throws a NullReferenceException.
        /// </summary>
        void Getstrings()
        {

            // Maps English source text to its translation. The default string comparer is ordinal
            // and case-sensitive, so a key must match the lookup phrase exactly, including case,
            // spacing and punctuation such as a trailing '?' or '.'.
            Dictionary<string, string> ConfigFLstring = new Dictionary<string, string>();
            List<string> tags = new List<string>();
            // The file is located relative to the process's current working directory, not the
            // executable's folder. If the program starts from another directory, the file is not
            // found and the form stays untranslated. The backslash separators tie the path to
            // Windows. Example: with current directory D the path is D\tr-TR\HSCFLBase.txt.
            string path = Directory.GetCurrentDirectory() + @"\" + "tr-TR" + @"\" + "HSCFLBase.txt";
            string line;

            // When the file is missing the method does nothing at all: fields and controls keep
            // their existing values and no error is shown.
            if (File.Exists(path))
            {
                // StreamReader(path) decodes as UTF-8 unless a byte order mark says otherwise, so
                // the file should be saved as UTF-8 or with a BOM for Turkish letters such as ş or
                // ğ to come through intact. Read errors are not caught here and propagate to the
                // caller; the using block still closes the file.
                using (StreamReader sr = new StreamReader(path))
                {
                    // ReadLine strips the line terminator. A blank line becomes an empty string,
                    // which splits into one element and is skipped by the length check below.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Split does not trim, so spaces around '=' become part of the key or
                        // value. For example, the line 'Close = Kapat' stores the key 'Close ',
                        // which never matches the lookup 'Close'.
                        string[] ar = line.Split('=');
                        // Only lines with exactly one '=' are accepted. A line without '=' gives
                        // one element and a translation containing '=' gives three or more, so
                        // both are dropped silently. A line ending in '=' gives an empty value,
                        // which later blanks the target text.
                        if (ar.Length == 2)
                        {
                            // The first occurrence of a key wins and later duplicates are skipped
                            // instead of overwriting. The ContainsKey check also avoids the
                            // ArgumentException that Add throws on a repeated key.
                            if (!ConfigFLstring.ContainsKey(ar[0]))
                                ConfigFLstring.Add(ar[0], ar[1]);
                        }
                    }
                }

                // value and res are reused by every lookup below, and each TryGetValue overwrites
                // both. On a miss, value becomes null, but that null is never assigned anywhere
                // because every assignment sits behind the res check.
                string value = "";
                bool res = false;

                // These lookups store into string fields of the form rather than into controls, so
                // nothing visible changes here; the text only appears where those fields are read.
                // The key is the English fragment itself, starting with a lowercase word and
                // ending with a question mark, and the file must reproduce it character for
                // character.
                res = ConfigFLstring.TryGetValue("is already configured, do you want to reset it?", out value);
                if (res != false)
                    strChnAlreadConfMSG = value;

                // Each lookup follows the same pattern: the English label is the key, and the
                // field is replaced only when the file defines it. Otherwise the field's prior
                // value stays as the fallback.
                res = ConfigFLstring.TryGetValue("Pulse Input", out value);
                if (res != false)
                    strpulsInp = value;

                res = ConfigFLstring.TryGetValue("Direction Input", out value);
                if (res != false)
                    strDirInp = value;

                res = ConfigFLstring.TryGetValue("Internal Reset Bit", out value);
                if (res != false)
                    strInternaRstBit = value;

                // The phase labels pair up over inputs X0 to X7: even inputs carry the A phase and
                // odd inputs the B phase. There is one key per input, so covering all of them
                // takes eight separate file entries.
                res = ConfigFLstring.TryGetValue("A Phase Pulse Input:X0", out value);
                if (res != false)
                    strAPhasePulsinpX0 = value;

                res = ConfigFLstring.TryGetValue("B Phase Pulse Input:X1", out value);
                if (res != false)
                    strBPhasePulsinpX1 = value;

                res = ConfigFLstring.TryGetValue("A Phase Pulse Input:X2", out value);
                if (res != false)
                    strAPhasePulsinpX2 = value;

                res = ConfigFLstring.TryGetValue("B Phase Pulse Input:X3", out value);
                if (res != false)
                    strBPhasePulsinpX3 = value;

                res = ConfigFLstring.TryGetValue("A Phase Pulse Input:X4", out value);
                if (res != false)
                    strAPhasePulsinpX4 = value;

                res = ConfigFLstring.TryGetValue("B Phase Pulse Input:X5", out value);
                if (res != false)
                    strBPhasePulsinpX5 = value;

                res = ConfigFLstring.TryGetValue("A Phase Pulse Input:X6", out value);
                if (res != false)
                    strAPhasePulsinpX6 = value;

                res = ConfigFLstring.TryGetValue("B Phase Pulse Input:X7", out value);
                if (res != false)
                    strBPhasePulsinpX7 = value;

                //------X0-X1
                res = ConfigFLstring.TryGetValue("Pulse Input:X0-UpCount", out value);
                // Up/down counting labels use the same even/odd pairing: X0, X2, X4 and X6 get
                // UpCount text and X1, X3, X5 and X7 get DownCount text. The colon in each key is
                // ordinary text, since lines are split only on '='.
                if (res != false)
                    strx0UpCount = value;

                res = ConfigFLstring.TryGetValue("Pulse Input:X1-DownCount", out value);
                if (res != false)
                    strx1DownCount = value;
                //------X2-X3
                res = ConfigFLstring.TryGetValue("Pulse Input:X2-UpCount", out value);
                if (res != false)
                    strx2UpCount = value;

                res = ConfigFLstring.TryGetValue("Pulse Input:X3-DownCount", out value);
                if (res != false)
                    strx3DownCount = value;
                //------X4-X5
                res = ConfigFLstring.TryGetValue("Pulse Input:X4-UpCount", out value);
                if (res != false)
                    strx4UpCount = value;

                res = ConfigFLstring.TryGetValue("Pulse Input:X5-DownCount", out value);
                if (res != false)
                    strx5DownCount = value;
                //------X6-X7
                res = ConfigFLstring.TryGetValue("Pulse Input:X6-UpCount", out value);
                if (res != false)
                    strx6UpCount = value;

                res = ConfigFLstring.TryGetValue("Pulse Input:X7-DownCount", out value);
                if (res != false)
                    strx7DownCount = value;
                // Dialog captions and messages follow. Like the fields above, they are only stored
                // here, not displayed.
                res = ConfigFLstring.TryGetValue("Confirmation", out value);
                if (res != false)
                    strConfirmation = value;

                res = ConfigFLstring.TryGetValue("Hardware Interrupt Validation", out value);
                if (res != false)
                    strHWIntrptVal = value;

                res = ConfigFLstring.TryGetValue("Please select all the parameters.", out value);
                if (res != false)
                    strSelAllParametr = value;

                // Long message keys must appear in the file exactly, down to the final period;
                // otherwise the lookup misses and the field keeps its previous text.
                res = ConfigFLstring.TryGetValue("is already configured as hardware interrupt, so this channel can not used for HSC.", out value);
                if (res != false)
                    strAlreadyConfiguredMSG = value;

                // The key is the single word 'Channel', distinct from the longer 'Configure
                // Channel n' keys that label the channel group boxes further down.
                res = ConfigFLstring.TryGetValue("Channel", out value);
                if (res != false)
                    strChanel = value;


                res = ConfigFLstring.TryGetValue("Hardware Interrupt Validation", out value);
                if (res != false)
                    strHWIntrptVal = value;
                res = ConfigFLstring.TryGetValue("Please select all the parameters.", out value);
                if (res != false)
                    strSelAllParametr = value;
                // Register and bit names are stored under short keys such as 'Rate Reg'. These
                // differ from the longer label keys like 'Rate Reg : XWxxxx' used further down for
                // visible labels, so each needs its own line in the file.
                res = ConfigFLstring.TryGetValue("High Speed Counter Register", out value);
                if (res != false)
                    strHSCReg = value;
                res = ConfigFLstring.TryGetValue("HSC Enable Bit", out value);
                if (res != false)
                    strHSCEnblBit = value;
                res = ConfigFLstring.TryGetValue("Rate Reg", out value);
                if (res != false)
                    strRateReg = value;

                res = ConfigFLstring.TryGetValue("Pulses Per Scan Reg", out value);
                if (res != false)
                    strPulsePerScnReg = value;

                res = ConfigFLstring.TryGetValue("Direction Control Bit", out value);
                if (res != false)
                    strDirCntbit = value;

                res = ConfigFLstring.TryGetValue("HSC Physical Reset", out value);
                if (res != false)
                    strHSCPhyReset = value;

                // This key has no spaces, and a file line must use the same compact form to match.
                res = ConfigFLstring.TryGetValue("PhyResetEdgeSel", out value);
                if (res != false)
                    strPhyResetedge = value;

                // Both error texts are only stored in fields; no message is shown from this
                // method, even when the translation file itself fails to open.
                res = ConfigFLstring.TryGetValue("Error occurred while opening the file", out value);
                if (res != false)
                    strFileOpen = value;

                res = ConfigFLstring.TryGetValue("Error", out value);
                if (res != false)
                    strError = value;
                //---------Button-Labels
                res = ConfigFLstring.TryGetValue("Close", out value);
                // From here on, translations go directly to control Text properties, so they
                // become visible as soon as they are assigned.
                if (res != false)
                    btn_Close.Text = value;

                res = ConfigFLstring.TryGetValue("Configure", out value);
                if (res != false)
                    btn_Configure.Text = value;

                res = ConfigFLstring.TryGetValue("Reset", out value);
                if (res != false)
                    btn_Reset.Text = value;


                // One key feeds eight group boxes at once. A single file entry translates all
                // their captions, and this file offers no way to give them different texts.
                res = ConfigFLstring.TryGetValue("Preset Configuration", out value);
                if (res != false)
                {
                    groupBox1.Text = value;
                    groupBox13.Text = value;
                    groupBox19.Text = value;
                    groupBox25.Text = value;
                    groupBox31.Text = value;
                    groupBox37.Text = value;
                    groupBox7.Text = value;
                    groupBox4.Text = value;

                }
                // The same one-to-eight fan-out applies to the rate section captions. A group box
                // left out of this list keeps its untranslated caption.
                res = ConfigFLstring.TryGetValue("Rate Configuration", out value);
                if (res != false)
                {
                    groupBox12.Text = value;
                    groupBox18.Text = value;
                    groupBox2.Text = value;
                    groupBox24.Text = value;
                    groupBox3.Text = value;
                    groupBox30.Text = value;
                    groupBox36.Text = value;
                    groupBox6.Text = value;
                }

                // The keys number channels 1 to 8 while the control suffixes run X0 to X7, so
                // 'Configure Channel n' goes to grpBx_ConfigureX(n-1). For example, 'Configure
                // Channel 3' sets grpBx_ConfigureX2.
                res = ConfigFLstring.TryGetValue("Configure Channel 1", out value);
                if (res != false)
                    grpBx_ConfigureX0.Text = value;

                res = ConfigFLstring.TryGetValue("Configure Channel 2", out value);
                if (res != false)
                    grpBx_ConfigureX1.Text = value;

                res = ConfigFLstring.TryGetValue("Configure Channel 3", out value);
                if (res != false)
                    grpBx_ConfigureX2.Text = value;

                res = ConfigFLstring.TryGetValue("Configure Channel 4", out value);
                if (res != false)
                    grpBx_ConfigureX3.Text = value;

                res = ConfigFLstring.TryGetValue("Configure Channel 5", out value);
                if (res != false)
                    grpBx_ConfigureX4.Text = value;

                res = ConfigFLstring.TryGetValue("Configure Channel 6", out value);
                if (res != false)
                    grpBx_ConfigureX5.Text = value;

                res = ConfigFLstring.TryGetValue("Configure Channel 7", out value);
                if (res != false)
                    grpBx_ConfigureX6.Text = value;

                res = ConfigFLstring.TryGetValue("Configure Channel 8", out value);
                if (res != false)
                    grpBx_ConfigureX7.Text = value;

                // 'Execute Interrupt Logic' is looked up again further down for the radio buttons.
                // Both lookups read the same entry, so the group box and radio button captions
                // always get the same text.
                res = ConfigFLstring.TryGetValue("Execute Interrupt Logic", out value);
                if (res != false)
                {
                    grpBx_executeLadder.Text = value;
                    grpBx_executeLadder1.Text = value;
                    grpBx_executeLadder2.Text = value;
                    grpBx_executeLadder3.Text = value;
                    grpBx_executeLadder4.Text = value;
                    grpBx_executeLadder5.Text = value;
                    grpBx_executeLadder6.Text = value;
                    grpBx_executeLadder7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Force O/P Control", out value);
                if (res != false)
                {
                    grpBx_forceOP_control.Text = value;
                    grpBx_forceOP_control1.Text = value;
                    grpBx_forceOP_control2.Text = value;
                    grpBx_forceOP_control3.Text = value;
                    grpBx_forceOP_control4.Text = value;
                    grpBx_forceOP_control5.Text = value;
                    grpBx_forceOP_control6.Text = value;
                    grpBx_forceOP_control7.Text = value;
                }

                // One note text is copied to all eight labels, label1 through label8.
                res = ConfigFLstring.TryGetValue("Note: Need to define HW Interrupt Block", out value);
                if (res != false)
                {
                    label1.Text = value;
                    label2.Text = value;
                    label3.Text = value;
                    label4.Text = value;
                    label5.Text = value;
                    label6.Text = value;
                    label7.Text = value;
                    label8.Text = value;
                }

                // Each block from here writes one translation to a control without a suffix and to
                // its copies suffixed 1 to 7, eight in all. A missing key leaves all eight
                // untouched, never just some of them.
                res = ConfigFLstring.TryGetValue("Action On Preset", out value);
                if (res != false)
                {
                    lbl_actionOnPreset.Text = value;
                    lbl_actionOnPreset1.Text = value;
                    lbl_actionOnPreset2.Text = value;
                    lbl_actionOnPreset3.Text = value;
                    lbl_actionOnPreset4.Text = value;
                    lbl_actionOnPreset5.Text = value;
                    lbl_actionOnPreset6.Text = value;
                    lbl_actionOnPreset7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Configuration Mode", out value);
                if (res != false)
                {
                    lbl_ConfigMode.Text = value;
                    lbl_ConfigMode1.Text = value;
                    lbl_ConfigMode2.Text = value;
                    lbl_ConfigMode3.Text = value;
                    lbl_ConfigMode4.Text = value;
                    lbl_ConfigMode5.Text = value;
                    lbl_ConfigMode6.Text = value;
                    lbl_ConfigMode7.Text = value;
                }
                // Keys may contain placeholder text such as 'Mxxxxx'. The lookup treats it as
                // literal characters, so the file must repeat it exactly.
                res = ConfigFLstring.TryGetValue("Direction Control Bit : Mxxxxx", out value);
                if (res != false)
                {
                    lbl_CountingDir.Text = value;
                    lbl_CountingDir1.Text = value;
                    lbl_CountingDir2.Text = value;
                    lbl_CountingDir3.Text = value;
                    lbl_CountingDir4.Text = value;
                    lbl_CountingDir5.Text = value;
                    lbl_CountingDir6.Text = value;
                    lbl_CountingDir7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Counting Direction", out value);
                if (res != false)
                {
                    lbl_countingDirection.Text = value;
                    lbl_countingDirection1.Text = value;
                    lbl_countingDirection2.Text = value;
                    lbl_countingDirection3.Text = value;
                    lbl_countingDirection4.Text = value;
                    lbl_countingDirection5.Text = value;
                    lbl_countingDirection6.Text = value;
                    lbl_countingDirection7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Edge Selection", out value);
                if (res != false)
                {
                    lbl_edgeSelection.Text = value;
                    lbl_edgeSelection1.Text = value;
                    lbl_edgeSelection2.Text = value;
                    lbl_edgeSelection3.Text = value;
                    lbl_edgeSelection4.Text = value;
                    lbl_edgeSelection5.Text = value;
                    lbl_edgeSelection6.Text = value;
                    lbl_edgeSelection7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Execute Interrupt Logic Block", out value);
                if (res != false)
                {
                    lbl_ExecuteLogicblock.Text = value;
                    lbl_ExecuteLogicblock1.Text = value;
                    lbl_ExecuteLogicblock2.Text = value;
                    lbl_ExecuteLogicblock3.Text = value;
                    lbl_ExecuteLogicblock4.Text = value;
                    lbl_ExecuteLogicblock5.Text = value;
                    lbl_ExecuteLogicblock6.Text = value;
                    lbl_ExecuteLogicblock7.Text = value;
                }
                // This key differs from the 'High Speed Counter Register' entry used for
                // strHSCReg: the label version carries the ': MWxxxx' suffix, so a file needs both
                // lines to translate both places.
                res = ConfigFLstring.TryGetValue("High Speed Counter Register: MWxxxx", out value);
                if (res != false)
                {
                    lbl_HS_CounterReg.Text = value;
                    lbl_HS_CounterReg1.Text = value;
                    lbl_HS_CounterReg2.Text = value;
                    lbl_HS_CounterReg3.Text = value;
                    lbl_HS_CounterReg4.Text = value;
                    lbl_HS_CounterReg5.Text = value;
                    lbl_HS_CounterReg6.Text = value;
                    lbl_HS_CounterReg7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("High Speed Input Enable Control", out value);
                if (res != false)
                {
                    lbl_HS_Input_EnbleControl.Text = value;
                    lbl_HS_Input_EnbleControl1.Text = value;
                    lbl_HS_Input_EnbleControl2.Text = value;
                    lbl_HS_Input_EnbleControl3.Text = value;
                    lbl_HS_Input_EnbleControl4.Text = value;
                    lbl_HS_Input_EnbleControl5.Text = value;
                    lbl_HS_Input_EnbleControl6.Text = value;
                    lbl_HS_Input_EnbleControl7.Text = value;
                }

                res = ConfigFLstring.TryGetValue("HSC Enable Bit : Mxxxxx", out value);
                if (res != false)
                {
                    lbl_HS_IP_control.Text = value;
                    lbl_HS_IP_control1.Text = value;
                    lbl_HS_IP_control2.Text = value;
                    lbl_HS_IP_control3.Text = value;
                    lbl_HS_IP_control4.Text = value;
                    lbl_HS_IP_control5.Text = value;
                    lbl_HS_IP_control6.Text = value;
                    lbl_HS_IP_control7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("HSC Physical Reset: Xx", out value);
                if (res != false)
                {
                    lbl_HSC_Physical_Reset.Text = value;
                    lbl_HSC_Physical_Reset1.Text = value;
                    lbl_HSC_Physical_Reset2.Text = value;
                    lbl_HSC_Physical_Reset3.Text = value;
                    lbl_HSC_Physical_Reset4.Text = value;
                    lbl_HSC_Physical_Reset5.Text = value;
                    lbl_HSC_Physical_Reset6.Text = value;
                    lbl_HSC_Physical_Reset7.Text = value;
                }
                //PhyResetEdgeSel: Mxx
                res = ConfigFLstring.TryGetValue("PhyResetEdgeSel: Mxx", out value);
                // The text for this key goes to the controls whose names end in New. It does not
                // reach the lbl_HSC_Physical_Reset controls filled just above, which take their
                // text from a different key.
                if (res != false)
                {
                    lbl_HSC_Physical_ResetNew.Text = value;
                    lbl_HSC_Physical_Reset1New.Text = value;
                    lbl_HSC_Physical_Reset2New.Text = value;
                    lbl_HSC_Physical_Reset3New.Text = value;
                    lbl_HSC_Physical_Reset4New.Text = value;
                    lbl_HSC_Physical_Reset5New.Text = value;
                    lbl_HSC_Physical_Reset6New.Text = value;
                    lbl_HSC_Physical_Reset7New.Text = value;
                }
                // The key is the plural 'Modes'; a file line for 'Mode' would not match.
                res = ConfigFLstring.TryGetValue("Modes", out value);
                if (res != false)
                {
                    lbl_Mode.Text = value;
                    lbl_Mode1.Text = value;
                    lbl_Mode2.Text = value;
                    lbl_Mode3.Text = value;
                    lbl_Mode4.Text = value;
                    lbl_Mode5.Text = value;
                    lbl_Mode6.Text = value;
                    lbl_Mode7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Preset Value", out value);
                if (res != false)
                {
                    lbl_presetValue.Text = value;
                    lbl_presetValue1.Text = value;
                    lbl_presetValue2.Text = value;
                    lbl_presetValue3.Text = value;
                    lbl_presetValue4.Text = value;
                    lbl_presetValue5.Text = value;
                    lbl_presetValue6.Text = value;
                    lbl_presetValue7.Text = value;
                }

                // Spacing inside the key matters. 'Pulses Per Scan : XWxxxx Reg' has a space on
                // both sides of the colon, unlike 'HSC Physical Reset: Xx', which has none before
                // it.
                res = ConfigFLstring.TryGetValue("Pulses Per Scan : XWxxxx Reg", out value);
                if (res != false)
                {
                    lbl_pulsesPerScanReg.Text = value;
                    lbl_pulsesPerScanReg1.Text = value;
                    lbl_pulsesPerScanReg2.Text = value;
                    lbl_pulsesPerScanReg3.Text = value;
                    lbl_pulsesPerScanReg4.Text = value;
                    lbl_pulsesPerScanReg5.Text = value;
                    lbl_pulsesPerScanReg6.Text = value;
                    lbl_pulsesPerScanReg7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Rate Calculation", out value);
                if (res != false)
                {
                    lbl_RateCal.Text = value;
                    lbl_RateCal1.Text = value;
                    lbl_RateCal2.Text = value;
                    lbl_RateCal3.Text = value;
                    lbl_RateCal4.Text = value;
                    lbl_RateCal5.Text = value;
                    lbl_RateCal6.Text = value;
                    lbl_RateCal7.Text = value;
                }
                // Again, the label key 'Rate Reg : XWxxxx' is separate from the short 'Rate Reg'
                // key that fills strRateReg.
                res = ConfigFLstring.TryGetValue("Rate Reg : XWxxxx", out value);
                if (res != false)
                {
                    lbl_rateReg.Text = value;
                    lbl_rateReg1.Text = value;
                    lbl_rateReg2.Text = value;
                    lbl_rateReg3.Text = value;
                    lbl_rateReg4.Text = value;
                    lbl_rateReg5.Text = value;
                    lbl_rateReg6.Text = value;
                    lbl_rateReg7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Rate Span Register", out value);
                if (res != false)
                {
                    lbl_RateSpan.Text = value;
                    lbl_RateSpan1.Text = value;
                    lbl_RateSpan2.Text = value;
                    lbl_RateSpan3.Text = value;
                    lbl_RateSpan4.Text = value;
                    lbl_RateSpan5.Text = value;
                    lbl_RateSpan6.Text = value;
                    lbl_RateSpan7.Text = value;
                }
                res = ConfigFLstring.TryGetValue("Reset Selection", out value);
                if (res != false)
                {
                    lbl_ResetSel.Text = value;
                    lbl_ResetSel1.Text = value;
                    lbl_ResetSel2.Text = value;
                    lbl_ResetSel3.Text = value;
                    lbl_ResetSel4.Text = value;
                    lbl_ResetSel5.Text = value;
                    lbl_ResetSel6.Text = value;
                    lbl_ResetSel7.Text = value;
                }
                // The turn-off and turn-on radio-button sets take separate keys, so the two
                // options can be translated independently.
                res = ConfigFLstring.TryGetValue("Turn Off When Preset Reach", out value);
                if (res != false)
                {
                    rbtn_turnOff_preset.Text = value;
                    rbtn_turnOff_preset1.Text = value;
                    rbtn_turnOff_preset2.Text = value;
                    rbtn_turnOff_preset3.Text = value;
                    rbtn_turnOff_preset4.Text = value;
                    rbtn_turnOff_preset5.Text = value;
                    rbtn_turnOff_preset6.Text = value;
                    rbtn_turnOff_preset7.Text = value;

                }
                res = ConfigFLstring.TryGetValue("Turn On When Preset Reach", out value);
                if (res != false)
                {
                    rbtn_turnOn_preset.Text = value;
                    rbtn_turnOn_preset1.Text = value;
                    rbtn_turnOn_preset2.Text = value;
                    rbtn_turnOn_preset3.Text = value;
                    rbtn_turnOn_preset4.Text = value;
                    rbtn_turnOn_preset5.Text = value;
                    rbtn_turnOn_preset6.Text = value;
                    rbtn_turnOn_preset7.Text = value;

                }
                // This is the second use of the 'Execute Interrupt Logic' key, this time for the
                // radio buttons named CH0 to CH7. The dictionary is only read, so repeating a
                // lookup returns the same value.
                res = ConfigFLstring.TryGetValue("Execute Interrupt Logic", out value);
                if (res != false)
                {
                    rdbtn_ExecuteLogicCH0.Text = value;
                    rdbtn_ExecuteLogicCH1.Text = value;
                    rdbtn_ExecuteLogicCH2.Text = value;
                    rdbtn_ExecuteLogicCH3.Text = value;
                    rdbtn_ExecuteLogicCH4.Text = value;
                    rdbtn_ExecuteLogicCH5.Text = value;
                    rdbtn_ExecuteLogicCH6.Text = value;
                    rdbtn_ExecuteLogicCH7.Text = value;
                }
                // 'Force O/P Control' is likewise read a second time and applied to the radio
                // buttons CH0 to CH7, matching the group box captions set earlier.
                res = ConfigFLstring.TryGetValue("Force O/P Control", out value);
                if (res != false)
                {
                    rdbtn_forceOpCH0.Text = value;
                    rdbtn_forceOpCH1.Text = value;
                    rdbtn_forceOpCH2.Text = value;
                    rdbtn_forceOpCH3.Text = value;
                    rdbtn_forceOpCH4.Text = value;
                    rdbtn_forceOpCH5.Text = value;
                    rdbtn_forceOpCH6.Text = value;
                    rdbtn_forceOpCH7.Text = value;

                }

            }
        }
        #endregion

        #region For SetTool Tip
        /// <summary>
        /// Sets hover hints on numeric inputs and on the selected channel's execute-logic combo
        /// box. ToolTip.SetToolTip replaces any earlier text for the same control, so calling this
        /// again refreshes the hints rather than stacking them. Every hint string here is fixed
        /// English text and does not come from the translation dictionary.
        /// </summary>
        void SetToolTip()
        {
            // The rate span hint reads 0 to 4294967295, the full range of an unsigned 32-bit
            // value. The hint only describes that range and sets no Minimum or Maximum, so the
            // hint and the control's real limits stay in step only by hand.
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg1, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg2, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg3, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg4, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg5, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg6, "0 to 4294967295");
            toolTip_HSCFLBase.SetToolTip(NUD_RateSpanReg7, "0 to 4294967295");
            //PRESET VALUE
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue, "-2147483647 to 2147483647");
            // Preset hints show ±2147483647, Int32.MaxValue on both sides. These calls run before
            // the switch, so they apply whichever tab is selected.
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue1, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue2, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue3, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue4, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue5, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue6, "-2147483647 to 2147483647");
            toolTip_HSCFLBase.SetToolTip(NUD_KPresetValue7, "-2147483647 to 2147483647");

            // Only the combo box on the selected tab gets its hint refreshed; the other seven keep
            // whatever hint they had. If SelectedIndex is -1 or greater than 7, no case matches
            // and no combo hint changes.
            switch (TBC_ChannelNo.SelectedIndex)
            {
                case 0:
                    // Index 0 of the combo box selects the 'Need to define hardware interrupt
                    // block' hint. Any other index, including -1 when nothing is selected, takes
                    // the else branch.
                    if (cmb_ExecuteLogicBlock.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        // The hint names the block generically; it does not include the text of
                        // the item selected in the combo box.
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock, "Hardware Interrupt Block");
                    }
                    break;
                // Cases 1 to 7 repeat case 0 with the combo box whose suffix equals the tab index.
                // For example, with tab 3 selected and cmb_ExecuteLogicBlock3.SelectedIndex at 0,
                // only that combo box gets the 'Need to define' hint.
                case 1:
                    if (cmb_ExecuteLogicBlock1.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock1, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock1, "Hardware Interrupt Block");
                    }
                    break;
                case 2:
                    if (cmb_ExecuteLogicBlock2.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock2, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock2, "Hardware Interrupt Block");
                    }
                    break;
                case 3:
                    if (cmb_ExecuteLogicBlock3.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock3, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock3, "Hardware Interrupt Block");
                    }
                    break;
                case 4:
                    if (cmb_ExecuteLogicBlock4.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock4, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock4, "Hardware Interrupt Block");
                    }
                    break;
                case 5:
                    if (cmb_ExecuteLogicBlock5.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock5, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock5, "Hardware Interrupt Block");
                    }
                    break;
                case 6:
                    if (cmb_ExecuteLogicBlock6.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock6, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock6, "Hardware Interrupt Block");
                    }
                    break;
                // The last case covers tab index 7. A tab added beyond it falls through the switch
                // with no hint update unless a case is added here.
                case 7:
                    if (cmb_ExecuteLogicBlock7.SelectedIndex == 0)
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock7, "Need to define hardware interrupt block");
                    }
                    else
                    {
                        toolTip_HSCFLBase.SetToolTip(cmb_ExecuteLogicBlock7, "Hardware Interrupt Block");
                    }
                    break;
            }
        }
        #endregion
        #endregion
    }
}
