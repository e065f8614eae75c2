/*
 * Declares the state of a form that configures eight channels, numbered 0 to 7. Each channel has
 * its own tab page, its own set of controls, and its own group of value fields. Channel 0 uses
 * unsuffixed names and channels 1 to 7 use a numeric suffix. Because the class is partial, every
 * field here is visible to every other part of the form's class. Nothing is initialised here, so
 * each field starts at the C# default (0, false or null) until another member assigns it.
 */
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : System.Windows.Forms.Form
    {
        /// <summary>
        /// Being static, this single reference is shared by every instance of the form rather than
        /// held per window, and it stays null until something assigns it.
        /// </summary>
        private static System.Resources.ResourceManager FrmHSC_FLBaseCustomisedResource;
        /// <summary>
        /// Public so code outside the form can read or set it. Its default is false.
        /// </summary>
        public bool blConfirmFlag;
        /// <summary>
        /// byte fields range from 0 to 255. A larger int needs an explicit cast to be stored here,
        /// and in the default unchecked context that cast keeps only the low 8 bits, so 300 becomes
        /// 44.
        /// </summary>
        private byte btSlotNumber;
        private byte btProdCode;

        /// <summary>
        /// First of eight value groups with matching members, one per channel. This unsuffixed
        /// group belongs to channel 0, and the groups that follow carry suffixes 1 to 7. Any member
        /// added to one group has to be added to all eight to keep the channels symmetric. Types
        /// are mixed: byte for the bt fields, int for the i fields, uint for the rate span and
        /// register preset.
        /// </summary>
        private byte btFreqMode;
        private int iHSC_EnableContrl;
        private int iHSC_ConfigratnMode;
        private int iUpDown_Mode;
        private int iEdge;
        private int iCounting_Direction;
        /// <summary>
        /// The int fields can hold a ComboBox.SelectedIndex value unchanged, including -1 for no
        /// selection. A byte field cannot: an unchecked (byte)(-1) gives 255.
        /// </summary>
        private int iResetSelection;
        private byte btRateCalculation;
        /// <summary>
        /// A NumericUpDown exposes its Value as decimal, and converting decimal to uint needs an
        /// explicit cast. That cast throws OverflowException if the value is negative or above
        /// 4294967295.
        /// </summary>
        private uint uiRateSpanRegister;
        private byte btActionOnPreset;
        private int iPreset_Value;
        /// <summary>
        /// Despite its ui prefix this field is a signed int, ranging from -2147483648 to
        /// 2147483647, while its neighbour uiRegPreset_TxtValue is a uint, ranging from 0 to
        /// 4294967295. A value such as 3000000000 fits the uint but not this field, so moving
        /// values between the two needs an explicit cast.
        /// </summary>
        private int uiKPreset_TxtValue;
        private uint uiRegPreset_TxtValue;
        private byte btForceOutpt_Control;
        private byte btTurnOn_PresetReach;
        private byte btTurnOff_PresetReach;
        /// <summary>
        /// Channel 0 has both a byte and an int field whose names differ only by prefix. Because
        /// they are separate fields, an assignment to one does not update the other.
        /// </summary>
        private byte btExecuteInterruptLogic;
        private int iExecuteInterruptLogic;

        /// <summary>
        /// Channel 1's group, with the same members and types as channel 0's.
        /// </summary>
        private byte btFreqMode1;
        private int iHSC_EnableContrl1;
        private int iHSC_ConfigratnMode1;
        private int iUpDown_Mode1;
        private int iEdge1;
        private int iCounting_Direction1;
        private int iResetSelection1;
        private byte btRateCalculation1;
        private uint uiRateSpanRegister1;
        private byte btActionOnPreset1;
        private int iPreset_Value1;
        /// <summary>
        /// In this group the register preset is declared before the K preset, the reverse of the
        /// other groups. Field declaration order has no effect on behaviour in C#, so the swap is
        /// harmless.
        /// </summary>
        private uint uiRegPreset_TxtValue1;
        /// <summary>
        /// Also a signed int despite the ui prefix, like the matching field in every other channel
        /// group.
        /// </summary>
        private int uiKPreset_TxtValue1;
        private byte btForceOutpt_Control1;
        private byte btTurnOn_PresetReach1;
        private byte btTurnOff_PresetReach1;
        private byte btExecuteInterruptLogic1;
        private int iExecuteInterruptLogic1;

        /// <summary>
        /// Channel 2's group. Every field in it mirrors a channel 0 field with the suffix 2.
        /// </summary>
        private byte btFreqMode2;
        private int iHSC_EnableContrl2;
        private int iHSC_ConfigratnMode2;
        private int iUpDown_Mode2;
        private int iEdge2;
        private int iCounting_Direction2;
        private int iResetSelection2;
        private byte btRateCalculation2;
        private uint uiRateSpanRegister2;
        private byte btActionOnPreset2;
        private int iPreset_Value2;
        private int uiKPreset_TxtValue2;
        private uint uiRegPreset_TxtValue2;
        private byte btForceOutpt_Control2;
        private byte btTurnOn_PresetReach2;
        private byte btTurnOff_PresetReach2;
        private byte btExecuteInterruptLogic2;
        private int iExecuteInterruptLogic2;

        /// <summary>
        /// Channel 3's group, with the same layout and types.
        /// </summary>
        private byte btFreqMode3;
        private int iHSC_EnableContrl3;
        private int iHSC_ConfigratnMode3;
        private int iUpDown_Mode3;
        private int iEdge3;
        private int iCounting_Direction3;
        private int iResetSelection3;
        private byte btRateCalculation3;
        private uint uiRateSpanRegister3;
        private byte btActionOnPreset3;
        private int iPreset_Value3;
        private int uiKPreset_TxtValue3;
        private uint uiRegPreset_TxtValue3;
        private byte btForceOutpt_Control3;
        private byte btTurnOn_PresetReach3;
        private byte btTurnOff_PresetReach3;
        private byte btExecuteInterruptLogic3;
        private int iExecuteInterruptLogic3;

        /// <summary>
        /// Channel 4's group, with the same layout and types.
        /// </summary>
        private byte btFreqMode4;
        private int iHSC_EnableContrl4;
        private int iHSC_ConfigratnMode4;
        private int iUpDown_Mode4;
        private int iEdge4;
        private int iCounting_Direction4;
        private int iResetSelection4;
        private byte btRateCalculation4;
        private uint uiRateSpanRegister4;
        private byte btActionOnPreset4;
        private int iPreset_Value4;
        private int uiKPreset_TxtValue4;
        private uint uiRegPreset_TxtValue4;
        private byte btForceOutpt_Control4;
        private byte btTurnOn_PresetReach4;
        private byte btTurnOff_PresetReach4;
        private byte btExecuteInterruptLogic4;
        private int iExecuteInterruptLogic4;

        /// <summary>
        /// Channel 5's group, with the same layout and types.
        /// </summary>
        private byte btFreqMode5;
        private int iHSC_EnableContrl5;
        private int iHSC_ConfigratnMode5;
        private int iUpDown_Mode5;
        private int iEdge5;
        private int iCounting_Direction5;
        private int iResetSelection5;
        private byte btRateCalculation5;
        private uint uiRateSpanRegister5;
        private byte btActionOnPreset5;
        private int iPreset_Value5;
        private int uiKPreset_TxtValue5;
        private uint uiRegPreset_TxtValue5;
        private byte btForceOutpt_Control5;
        private byte btTurnOn_PresetReach5;
        private byte btTurnOff_PresetReach5;
        private byte btExecuteInterruptLogic5;
        private int iExecuteInterruptLogic5;

        /// <summary>
        /// Channel 6's group, with the same layout and types.
        /// </summary>
        private byte btFreqMode6;
        private int iHSC_EnableContrl6;
        private int iHSC_ConfigratnMode6;
        private int iUpDown_Mode6;
        private int iEdge6;
        private int iCounting_Direction6;
        private int iResetSelection6;
        private byte btRateCalculation6;
        private uint uiRateSpanRegister6;
        private byte btActionOnPreset6;
        private int iPreset_Value6;
        private int uiKPreset_TxtValue6;
        private uint uiRegPreset_TxtValue6;
        private byte btForceOutpt_Control6;
        private byte btTurnOn_PresetReach6;
        private byte btTurnOff_PresetReach6;
        private byte btExecuteInterruptLogic6;
        private int iExecuteInterruptLogic6;

        /// <summary>
        /// Channel 7's group, the last of the eight. Code that loops or switches over channels
        /// therefore covers the suffixes none, 1, 2, 3, 4, 5, 6 and 7.
        /// </summary>
        private byte btFreqMode7;
        private int iHSC_EnableContrl7;
        private int iHSC_ConfigratnMode7;
        private int iUpDown_Mode7;
        private int iEdge7;
        private int iCounting_Direction7;
        private int iResetSelection7;
        private byte btRateCalculation7;
        private uint uiRateSpanRegister7;
        private byte btActionOnPreset7;
        private int iPreset_Value7;
        private int uiKPreset_TxtValue7;
        private uint uiRegPreset_TxtValue7;
        private byte btForceOutpt_Control7;
        private byte btTurnOn_PresetReach7;
        private byte btTurnOff_PresetReach7;
        private byte btExecuteInterruptLogic7;
        private int iExecuteInterruptLogic7;

        /// <summary>
        /// Private byte with a default of 0. It is not part of any channel group.
        /// </summary>
        private byte _LanguageIdentifier;
        /// <summary>
        /// Public int that sits outside the per-channel groups, separate from the eight private
        /// iCounting_Direction fields. Writing to it does not change any of them.
        /// </summary>
        public int HSC_Counting_Direction;

        /// <summary>
        /// The control declarations start here. They are not grouped strictly by channel: this
        /// channel 6 preset box is declared among channel 7's controls. Channel 2's controls are
        /// split across two runs, and channel 3's edge-selection combo box is declared apart from
        /// the rest of channel 3. Find a channel's controls by name suffix rather than by position.
        /// </summary>
        private NumericUpDown NUD_KPresetValue6;
        private Label lbl_CountingDir7;
        private NumericUpDown NUD_RateSpanReg7;
        private CheckBox chkBx_Rate7;
        private Label lbl_HSC_Physical_Reset7;
        /// <summary>
        /// The numbered group boxes do not follow the channel number. Channel 7 has groupBox36 and
        /// groupBox37, channel 6 has groupBox30 and groupBox31, and channel 0 has groupBox2 and
        /// groupBox1. Map them by name, not by arithmetic on the channel index.
        /// </summary>
        private GroupBox groupBox36;
        private Label lbl_pulsesPerScanReg7;
        private Label lbl_rateReg7;
        private Label lbl_ms7;
        private Label lbl_RateSpan7;
        private Label lbl_RateCal7;
        /// <summary>
        /// Channel 6's tab page. The tab pages are named tabpage_X0 to tabpage_X7, except channel
        /// 1's, which is tabPage_X1 with a capital P.
        /// </summary>
        private TabPage tabpage_X6;
        private GroupBox grpBx_ConfigureX6;
        private Label lbl_CountingDir6;
        private Label lbl_HSC_Physical_Reset6;
        private GroupBox groupBox30;
        private NumericUpDown NUD_RateSpanReg6;
        private Label lbl_pulsesPerScanReg6;
        private Label lbl_rateReg6;
        private Label lbl_ms6;
        private Label lbl_RateSpan6;
        private CheckBox chkBx_Rate6;
        private Label lbl_RateCal6;
        private GroupBox groupBox31;
        private ComboBox cmbBx_PresetValueX6;
        private Label lbl_presetValue6;
        private GroupBox grpBx_select6;
        private Label lbl_ForceControl6;
        /// <summary>
        /// Each channel has an execute-logic and a force-output radio pair, plus a turn-on and
        /// turn-off preset pair. WinForms radio buttons exclude each other only among siblings in
        /// the same parent container, so which buttons toggle together depends on how they are
        /// parented.
        /// </summary>
        private RadioButton rdbtn_ExecuteLogicCH6;
        private RadioButton rdbtn_forceOpCH6;
        private GroupBox grpBx_executeLadder6;
        private Label label7;
        private Label lbl_ExecuteLogicblock6;
        private ComboBox cmb_ExecuteLogicBlock6;
        private GroupBox grpBx_forceOP_control6;
        private RadioButton rbtn_turnOff_preset6;
        private RadioButton rbtn_turnOn_preset6;
        private CheckBox chkBx_actionOnPreset6;
        private Label lbl_actionOnPreset6;
        private Label lbl_direction6;
        private Label lbl_ModeInput6;
        private Label lbl_Mxxx6;
        private Label lbl_HS_IP_control6;
        private ComboBox cmbBx_HSInputControl6;
        private ComboBox cmbBx_Modes6;
        private Label lbl_Mode6;
        private ComboBox cmbBx_ResetSel6;
        private Label lbl_ResetSel6;
        private Label lbl_HS_CounterReg6;
        private ComboBox cmb_ConfigurationModeX6;
        private Label lbl_ConfigMode6;
        private Label lbl_countingDirection6;
        private ComboBox cmbBx_CountingDirectionX6;
        private Label lbl_edgeSelection6;
        private Label lbl_HS_Input_EnbleControl6;
        private ComboBox cmbBx_EdgeSelectionX6;
        /// <summary>
        /// Channel 7's controls have the same per-channel set as channel 6's above, ending with its
        /// tab page.
        /// </summary>
        private GroupBox grpBx_ConfigureX7;
        private GroupBox groupBox37;
        private NumericUpDown NUD_KPresetValue7;
        private ComboBox cmbBx_PresetValueX7;
        private Label lbl_presetValue7;
        private GroupBox grpBx_select7;
        private Label lbl_ForceControl7;
        private RadioButton rdbtn_ExecuteLogicCH7;
        private RadioButton rdbtn_forceOpCH7;
        private GroupBox grpBx_executeLadder7;
        private Label label8;
        private Label lbl_ExecuteLogicblock7;
        private ComboBox cmb_ExecuteLogicBlock7;
        private GroupBox grpBx_forceOP_control7;
        private RadioButton rbtn_turnOff_preset7;
        private RadioButton rbtn_turnOn_preset7;
        private CheckBox chkBx_actionOnPreset7;
        private Label lbl_actionOnPreset7;
        private Label lbl_direction7;
        private Label lbl_ModeInput7;
        private Label lbl_Mxxx7;
        private Label lbl_HS_IP_control7;
        private ComboBox cmbBx_HSInputControl7;
        private ComboBox cmbBx_Modes7;
        private Label lbl_Mode7;
        private ComboBox cmbBx_ResetSel7;
        private Label lbl_ResetSel7;
        private Label lbl_HS_CounterReg7;
        private ComboBox cmb_ConfigurationModeX7;
        private Label lbl_ConfigMode7;
        private Label lbl_countingDirection7;
        private ComboBox cmbBx_CountingDirectionX7;
        private Label lbl_edgeSelection7;
        private Label lbl_HS_Input_EnbleControl7;
        private ComboBox cmbBx_EdgeSelectionX7;
        private TabPage tabpage_X7;
        /// <summary>
        /// Declared apart from the other channel 3 controls, which begin further down with
        /// lbl_CountingDir3.
        /// </summary>
        private ComboBox cmbBx_EdgeSelectionX3;
        private Label lbl_direction2;
        private Label lbl_ModeInput2;
        private Label lbl_Mxxx2;
        private Label lbl_HS_IP_control2;
        private ComboBox cmbBx_HSInputControl2;
        private ComboBox cmbBx_Modes2;
        private Label lbl_Mode2;
        private ComboBox cmbBx_ResetSel2;
        private Label lbl_ResetSel2;
        private Label lbl_HS_CounterReg2;
        /// <summary>
        /// Generic names such as label52 and label54 carry no channel or role in the name. Check
        /// where each one is used before renaming or removing it.
        /// </summary>
        private Label label52;
        private ComboBox cmb_ConfigurationModeX2;
        private Label lbl_ConfigMode2;
        private Label label54;
        private CheckBox chkBx_actionOnPreset2;
        private RadioButton rbtn_turnOff_preset2;
        private RadioButton rbtn_turnOn_preset2;
        private Label label3;
        private Label lbl_ExecuteLogicblock2;
        private ComboBox cmb_ExecuteLogicBlock2;
        private Label lbl_actionOnPreset2;
        private Label lbl_ForceControl2;
        private Label lbl_countingDirection2;
        /// <summary>
        /// A single tooltip component for the whole form, shared by all channels.
        /// </summary>
        private ToolTip toolTip_HSCFLBase;
        /// <summary>
        /// One of the three form-level buttons, alongside btn_Close and btn_Reset. Unlike the
        /// per-channel controls, these are not duplicated per tab.
        /// </summary>
        private Button btn_Configure;
        private Label lbl_pulsesPerScanReg4;
        private Label lbl_rateReg4;
        private Label lbl_ms4;
        private Label lbl_RateSpan4;
        private CheckBox chkBx_Rate4;
        private Label lbl_CountingDir4;
        private Label lbl_HSC_Physical_Reset4;
        private NumericUpDown NUD_RateSpanReg4;
        private GroupBox groupBox18;
        private Label lbl_RateCal4;
        /// <summary>
        /// Channel 4's controls, from the configuration group box through to tabpage_X4.
        /// </summary>
        private GroupBox grpBx_ConfigureX4;
        private GroupBox groupBox19;
        private NumericUpDown NUD_KPresetValue4;
        private ComboBox cmbBx_PresetValueX4;
        private Label lbl_presetValue4;
        private GroupBox grpBx_select4;
        private Label lbl_ForceControl4;
        private RadioButton rdbtn_ExecuteLogicCH4;
        private RadioButton rdbtn_forceOpCH4;
        private GroupBox grpBx_executeLadder4;
        private Label label5;
        private Label lbl_ExecuteLogicblock4;
        private ComboBox cmb_ExecuteLogicBlock4;
        private GroupBox grpBx_forceOP_control4;
        private RadioButton rbtn_turnOff_preset4;
        private RadioButton rbtn_turnOn_preset4;
        private CheckBox chkBx_actionOnPreset4;
        private Label lbl_actionOnPreset4;
        private Label lbl_direction4;
        private Label lbl_ModeInput4;
        private Label lbl_Mxxx4;
        private Label lbl_HS_IP_control4;
        private ComboBox cmbBx_HSInputControl4;
        private ComboBox cmbBx_Modes4;
        private Label lbl_Mode4;
        private ComboBox cmbBx_ResetSel4;
        private Label lbl_ResetSel4;
        private Label lbl_HS_CounterReg4;
        private Label label74;
        private ComboBox cmb_ConfigurationModeX4;
        private Label lbl_ConfigMode4;
        private Label label76;
        private Label lbl_countingDirection4;
        private ComboBox cmbBx_CountingDirectionX4;
        private Label lbl_edgeSelection4;
        private Label lbl_HS_Input_EnbleControl4;
        private ComboBox cmbBx_EdgeSelectionX4;
        private TabPage tabpage_X4;
        private Label lbl_CountingDir3;
        /// <summary>
        /// Channel 3's main block. Its edge-selection combo box was declared earlier.
        /// </summary>
        private GroupBox grpBx_ConfigureX3;
        private Label lbl_HSC_Physical_Reset3;
        private GroupBox groupBox6;
        private NumericUpDown NUD_RateSpanReg3;
        private Label lbl_pulsesPerScanReg3;
        private Label lbl_rateReg3;
        private Label lbl_ms3;
        private Label lbl_RateSpan3;
        private CheckBox chkBx_Rate3;
        private Label lbl_RateCal3;
        private GroupBox groupBox7;
        private NumericUpDown NUD_KPresetValue3;
        private ComboBox cmbBx_PresetValueX3;
        private Label lbl_presetValue3;
        private GroupBox grpBx_select3;
        private Label lbl_ForceControl3;
        private RadioButton rdbtn_ExecuteLogicCH3;
        private RadioButton rdbtn_forceOpCH3;
        private GroupBox grpBx_executeLadder3;
        private Label label4;
        private Label lbl_ExecuteLogicblock3;
        private ComboBox cmb_ExecuteLogicBlock3;
        private GroupBox grpBx_forceOP_control3;
        private RadioButton rbtn_turnOff_preset3;
        private RadioButton rbtn_turnOn_preset3;
        private CheckBox chkBx_actionOnPreset3;
        private Label lbl_actionOnPreset3;
        private Label lbl_direction3;
        private Label lbl_ModeInput3;
        private Label lbl_Mxxx3;
        private Label lbl_HS_IP_control3;
        private ComboBox cmbBx_HSInputControl3;
        private ComboBox cmbBx_Modes3;
        private Label lbl_Mode3;
        private ComboBox cmbBx_ResetSel3;
        private Label lbl_ResetSel3;
        private Label lbl_HS_CounterReg3;
        private ComboBox cmb_ConfigurationModeX3;
        private Label lbl_ConfigMode3;
        private Label label32;
        private Label lbl_countingDirection3;
        private ComboBox cmbBx_CountingDirectionX3;
        private Label lbl_edgeSelection3;
        private Label lbl_HS_Input_EnbleControl3;
        private TabPage tabpage_X3;
        /// <summary>
        /// The second run of channel 2 controls: edge and direction combos, logic and force
        /// selectors, and the rate and preset group boxes.
        /// </summary>
        private Label lbl_edgeSelection2;
        private Label lbl_HS_Input_EnbleControl2;
        private ComboBox cmbBx_EdgeSelectionX2;
        private ComboBox cmbBx_CountingDirectionX2;
        private RadioButton rdbtn_ExecuteLogicCH2;
        private GroupBox grpBx_select2;
        private RadioButton rdbtn_forceOpCH2;
        private GroupBox grpBx_executeLadder2;
        private GroupBox grpBx_forceOP_control2;
        private TabPage tabPage_X1;
        /// <summary>
        /// The tab control that holds the eight channel tab pages.
        /// </summary>
        private TabControl TBC_ChannelNo;
        private TabPage tabpage_X0;
        private TabPage tabpage_X2;
        private GroupBox grpBx_ConfigureX2;
        private Label lbl_CountingDir2;
        private Label lbl_HSC_Physical_Reset2;
        private GroupBox groupBox12;
        private NumericUpDown NUD_RateSpanReg2;
        private Label lbl_pulsesPerScanReg2;
        private Label lbl_rateReg2;
        private Label lbl_ms2;
        private Label lbl_RateSpan2;
        private CheckBox chkBx_Rate2;
        private Label lbl_RateCal2;
        private GroupBox groupBox13;
        private NumericUpDown NUD_KPresetValue2;
        private ComboBox cmbBx_PresetValueX2;
        private Label lbl_presetValue2;
        private TabPage tabpage_X5;
        /// <summary>
        /// Channel 5's controls. They use the same role names as the other channels, with suffix 5.
        /// </summary>
        private GroupBox grpBx_ConfigureX5;
        private Label lbl_CountingDir5;
        private Label lbl_HSC_Physical_Reset5;
        private GroupBox groupBox24;
        private NumericUpDown NUD_RateSpanReg5;
        private Label lbl_pulsesPerScanReg5;
        private Label lbl_rateReg5;
        private Label lbl_ms5;
        private Label lbl_RateSpan5;
        private CheckBox chkBx_Rate5;
        private Label lbl_RateCal5;
        private GroupBox groupBox25;
        private NumericUpDown NUD_KPresetValue5;
        private ComboBox cmbBx_PresetValueX5;
        private Label lbl_presetValue5;
        private GroupBox grpBx_select5;
        private Label lbl_ForceControl5;
        private RadioButton rdbtn_ExecuteLogicCH5;
        private RadioButton rdbtn_forceOpCH5;
        private GroupBox grpBx_executeLadder5;
        private Label label6;
        private Label lbl_ExecuteLogicblock5;
        private ComboBox cmb_ExecuteLogicBlock5;
        private GroupBox grpBx_forceOP_control5;
        private RadioButton rbtn_turnOff_preset5;
        private RadioButton rbtn_turnOn_preset5;
        private CheckBox chkBx_actionOnPreset5;
        private Label lbl_actionOnPreset5;
        private Label lbl_direction5;
        private Label lbl_ModeInput5;
        private Label lbl_Mxxx5;
        private Label lbl_HS_IP_control5;
        private ComboBox cmbBx_HSInputControl5;
        private ComboBox cmbBx_Modes5;
        private Label lbl_Mode5;
        private ComboBox cmbBx_ResetSel5;
        private Label lbl_ResetSel5;
        private Label lbl_HS_CounterReg5;
        private Label label96;
        private ComboBox cmb_ConfigurationModeX5;
        private Label lbl_ConfigMode5;
        private Label label98;
        private Label lbl_countingDirection5;
        private ComboBox cmbBx_CountingDirectionX5;
        private Label lbl_edgeSelection5;
        private Label lbl_HS_Input_EnbleControl5;
        private ComboBox cmbBx_EdgeSelectionX5;
        private Button btn_Close;
        private Button btn_Reset;
        /// <summary>
        /// Each channel has a low and a high frequency radio pair. The 1 to 7 pairs are declared
        /// here and further down, and channel 0's pair has no suffix. Each pair sits beside its
        /// channel's btFreqMode byte field.
        /// </summary>
        private RadioButton rbtn_HighFreqMode4;
        private RadioButton rbtn_LowFreqMode4;
        private RadioButton rbtn_HighFreqMode3;
        private RadioButton rbtn_LowFreqMode3;
        private RadioButton rbtn_HighFreqMode2;
        private RadioButton rbtn_LowFreqMode2;
        private RadioButton rbtn_HighFreqMode6;
        private RadioButton rbtn_LowFreqMode6;
        private RadioButton rbtn_HighFreqMode7;
        private RadioButton rbtn_LowFreqMode7;
        private RadioButton rbtn_HighFreqMode5;
        private RadioButton rbtn_LowFreqMode5;
        private GroupBox grpBx_ConfigureX1;
        private RadioButton rbtn_HighFreqMode1;
        private RadioButton rbtn_LowFreqMode1;
        private Label lbl_CountingDir1;
        private Label lbl_HSC_Physical_Reset1;
        private GroupBox groupBox3;
        private NumericUpDown NUD_RateSpanReg1;
        private Label lbl_pulsesPerScanReg1;
        private Label lbl_rateReg1;
        private Label lbl_ms1;
        private Label lbl_RateSpan1;
        private CheckBox chkBx_Rate1;
        private Label lbl_RateCal1;
        private GroupBox groupBox4;
        private NumericUpDown NUD_KPresetValue1;
        private ComboBox cmbBx_PresetValueX1;
        private Label lbl_presetValue1;
        private GroupBox grpBx_select1;
        private Label lbl_ForceControl1;
        private RadioButton rdbtn_ExecuteLogicCH1;
        private RadioButton rdbtn_forceOpCH1;
        private GroupBox grpBx_executeLadder1;
        private Label label2;
        private Label lbl_ExecuteLogicblock1;
        private ComboBox cmb_ExecuteLogicBlock1;
        private GroupBox grpBx_forceOP_control1;
        private RadioButton rbtn_turnOff_preset1;
        private RadioButton rbtn_turnOn_preset1;
        private CheckBox chkBx_actionOnPreset1;
        private Label lbl_actionOnPreset1;
        private Label lbl_direction1;
        private Label lbl_ModeInput1;
        private Label lbl_Mxxx1;
        private Label lbl_HS_IP_control1;
        private ComboBox cmbBx_HSInputControl1;
        private ComboBox cmbBx_Modes1;
        private Label lbl_Mode1;
        private ComboBox cmbBx_ResetSel1;
        private Label lbl_ResetSel1;
        private Label lbl_HS_CounterReg1;
        private ComboBox cmb_ConfigurationModeX1;
        private Label lbl_ConfigMode1;
        private Label label18;
        private Label lbl_countingDirection1;
        private ComboBox cmbBx_CountingDirectionX1;
        private Label lbl_edgeSelection1;
        private Label lbl_HS_Input_EnbleControl1;
        private ComboBox cmbBx_EdgeSelectionX1;
        /// <summary>
        /// Channel 0's controls. Most have no suffix, but cmbBx_PresetValueX0,
        /// cmb_ConfigurationModeX0, cmbBx_CountingDirectionX0, cmbBx_EdgeSelectionX0 and
        /// rdbtn_forceOpCH0 carry an X0 or CH0 suffix. Search for both forms when changing channel
        /// 0.
        /// </summary>
        private GroupBox grpBx_ConfigureX0;
        private RadioButton rbtn_HighFreqMode;
        private RadioButton rbtn_LowFreqMode;
        private Label lbl_CountingDir;
        private Label lbl_HSC_Physical_Reset;
        private GroupBox groupBox2;
        private NumericUpDown NUD_RateSpanReg;
        private Label lbl_pulsesPerScanReg;
        private Label lbl_rateReg;
        private Label lbl_ms;
        private Label lbl_RateSpan;
        private CheckBox chkBx_Rate;
        private Label lbl_RateCal;
        private GroupBox groupBox1;
        /// <summary>
        /// Like the other NUD fields, this NumericUpDown gives a decimal Value. Storing it in
        /// channel 0's int or uint preset field needs an explicit cast, which throws
        /// OverflowException when out of range.
        /// </summary>
        private NumericUpDown NUD_KPresetValue;
        private ComboBox cmbBx_PresetValueX0;
        private Label lbl_presetValue;
        private GroupBox grpBx_select;
        private Label lbl_ForceControl0;
        private RadioButton rdbtn_ExecuteLogicCH0;
        private RadioButton rdbtn_forceOpCH0;
        private GroupBox grpBx_executeLadder;
        private Label label1;
        private Label lbl_ExecuteLogicblock;
        private ComboBox cmb_ExecuteLogicBlock;
        private GroupBox grpBx_forceOP_control;
        private RadioButton rbtn_turnOff_preset;
        private RadioButton rbtn_turnOn_preset;
        private CheckBox chkBx_actionOnPreset;
        private Label lbl_actionOnPreset;
        private Label lbl_direction;
        private Label lbl_ModeInput;
        private Label lbl_Mxxx;
        private Label lbl_HS_IP_control;
        private ComboBox cmbBx_HSInputControl;
        private ComboBox cmbBx_Modes;
        private Label lbl_Mode;
        private ComboBox cmbBx_ResetSel;
        private Label lbl_ResetSel;
        private Label lbl_HS_CounterReg;
        private Label HighspeedInputModeLabel;
        private ComboBox cmb_ConfigurationModeX0;
        private Label lbl_ConfigMode;
        private Label PresetvalueX0;
        private Label lbl_countingDirection;
        private ComboBox cmbBx_CountingDirectionX0;
        private Label lbl_edgeSelection;
        private Label lbl_HS_Input_EnbleControl;
        private ComboBox cmbBx_EdgeSelectionX0;
        /// <summary>
        /// A second physical-reset label for each channel, declared apart from the
        /// lbl_HSC_Physical_Reset labels above. The two are separate controls, so updating one
        /// leaves the other unchanged.
        /// </summary>
        private Label lbl_HSC_Physical_ResetNew;
        private Label lbl_HSC_Physical_Reset6New;
        private Label lbl_HSC_Physical_Reset7New;
        private Label lbl_HSC_Physical_Reset4New;
        private Label lbl_HSC_Physical_Reset3New;
        private Label lbl_HSC_Physical_Reset1New;
        private Label lbl_HSC_Physical_Reset2New;
        private Label lbl_HSC_Physical_Reset5New;
        /// <summary>
        /// Two more generically named labels that belong to no channel by name.
        /// </summary>
        private Label label9;
        private Label label10;
    }
}
