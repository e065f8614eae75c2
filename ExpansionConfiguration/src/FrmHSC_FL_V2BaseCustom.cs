/*
 * Holds the state of a Windows Forms window that edits settings for eight channels, X0 to X7. Each
 * channel gets one block of value fields and one tab of controls, and both follow a naming scheme
 * that appends the channel digit to a shared stem. The class is partial, so the compiler merges
 * these fields with the other declarations of FrmHSC_FL_V2BaseCustom into one type, and every part
 * works on the same instance state. Until something assigns them, value fields read zero and
 * control fields read null, as C# defaults give.
 */
using System.Resources;
using System.Windows;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        /// <summary>
        /// Shared by every instance of the form, since it is static; whatever assigns it affects
        /// all open copies.
        /// </summary>
        private static System.Resources.ResourceManager FrmHSC_FL_V2BaseCustomResource;
        /// <summary>
        /// Stays false unless something sets it; a caller that opens this window modally can read
        /// it after the window closes to tell confirmation from cancel.
        /// </summary>
        public bool blConfirmFlag = false;

        /// <summary>
        /// Identifies which expansion slot this window edits, so that values are applied to the
        /// right module.
        /// </summary>
        byte btSlotNumber;
        /// <summary>
        /// A byte like btSlotNumber, so it holds 0 to 255 and reads 0 until assigned. It is one
        /// value for the whole window and is not repeated per channel.
        /// </summary>
        byte btProdCode;
        /// <summary>
        /// Frequency mode for channel X0. Fields for X0 carry no suffix, and the fields for X1 to
        /// X7 repeat the same set with the channel digit appended, so keep all eight blocks in step
        /// when adding or changing one.
        /// </summary>
        byte btFreqMode;

        //Variables Updated
        //For Channel X0
        int iHSC_EnableContrl;
        /// <summary>
        /// In each channel block, the selections for enable control, configuration mode, up/down
        /// mode, edge, counting direction and reset are int. The rate calculation, action on
        /// preset, force output and preset-reach values are byte. X1 to X7 repeat exactly this
        /// typing, so changing a type here means changing it in all seven other blocks. An int can
        /// also hold -1, which ComboBox.SelectedIndex reports when nothing is selected; a byte
        /// field cannot hold it.
        /// </summary>
        int iHSC_ConfigratnMode;
        int iUpDown_Mode;
        int iEdge;
        int iCounting_Direction;
        int iResetSelection;
        /// <summary>
        /// A byte rather than a bool, while the similarly named control chkBx_Rate exposes Checked
        /// as a bool. Moving a value between them needs an explicit mapping in each direction, for
        /// example 1 for checked and 0 for unchecked.
        /// </summary>
        byte btRateCalculation;
        /// <summary>
        /// Kept unsigned, so a rate span read from here is never negative.
        /// </summary>
        uint uiRateSpanRegister;
        /// <summary>
        /// Action on preset is stored as a byte beside the CheckBox chkBx_actionOnPreset, whose
        /// Checked is a bool, so the same explicit mapping applies as for the rate flag.
        /// </summary>
        byte btActionOnPreset;
        /// <summary>
        /// Each channel keeps three preset values: this int, the signed int uiKPreset_TxtValue and
        /// the unsigned uiRegPreset_TxtValue. They are separate storage, so writing one leaves the
        /// other two unchanged.
        /// </summary>
        int iPreset_Value;
        /// <summary>
        /// Declared as int despite the "ui" prefix, so it holds a signed preset value.
        /// uiRegPreset_TxtValue below is the unsigned one.
        /// </summary>
        int uiKPreset_TxtValue;
        /// <summary>
        /// The same 32 bits read differently in the two preset fields. In an unchecked context,
        /// casting the uint 4294967295 to int gives -1, and casting the int -1 to uint gives
        /// 4294967295. In a checked context, both casts throw OverflowException instead.
        /// </summary>
        uint uiRegPreset_TxtValue;       
        /// <summary>
        /// Force output control, turn on at preset reach and turn off at preset reach are three
        /// separate bytes. Nothing in the types stops both preset-reach bytes from being nonzero at
        /// once. The radio buttons rbtn_turnOn_preset and rbtn_turnOff_preset exclude each other
        /// only while they share a parent container.
        /// </summary>
        byte btForceOutpt_Control;
        byte btTurnOn_PresetReach;
        byte btTurnOff_PresetReach;
        /// <summary>
        /// btExecuteInterruptLogic and iExecuteInterruptLogic share one stem but are distinct
        /// fields of different types, byte and int. Assigning one never updates the other. An int
        /// above 255 does not fit the byte: an unchecked cast of 300 gives 44.
        /// </summary>
        byte btExecuteInterruptLogic;
        int iExecuteInterruptLogic;

        //For Channel X1
        byte btFreqMode1;
        /// <summary>
        /// This block, like X2 to X7, declares its frequency mode byte first inside the block,
        /// while X0's btFreqMode sits above the X0 heading. Field order within the class does not
        /// change what these fields hold.
        /// </summary>
        int iHSC_EnableContrl1;
        int iHSC_ConfigratnMode1;
        int iUpDown_Mode1;
        int iEdge1;
        int iCounting_Direction1;
        int iResetSelection1;
        byte btRateCalculation1;
        uint uiRateSpanRegister1;
        byte btActionOnPreset1;
        int iPreset_Value1;
        /// <summary>
        /// Here the unsigned preset field comes before the signed one, the reverse of every other
        /// block. The types are still uint and int respectively, so match them by name, not by
        /// position, when copying one block to make another.
        /// </summary>
        uint uiRegPreset_TxtValue1;
        int uiKPreset_TxtValue1;
        byte btForceOutpt_Control1;
        byte btTurnOn_PresetReach1;
        byte btTurnOff_PresetReach1;
        byte btExecuteInterruptLogic1;
        int iExecuteInterruptLogic1;

        ///For Channel X2
        byte btFreqMode2;
        int iHSC_EnableContrl2;
        int iHSC_ConfigratnMode2;
        int iUpDown_Mode2;
        int iEdge2;
        int iCounting_Direction2;
        int iResetSelection2;
        byte btRateCalculation2;
        uint uiRateSpanRegister2;
        byte btActionOnPreset2;
        int iPreset_Value2;
        int uiKPreset_TxtValue2;
        uint uiRegPreset_TxtValue2;
        byte btForceOutpt_Control2;
        byte btTurnOn_PresetReach2;
        byte btTurnOff_PresetReach2;
        byte btExecuteInterruptLogic2;
        int iExecuteInterruptLogic2;
	
	//For Channel X3
        byte btFreqMode3;
        int iHSC_EnableContrl3;
        int iHSC_ConfigratnMode3;
        int iUpDown_Mode3;
        int iEdge3;
        int iCounting_Direction3;
        int iResetSelection3;
        byte btRateCalculation3;
        uint uiRateSpanRegister3;
        byte btActionOnPreset3;
        int iPreset_Value3;
        int uiKPreset_TxtValue3;
        uint uiRegPreset_TxtValue3;
        byte btForceOutpt_Control3;
        byte btTurnOn_PresetReach3;
        byte btTurnOff_PresetReach3;
        byte btExecuteInterruptLogic3;
        int iExecuteInterruptLogic3;
	
	//For Channel X4
        byte btFreqMode4;
        int iHSC_EnableContrl4;
        int iHSC_ConfigratnMode4;
        int iUpDown_Mode4;
        int iEdge4;
        int iCounting_Direction4;
        int iResetSelection4;
        byte btRateCalculation4;
        uint uiRateSpanRegister4;
        byte btActionOnPreset4;
        int iPreset_Value4;
        int uiKPreset_TxtValue4;
        uint uiRegPreset_TxtValue4;
        byte btForceOutpt_Control4;
        byte btTurnOn_PresetReach4;
        byte btTurnOff_PresetReach4;
        byte btExecuteInterruptLogic4;
        int iExecuteInterruptLogic4;
	
	//For Channel X5
        byte btFreqMode5;
        int iHSC_EnableContrl5;
        int iHSC_ConfigratnMode5;
        int iUpDown_Mode5;
        int iEdge5;
        int iCounting_Direction5;
        int iResetSelection5;
        byte btRateCalculation5;
        uint uiRateSpanRegister5;
        byte btActionOnPreset5;
        int iPreset_Value5;
        int uiKPreset_TxtValue5;
        uint uiRegPreset_TxtValue5;
        byte btForceOutpt_Control5;
        byte btTurnOn_PresetReach5;
        byte btTurnOff_PresetReach5;
        byte btExecuteInterruptLogic5;
        int iExecuteInterruptLogic5;

	//For Channel X6
        byte btFreqMode6;
        int iHSC_EnableContrl6;
        int iHSC_ConfigratnMode6;
        int iUpDown_Mode6;
        int iEdge6;
        int iCounting_Direction6;
        int iResetSelection6;
        byte btRateCalculation6;
        uint uiRateSpanRegister6;
        byte btActionOnPreset6;
        int iPreset_Value6;
        int uiKPreset_TxtValue6;
        uint uiRegPreset_TxtValue6;
        byte btForceOutpt_Control6;
        byte btTurnOn_PresetReach6;
        byte btTurnOff_PresetReach6;
        byte btExecuteInterruptLogic6;
        int iExecuteInterruptLogic6;

	//For Channel X7
        byte btFreqMode7;
        int iHSC_EnableContrl7;
        int iHSC_ConfigratnMode7;
        int iUpDown_Mode7;
        int iEdge7;
        int iCounting_Direction7;
        int iResetSelection7;
        byte btRateCalculation7;
        uint uiRateSpanRegister7;
        byte btActionOnPreset7;
        int iPreset_Value7;
        int uiKPreset_TxtValue7;
        uint uiRegPreset_TxtValue7;
        byte btForceOutpt_Control7;
        byte btTurnOn_PresetReach7;
        byte btTurnOff_PresetReach7;
        byte btExecuteInterruptLogic7;
        int iExecuteInterruptLogic7;

        /// <summary>
        /// Starts at 0, so text loaded before a language is chosen uses language 0.
        /// </summary>
        private byte _LanguageIdentifier = 0;
        /// <summary>
        /// Public, so other code can read or set a counting direction without going through the
        /// per-channel combo boxes.
        /// </summary>
        public int HSC_Counting_Direction;

        /// <summary>
        /// Controls are declared in this file but only exist once InitializeComponent has built
        /// them. They must not be used before the constructor has run.
        /// </summary>
        private NumericUpDown NUD_KPresetValue6;
        /// <summary>
        /// Each channel has three labels with near-identical names, such as lbl_CountingDir7,
        /// lbl_countingDirection7 and lbl_direction7 here. They are separate controls. The casing
        /// difference between CountingDir and countingDirection is part of the name, so a rename or
        /// search must use the exact spelling.
        /// </summary>
        private Label lbl_CountingDir7;
        /// <summary>
        /// Assigning a NumericUpDown a Value outside its Minimum to Maximum range throws
        /// ArgumentOutOfRangeException. Loading a stored uiRateSpanRegister7 into this control
        /// therefore works only when the control's range covers that number.
        /// </summary>
        private NumericUpDown NUD_RateSpanReg7;
        private CheckBox chkBx_Rate7;
        private Label lbl_HSC_Physical_Reset7;
        /// <summary>
        /// Each channel declares two numbered group boxes, one listed among its rate controls and
        /// one just before its preset controls. The numbers run 2 and 1 for X0, 3 and 4 for X1, up
        /// to 36 and 37 for X7. They are not derived from the channel digit, so find them by name
        /// rather than by arithmetic.
        /// </summary>
        private GroupBox groupBox36;
        private Label lbl_pulsesPerScanReg7;
        private Label lbl_rateReg7;
        private Label lbl_ms7;
        private Label lbl_RateSpan7;
        private Label lbl_RateCal7;
        /// <summary>
        /// Tab pages are declared in scattered order: X6 here, then X7, X4, X3, X1, X0, X2 and X5
        /// further on. Tabs appear in TBC_ChannelNo in the order they are added to its TabPages
        /// collection, not the order of these declarations.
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
        /// <summary>
        /// A channel's preset entry is a pair: a ComboBox such as cmbBx_PresetValueX6 and a
        /// NumericUpDown such as NUD_KPresetValue6. The NumericUpDown for X6 is declared at the top
        /// of the control list, apart from the rest of X6.
        /// </summary>
        private ComboBox cmbBx_PresetValueX6;
        private Label lbl_presetValue6;
        private GroupBox grpBx_select6;
        private Label lbl_ForceControl6;
        /// <summary>
        /// rdbtn_ExecuteLogicCH6 and rdbtn_forceOpCH6 are radio buttons. With AutoCheck on, the
        /// WinForms default, checking one unchecks only siblings in the same parent container, so
        /// they exclude each other only while they share a parent.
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
        /// <summary>
        /// ComboBox fields use two prefixes: cmb_ for the configuration-mode and
        /// execute-logic-block boxes, and cmbBx_ for the rest. A search for every combo box of a
        /// channel must cover both.
        /// </summary>
        private ComboBox cmb_ConfigurationModeX6;
        private Label lbl_ConfigMode6;
        private Label lbl_countingDirection6;
        private ComboBox cmbBx_CountingDirectionX6;
        private Label lbl_edgeSelection6;
        private Label lbl_HS_Input_EnbleControl6;
        private ComboBox cmbBx_EdgeSelectionX6;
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
        /// This X3 edge-selection box is declared among the X2 controls. Where a control field sits
        /// in this list says nothing about its tab; a control's tab follows from the container
        /// whose Controls collection it is added to.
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
        /// label52 and label54, like the other numbered labels in this list, carry numbers that are
        /// not the channel digit. Their names alone do not tell which channel they belong to.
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
        /// One ToolTip component for the whole window. ToolTip.SetToolTip attaches text per
        /// control, so a single instance can cover controls on every tab.
        /// </summary>
        private ToolTip toolTip_HSCFLBase;
        /// <summary>
        /// The Configure button is declared once for the window, like btn_Close and btn_Reset, not
        /// once per channel.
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
        private Label lbl_edgeSelection2;
        private Label lbl_HS_Input_EnbleControl2;
        private ComboBox cmbBx_EdgeSelectionX2;
        private ComboBox cmbBx_CountingDirectionX2;
        private RadioButton rdbtn_ExecuteLogicCH2;
        private GroupBox grpBx_select2;
        private RadioButton rdbtn_forceOpCH2;
        private GroupBox grpBx_executeLadder2;
        private GroupBox grpBx_forceOP_control2;
        /// <summary>
        /// Spelled tabPage_X1 with a capital P, unlike tabpage_X0 and tabpage_X2 to tabpage_X7. Any
        /// name built from the channel digit with the lowercase spelling will not match this one.
        /// </summary>
        private TabPage tabPage_X1;
        /// <summary>
        /// Holds one tab per channel, X0 to X7. The controls on each tab follow the same suffix
        /// scheme as the fields above, with X0's controls left unsuffixed.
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
        /// The frequency-mode pairs are declared out of channel order: 4, 3, 2, 6, 7 and 5 here,
        /// then 1 and 0 further down. Each pair is High then Low with the same digit, so
        /// rbtn_HighFreqMode4 goes with rbtn_LowFreqMode4.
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
        /// grpBx_ConfigureX0 carries an X0 suffix, while the group boxes grpBx_select,
        /// grpBx_executeLadder and grpBx_forceOP_control have none. Every other channel appends its
        /// digit to all four of its matching group boxes.
        /// </summary>
        private GroupBox grpBx_ConfigureX0;
        /// <summary>
        /// High and low frequency mode are radio buttons in the same pair, so selecting one clears
        /// the other. Each channel has its own pair.
        /// </summary>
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
        /// The preset value control for X0. Channels 1 to 7 have a matching NUD_KPresetValue
        /// control with the channel digit appended.
        /// </summary>
        private NumericUpDown NUD_KPresetValue;
        /// <summary>
        /// Several X0 controls do carry a suffix: the combo boxes cmbBx_PresetValueX0,
        /// cmb_ConfigurationModeX0, cmbBx_CountingDirectionX0 and cmbBx_EdgeSelectionX0, plus
        /// rdbtn_ExecuteLogicCH0, rdbtn_forceOpCH0 and lbl_ForceControl0. Their X0 names need the
        /// X0 or 0 ending.
        /// </summary>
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
        /// <summary>
        /// HighspeedInputModeLabel and PresetvalueX0 are Labels without the lbl_ prefix.
        /// PresetvalueX0 is a Label despite sharing its stem with the preset value controls, so it
        /// displays text and holds no number.
        /// </summary>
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
        /// A second physical-reset label per channel, with a New suffix after the digit; the X0
        /// one, lbl_HSC_Physical_ResetNew, has no digit. They are declared in the order 0, 6, 7, 4,
        /// 3, 1, 2, 5. Each is a separate control from the matching lbl_HSC_Physical_Reset label,
        /// so text set on one does not show on the other.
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
        /// label9 and label10 close the list and follow none of the channel suffixes, so neither
        /// name says which tab holds them.
        /// </summary>
        private Label label9;
        private Label label10;

    }
}
