/*
 * Holds the state and controls of a Windows Forms dialog that edits eight channels, numbered 0 to
 * 7, with one tab page each in TBC_ChannelNo. Each channel has a block of seventeen private
 * settings fields and a matching set of controls, so a change to one channel's layout or field
 * types usually has to be repeated for the other seven. Every field starts at its type default
 * except _LanguageIdentifier and blConfirmFlag. The static resource manager is the only member
 * shared across form instances, and blConfirmFlag and HSC_Counting_Direction are public, so other
 * classes can read and write them directly.
 */
using System.Windows.Forms;
using System.Resources;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBase : Form
    {
        #region Variables

        /// <summary>
        /// Starts at 1 rather than the byte default of 0; as a byte it can only hold 0 to 255.
        /// </summary>
        private byte _LanguageIdentifier = 1;

        /// <summary>
        /// Static, so one reference is shared by every FrmHSC_FLBase object. It starts null, so any
        /// code that reads it must first assign a ResourceManager or handle null, and an assignment
        /// made by one form replaces it for all the others.
        /// </summary>
        private static System.Resources.ResourceManager _FrmHSC_FLBaseResource = null;

        /// <summary>
        /// Public and starting false, so any class holding the form can set or read it. Nothing in
        /// this declaration resets it, so a form object that is shown again keeps whatever value it
        /// was last given.
        /// </summary>
        public bool blConfirmFlag = false;
        /// <summary>
        /// Slot number and product code are bytes, limited to 0 through 255, and both stay 0 until
        /// assigned.
        /// </summary>
        private byte btSlotNumber;
        private byte btProdCode;

        /// <summary>
        /// Settings block for channel 0, the only block whose names carry no numeric suffix. The
        /// same seventeen members repeat below with suffixes 1 to 7, one block per tab page. The
        /// types mix int, byte and uint, so copying a value between kinds of field may need an
        /// explicit cast.
        /// </summary>
        private int iHSC_EnableContrl;
        private int iHSC_ConfigratnMode;
        private int iUpDown_Mode;
        private int iEdge;
        private int iCounting_Direction;
        private int iResetSelection;
        /// <summary>
        /// Byte members here and below hold only 0 to 255. An explicit conversion from a decimal
        /// such as a NumericUpDown value to byte throws OverflowException when out of range, for
        /// example (byte)300m, rather than wrapping to 44.
        /// </summary>
        private byte btRateCalculation;
        /// <summary>
        /// Unsigned, so it cannot hold negatives: (uint)(-1m) from a decimal throws
        /// OverflowException, while an int -1 cast in an unchecked context becomes 4294967295.
        /// </summary>
        private uint uiRateSpanRegister;
        private byte btActionOnPreset;
        /// <summary>
        /// Each channel has three preset-related numbers: this int, the int text value and the uint
        /// register text value below. They are independent members, so setting one does not update
        /// the others.
        /// </summary>
        private int iPreset_Value;
        /// <summary>
        /// Declared int despite its ui prefix. Unlike uiRegPreset_TxtValue on the next line, it can
        /// hold negative values, so moving a value between the two needs a cast and a range check.
        /// </summary>
        private int uiKPreset_TxtValue;
        private uint uiRegPreset_TxtValue;
        /// <summary>
        /// btTurnOn_PresetReach and btTurnOff_PresetReach are two independent bytes, so nothing in
        /// these declarations stops both from being nonzero at once. Only the paired radio buttons,
        /// when they share a container, keep one choice at a time.
        /// </summary>
        private byte btForceOutpt_Control;
        private byte btTurnOn_PresetReach;
        private byte btTurnOff_PresetReach;
        /// <summary>
        /// The byte and int interrupt-logic members are separate fields with different ranges. The
        /// byte holds 0 to 255, while the int holds a full signed 32-bit value from -2147483648 to
        /// 2147483647.
        /// </summary>
        private byte btExecuteInterruptLogic;
        private int iExecuteInterruptLogic;

        /// <summary>
        /// Block for channel 1. Here uiRegPreset_TxtValue1 is declared before uiKPreset_TxtValue1,
        /// the reverse of the other blocks. Declaration order has no effect on the values, so match
        /// these fields by name, not by position.
        /// </summary>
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
        private uint uiRegPreset_TxtValue1;
        /// <summary>
        /// Like its channel 0 counterpart, this is an int despite the ui prefix, while
        /// uiRegPreset_TxtValue1 above is uint.
        /// </summary>
        private int uiKPreset_TxtValue1;
        private byte btForceOutpt_Control1;
        private byte btTurnOn_PresetReach1;
        private byte btTurnOff_PresetReach1;
        private byte btExecuteInterruptLogic1;
        private int iExecuteInterruptLogic1;

        /// <summary>
        /// Block for channel 2, with the same seventeen members, types and order as channel 0.
        /// </summary>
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
        /// Block for channel 3. Every numeric member starts at 0, so by these fields alone a
        /// channel that was never assigned cannot be told apart from one explicitly set to 0.
        /// </summary>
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
        /// Block for channel 4, with the same layout as channel 0.
        /// </summary>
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
        /// Block for channel 5. The preset text fields again split into int and uint, so the sign
        /// rules noted for channel 0 apply here too.
        /// </summary>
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
        /// Block for channel 6, with the same layout as channel 0.
        /// </summary>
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
        /// Block for channel 7, the last. Together with channel 0 it makes eight blocks, matching
        /// tab pages tabpage_X0 through tabpage_X7.
        /// </summary>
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
        /// new int() evaluates to 0, the same as leaving the field uninitialised. This public field
        /// is separate from every per-channel iCounting_Direction member, so assigning it changes
        /// none of them.
        /// </summary>
        public int HSC_Counting_Direction = new int();


        #endregion

        #region Controls

        /// <summary>
        /// Controls are not declared in channel order. The suffix 0 to 7, or no suffix for many
        /// channel 0 controls, ties each control to its channel, so search by suffix when changing
        /// one channel. Each channel has both a cmbBx_PresetValueXn combo box and a
        /// NUD_KPresetValuen numeric box.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX5;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.Label lbl_presetValue5;
        private System.Windows.Forms.GroupBox grpBx_select5;
        private System.Windows.Forms.Label lbl_ForceControl5;
        /// <summary>
        /// In Windows Forms, radio buttons that share a parent container are mutually exclusive.
        /// Where rdbtn_ExecuteLogicCH5 and rdbtn_forceOpCH5 share one, checking either clears the
        /// other, and the rbtn_turnOn and rbtn_turnOff pairs follow the same rule.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH5;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH5;
        private System.Windows.Forms.GroupBox grpBx_executeLadder5;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock5;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock5;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control5;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset5;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset5;
        /// <summary>
        /// CheckBox.Checked is a bool, while the btActionOnPreset and btRateCalculation fields are
        /// bytes. C# has no implicit conversion between bool and byte, so any copy between them
        /// needs an explicit mapping.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset5;
        private System.Windows.Forms.Label lbl_actionOnPreset5;
        private System.Windows.Forms.Label lbl_RateSpan5;
        private System.Windows.Forms.CheckBox chkBx_Rate5;
        private System.Windows.Forms.Label lbl_RateCal5;
        private System.Windows.Forms.Label lbl_direction4;
        private System.Windows.Forms.Label lbl_ModeInput4;
        private System.Windows.Forms.Label lbl_Mxxx4;
        private System.Windows.Forms.Label lbl_HS_IP_control4;
        /// <summary>
        /// ComboBox.SelectedIndex is -1 when nothing is chosen. The int fields can hold that value,
        /// but a byte field cannot take it without a cast, and a checked cast would throw.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl4;
        private System.Windows.Forms.ComboBox cmbBx_Modes4;
        private System.Windows.Forms.Label lbl_Mode4;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel4;
        private System.Windows.Forms.Label lbl_ResetSel4;
        private System.Windows.Forms.Label lbl_ms5;
        private System.Windows.Forms.Label lbl_HS_CounterReg4;
        /// <summary>
        /// Generically named labels such as label74 carry no channel suffix, so their name does not
        /// tell which channel's tab they belong to.
        /// </summary>
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX4;
        private System.Windows.Forms.Label lbl_ConfigMode4;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg5;
        private System.Windows.Forms.Label lbl_rateReg5;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset5;
        private System.Windows.Forms.GroupBox groupBox24;
        /// <summary>
        /// Tab pages follow the pattern tabpage_Xn except tabPage_X1, which has a capital P, so a
        /// case-sensitive search for tabpage_X misses it.
        /// </summary>
        private System.Windows.Forms.TabPage tabpage_X5;
        private System.Windows.Forms.GroupBox grpBx_ConfigureX5;
        private System.Windows.Forms.Label lbl_direction5;
        private System.Windows.Forms.Label lbl_ModeInput5;
        private System.Windows.Forms.Label lbl_Mxxx5;
        private System.Windows.Forms.Label lbl_HS_IP_control5;
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl5;
        private System.Windows.Forms.ComboBox cmbBx_Modes5;
        private System.Windows.Forms.Label lbl_Mode5;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel5;
        private System.Windows.Forms.Label lbl_ResetSel5;
        private System.Windows.Forms.Label lbl_HS_CounterReg5;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX5;
        private System.Windows.Forms.Label lbl_ConfigMode5;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label lbl_countingDirection5;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX5;
        private System.Windows.Forms.Label lbl_edgeSelection5;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl5;
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX5;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX4;
        private System.Windows.Forms.Label lbl_presetValue4;
        private System.Windows.Forms.GroupBox grpBx_select4;
        private System.Windows.Forms.Label lbl_ForceControl4;
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH4;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH4;
        private System.Windows.Forms.GroupBox grpBx_executeLadder4;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock4;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock4;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control4;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset4;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset4;
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset4;
        private System.Windows.Forms.Label lbl_actionOnPreset4;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label lbl_direction3;
        private System.Windows.Forms.Label lbl_ModeInput3;
        private System.Windows.Forms.Label lbl_Mxxx3;
        private System.Windows.Forms.Label lbl_HS_IP_control3;
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl3;
        private System.Windows.Forms.Label lbl_Mode3;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl4;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX3;
        private System.Windows.Forms.Label lbl_presetValue3;
        private System.Windows.Forms.GroupBox grpBx_select3;
        private System.Windows.Forms.Label lbl_ForceControl3;
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH3;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH3;
        private System.Windows.Forms.GroupBox grpBx_executeLadder3;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock3;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock3;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control3;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset3;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset3;
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset3;
        private System.Windows.Forms.Label lbl_actionOnPreset3;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset3;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg3;
        private System.Windows.Forms.Label lbl_rateReg3;
        private System.Windows.Forms.Label lbl_ms3;
        private System.Windows.Forms.Label lbl_RateSpan3;
        private System.Windows.Forms.CheckBox chkBx_Rate3;
        private System.Windows.Forms.Label lbl_RateCal3;
        private System.Windows.Forms.ComboBox cmbBx_Modes3;
        private System.Windows.Forms.Label lbl_RateCal4;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel3;
        private System.Windows.Forms.Label lbl_countingDirection4;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX4;
        private System.Windows.Forms.Label lbl_edgeSelection4;
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX4;
        private System.Windows.Forms.Label lbl_ResetSel3;
        private System.Windows.Forms.Label lbl_HS_CounterReg3;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX3;
        private System.Windows.Forms.Label lbl_ConfigMode3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lbl_countingDirection3;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX3;
        private System.Windows.Forms.Label lbl_edgeSelection3;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl3;
        private System.Windows.Forms.GroupBox groupBox37;
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX7;
        private System.Windows.Forms.Label lbl_presetValue7;
        private System.Windows.Forms.GroupBox grpBx_select7;
        private System.Windows.Forms.Label lbl_ForceControl7;
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH7;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH7;
        private System.Windows.Forms.GroupBox grpBx_executeLadder7;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock7;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock7;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control7;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset7;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset7;
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset7;
        private System.Windows.Forms.Label lbl_actionOnPreset7;
        private System.Windows.Forms.Label lbl_direction6;
        private System.Windows.Forms.Label lbl_ModeInput6;
        private System.Windows.Forms.Label lbl_Mxxx6;
        private System.Windows.Forms.Label lbl_HS_IP_control6;
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl6;
        private System.Windows.Forms.ComboBox cmbBx_Modes6;
        private System.Windows.Forms.Label lbl_Mode6;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel6;
        private System.Windows.Forms.Label lbl_ResetSel6;
        private System.Windows.Forms.Label lbl_HS_CounterReg6;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX6;
        private System.Windows.Forms.Label lbl_ConfigMode6;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX6;
        private System.Windows.Forms.Label lbl_edgeSelection6;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl6;
        private System.Windows.Forms.Label lbl_countingDirection6;
        private System.Windows.Forms.Label lbl_RateCal7;
        /// <summary>
        /// Only three buttons exist in the whole form: btn_Close, btn_Reset and btn_Configure. Each
        /// is a single instance shared by all eight tab pages, not one per channel.
        /// </summary>
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset6;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg6;
        private System.Windows.Forms.Label lbl_rateReg6;
        private System.Windows.Forms.Label lbl_ms6;
        private System.Windows.Forms.Label lbl_RateSpan6;
        private System.Windows.Forms.CheckBox chkBx_Rate6;
        private System.Windows.Forms.Label lbl_RateCal6;
        private System.Windows.Forms.Label lbl_direction7;
        private System.Windows.Forms.Label lbl_ModeInput7;
        private System.Windows.Forms.Label lbl_Mxxx7;
        private System.Windows.Forms.Label lbl_HS_IP_control7;
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl7;
        private System.Windows.Forms.ComboBox cmbBx_Modes7;
        private System.Windows.Forms.Label lbl_Mode7;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel7;
        private System.Windows.Forms.Label lbl_ResetSel7;
        private System.Windows.Forms.Label lbl_HS_CounterReg7;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX7;
        private System.Windows.Forms.Label lbl_ConfigMode7;
        private System.Windows.Forms.Label lbl_countingDirection7;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX7;
        private System.Windows.Forms.Label lbl_edgeSelection7;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl7;
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX7;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX6;
        private System.Windows.Forms.Label lbl_presetValue6;
        private System.Windows.Forms.GroupBox grpBx_select6;
        private System.Windows.Forms.Label lbl_ForceControl6;
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH6;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH6;
        private System.Windows.Forms.GroupBox grpBx_executeLadder6;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock6;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock6;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control6;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset6;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset6;
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset6;
        private System.Windows.Forms.Label lbl_actionOnPreset6;
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX6;
        private System.Windows.Forms.GroupBox grpBx_ConfigureX6;
        private System.Windows.Forms.TabPage tabpage_X6;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg7;
        private System.Windows.Forms.Label lbl_rateReg7;
        private System.Windows.Forms.Label lbl_ms7;
        private System.Windows.Forms.Label lbl_RateSpan7;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset7;
        private System.Windows.Forms.GroupBox groupBox36;
        private System.Windows.Forms.CheckBox chkBx_Rate7;
        private System.Windows.Forms.GroupBox grpBx_ConfigureX7;
        private System.Windows.Forms.TabPage tabpage_X7;
        /// <summary>
        /// This channel 3 combo box is declared after the channel 7 controls. Channels 3 to 7 are
        /// interleaved across this list, unlike channels 0, 1 and 2, whose controls sit mostly
        /// together.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX3;
        private System.Windows.Forms.TabPage tabpage_X0;
        /// <summary>
        /// TabControl.SelectedIndex gives the position of the current page. It matches a channel
        /// number only if the pages are added in X0 to X7 order, and it is -1 when there are no
        /// pages.
        /// </summary>
        private System.Windows.Forms.TabControl TBC_ChannelNo;
        private System.Windows.Forms.TabPage tabPage_X1;
        private System.Windows.Forms.TabPage tabpage_X2;
        /// <summary>
        /// Channel 2 controls are declared together from here down to cmbBx_EdgeSelectionX2, in
        /// nearly the same order as the channel 0 and channel 1 groups further down.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBx_ConfigureX2;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset2;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg2;
        private System.Windows.Forms.Label lbl_rateReg2;
        private System.Windows.Forms.Label lbl_ms2;
        private System.Windows.Forms.Label lbl_RateSpan2;
        private System.Windows.Forms.CheckBox chkBx_Rate2;
        private System.Windows.Forms.Label lbl_RateCal2;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX2;
        private System.Windows.Forms.Label lbl_presetValue2;
        private System.Windows.Forms.GroupBox grpBx_select2;
        private System.Windows.Forms.Label lbl_ForceControl2;
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH2;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH2;
        private System.Windows.Forms.GroupBox grpBx_executeLadder2;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock2;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock2;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control2;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset2;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset2;
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset2;
        private System.Windows.Forms.Label lbl_actionOnPreset2;
        private System.Windows.Forms.Label lbl_direction2;
        private System.Windows.Forms.Label lbl_ModeInput2;
        private System.Windows.Forms.Label lbl_Mxxx2;
        private System.Windows.Forms.Label lbl_HS_IP_control2;
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl2;
        private System.Windows.Forms.ComboBox cmbBx_Modes2;
        private System.Windows.Forms.Label lbl_Mode2;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel2;
        private System.Windows.Forms.Label lbl_ResetSel2;
        private System.Windows.Forms.Label lbl_HS_CounterReg2;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX2;
        private System.Windows.Forms.Label lbl_ConfigMode2;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbl_countingDirection2;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX2;
        private System.Windows.Forms.Label lbl_edgeSelection2;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl2;
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX2;
        private System.Windows.Forms.TabPage tabpage_X3;
        private System.Windows.Forms.GroupBox grpBx_ConfigureX3;
        private System.Windows.Forms.TabPage tabpage_X4;
        private System.Windows.Forms.GroupBox grpBx_ConfigureX4;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset4;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg4;
        private System.Windows.Forms.Label lbl_rateReg4;
        private System.Windows.Forms.Label lbl_ms4;
        private System.Windows.Forms.Label lbl_RateSpan4;
        private System.Windows.Forms.CheckBox chkBx_Rate4;
        private System.Windows.Forms.Button btn_Configure;
        /// <summary>
        /// NumericUpDown.Value is a decimal clamped between Minimum and Maximum, which default to 0
        /// and 100. Converting it to the int preset fields or the uint rate span fields needs an
        /// explicit cast, which throws OverflowException when the value is outside the target type,
        /// for example 5000000000m to int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue3;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg3;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg2;
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue2;
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue5;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg5;
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue4;
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue7;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg6;
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue6;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg7;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg4;
        /// <summary>
        /// The lbl_CountingDirn labels are separate controls from the lbl_countingDirectionn
        /// labels, and the names differ only in case and wording, so check which one is meant
        /// before editing.
        /// </summary>
        private System.Windows.Forms.Label lbl_CountingDir5;
        private System.Windows.Forms.Label lbl_CountingDir6;
        private System.Windows.Forms.Label lbl_CountingDir7;
        private System.Windows.Forms.Label lbl_CountingDir2;
        private System.Windows.Forms.Label lbl_CountingDir3;
        private System.Windows.Forms.Label lbl_CountingDir4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// One ToolTip component can serve every control on the form. Each control's text is
        /// attached through SetToolTip on this component, not through a property of the control
        /// itself.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_HSCFLBase;
        /// <summary>
        /// Channel 0 controls mostly drop the numeric suffix, as with NUD_RateSpanReg, chkBx_Rate
        /// and cmbBx_ResetSel. Some carry a 0 instead, such as cmbBx_PresetValueX0,
        /// rdbtn_ExecuteLogicCH0 and lbl_ForceControl0, so search for both forms.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBx_ConfigureX0;
        private System.Windows.Forms.Label lbl_CountingDir;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset;
        /// <summary>
        /// The numbers in groupBoxN names do not give a channel. groupBox1 and groupBox2 sit in the
        /// channel 0 list, and groupBox3 and groupBox4 in the channel 1 list.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg;
        private System.Windows.Forms.Label lbl_rateReg;
        private System.Windows.Forms.Label lbl_ms;
        private System.Windows.Forms.Label lbl_RateSpan;
        private System.Windows.Forms.CheckBox chkBx_Rate;
        private System.Windows.Forms.Label lbl_RateCal;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue;
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX0;
        private System.Windows.Forms.Label lbl_presetValue;
        private System.Windows.Forms.GroupBox grpBx_select;
        private System.Windows.Forms.Label lbl_ForceControl0;
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH0;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH0;
        private System.Windows.Forms.GroupBox grpBx_executeLadder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset;
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset;
        private System.Windows.Forms.Label lbl_actionOnPreset;
        private System.Windows.Forms.Label lbl_direction;
        private System.Windows.Forms.Label lbl_ModeInput;
        private System.Windows.Forms.Label lbl_Mxxx;
        private System.Windows.Forms.Label lbl_HS_IP_control;
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl;
        private System.Windows.Forms.ComboBox cmbBx_Modes;
        private System.Windows.Forms.Label lbl_Mode;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel;
        private System.Windows.Forms.Label lbl_ResetSel;
        private System.Windows.Forms.Label lbl_HS_CounterReg;
        /// <summary>
        /// HighspeedInputModeLabel and PresetvalueX0 break the lbl_ prefix pattern. PresetvalueX0
        /// is a Label, not the cmbBx_PresetValueX0 combo box declared above it.
        /// </summary>
        private System.Windows.Forms.Label HighspeedInputModeLabel;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX0;
        private System.Windows.Forms.Label lbl_ConfigMode;
        private System.Windows.Forms.Label PresetvalueX0;
        private System.Windows.Forms.Label lbl_countingDirection;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX0;
        private System.Windows.Forms.Label lbl_edgeSelection;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl;
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX0;
        /// <summary>
        /// The channel 1 list follows almost the same member order as the channel 0 list above, so
        /// the two can be compared line by line to check that a control exists for both channels.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBx_ConfigureX1;
        private System.Windows.Forms.Label lbl_CountingDir1;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown NUD_RateSpanReg1;
        private System.Windows.Forms.Label lbl_pulsesPerScanReg1;
        private System.Windows.Forms.Label lbl_rateReg1;
        private System.Windows.Forms.Label lbl_ms1;
        private System.Windows.Forms.Label lbl_RateSpan1;
        private System.Windows.Forms.CheckBox chkBx_Rate1;
        private System.Windows.Forms.Label lbl_RateCal1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown NUD_KPresetValue1;
        private System.Windows.Forms.ComboBox cmbBx_PresetValueX1;
        private System.Windows.Forms.Label lbl_presetValue1;
        private System.Windows.Forms.GroupBox grpBx_select1;
        private System.Windows.Forms.Label lbl_ForceControl1;
        private System.Windows.Forms.RadioButton rdbtn_ExecuteLogicCH1;
        private System.Windows.Forms.RadioButton rdbtn_forceOpCH1;
        private System.Windows.Forms.GroupBox grpBx_executeLadder1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_ExecuteLogicblock1;
        private System.Windows.Forms.ComboBox cmb_ExecuteLogicBlock1;
        private System.Windows.Forms.GroupBox grpBx_forceOP_control1;
        private System.Windows.Forms.RadioButton rbtn_turnOff_preset1;
        private System.Windows.Forms.RadioButton rbtn_turnOn_preset1;
        private System.Windows.Forms.CheckBox chkBx_actionOnPreset1;
        private System.Windows.Forms.Label lbl_actionOnPreset1;
        private System.Windows.Forms.Label lbl_direction1;
        private System.Windows.Forms.Label lbl_ModeInput1;
        private System.Windows.Forms.Label lbl_Mxxx1;
        private System.Windows.Forms.Label lbl_HS_IP_control1;
        private System.Windows.Forms.ComboBox cmbBx_HSInputControl1;
        private System.Windows.Forms.ComboBox cmbBx_Modes1;
        private System.Windows.Forms.Label lbl_Mode1;
        private System.Windows.Forms.ComboBox cmbBx_ResetSel1;
        private System.Windows.Forms.Label lbl_ResetSel1;
        private System.Windows.Forms.Label lbl_HS_CounterReg1;
        private System.Windows.Forms.ComboBox cmb_ConfigurationModeX1;
        private System.Windows.Forms.Label lbl_ConfigMode1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbl_countingDirection1;
        private System.Windows.Forms.ComboBox cmbBx_CountingDirectionX1;
        private System.Windows.Forms.Label lbl_edgeSelection1;
        private System.Windows.Forms.Label lbl_HS_Input_EnbleControl1;
        private System.Windows.Forms.ComboBox cmbBx_EdgeSelectionX1;
        /// <summary>
        /// Each channel has a second physical reset label with a New suffix beside its
        /// lbl_HSC_Physical_Resetn label. There are eight of them, and the channel 0 one is
        /// lbl_HSC_Physical_ResetNew, with no digit.
        /// </summary>
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset5New;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset6New;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset7New;
        private System.Windows.Forms.Label lbl_HSC_Physical_ResetNew;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset1New;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset2New;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset3New;
        private System.Windows.Forms.Label lbl_HSC_Physical_Reset4New;

        #endregion
    }
}
