/*
 * Holds the state of a Windows Forms dialog that configures high speed counter channels 0 to 7 on
 * a featureless base, and opens and lays out that dialog. Each channel's settings are exposed as
 * public get/set properties over per-channel backing fields, so the caller can read or write any
 * channel's values from outside the form. The constructor builds the controls and loads an XML
 * file into a DataSet. The Load handler sizes the window from screen DPI and working area, then
 * runs LoadStructuredItems and FillData, assigns default control states, calls SetValues, and only
 * then marks the form open and applies tooltips and language strings.
 */
using System;
using System.Resources;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace ExpansionConfiguration
{
    /// <summary>
    /// FrmHSC_FLBase :This class is extended from Form is to design the interface for selecting High speed counter module for FeatureLess Base. 
    /// It is providing all the fields
    /// </summary>
    public partial class FrmHSC_FLBase : Form
    {
        /// <summary>
        /// Filled once by the constructor from NewDigitalBaseIOConfigure.xml; if ReadXml throws,
        /// the error is only shown in a message box, so this DataSet may be empty or incomplete for
        /// the rest of the form's life.
        /// </summary>
        DataSet dsDigitalBaseInputInfo = new DataSet();
        public IOConfigurationSetting IOConfig;
        public IOConfigurationSetting IOWiz_HSCFLBase;
        /// <summary>
        /// Untyped ArrayLists created empty with the form, so they are never null but hold object
        /// entries that need a cast when read.
        /// </summary>
        private ArrayList HW_IntrptChanelInfo = new ArrayList();
        private ArrayList HW_IntrptBlockList = new ArrayList();
        /// <summary>
        /// These flags all start false and nothing in the constructor or Load handler changes them.
        /// </summary>
        bool blUnUsedTab = false;
        bool IsHW_inrruptDefineForCH1 = false;
        private string temp = string.Empty;

        /// <summary>
        /// Both start at their defaults, false and 0, when the form is constructed.
        /// </summary>
        bool settingPreviewOpen = false;
        int ProductID = 0;
        /// <summary>
        /// Checked by the Load handler, which calls Getstrings only when this is exactly 1, so it
        /// must be set before the form is shown; a later change does not re-run Load.
        /// </summary>
        public Byte LanguageIdentifier
        {
            get { return _LanguageIdentifier; }
            set { _LanguageIdentifier = value; }
        }

        /// <summary>
        /// The backing field starts as string.Empty, so the getter returns a non-null string until
        /// a caller assigns null.
        /// </summary>
        public string strTemp
        {
            set { temp = value; }
            get { return temp; }
        }


        /// <summary>
        /// One selected-index and one combo-box-index tracker per input suffix (odd X1 to X7, even
        /// X0 to X6), all starting at 0, which matches the SelectedIndex = 0 defaults the Load
        /// handler assigns.
        /// </summary>
        int selectedindexX1 = 0, selectedindexX3 = 0, selectedindexX5 = 0, selectedindexX7 = 0;
        int ComboBoxIndexXo = 0, ComboBoxIndexX2 = 0, ComboBoxIndexX4 = 0, ComboBoxIndexX6 = 0;

        /// <summary>
        /// DirtyFlag is a public field, so callers may write it directly as well as read it through
        /// ConfigureFlag; IsFormOpen becomes true only near the end of the Load handler.
        /// </summary>
        public bool DirtyFlag = false, IsFormOpen = false;
        /// <summary>
        /// One flag per suffix 0 to 7, matching the eight channel property regions below; all start
        /// false.
        /// </summary>
        bool btnConfigFlag0 = false, btnConfigFlag1 = false, btnConfigFlag2 = false, 
            btnConfigFlag3 = false, btnConfigFlag4 = false, btnConfigFlag5 = false,
            btnConfigFlag6 = false, btnConfigFlag7 = false;

        bool Secondform = false;


        /// <summary>
        /// Read-only view of DirtyFlag; it has no setter, but since DirtyFlag itself is a public
        /// field, the value can still change from outside without going through this property.
        /// </summary>
        public bool ConfigureFlag
        {
            get
            {
                return DirtyFlag;
            }
        }

        /// <summary>
        /// Plain pass-through to btProdCode with no range check, so any byte value is stored as
        /// given.
        /// </summary>
        public Byte ProdCode
        {
            set
            {
                btProdCode = value;
            }
            get
            {
                return btProdCode;
            }
        }

        /// <summary>
        /// Plain pass-through to btSlotNumber; any byte from 0 to 255 is accepted unchanged.
        /// </summary>
        public byte SlotNumber
        {
            set
            {
                btSlotNumber = value;
            }
            get
            {
                return btSlotNumber;
            }
        }

        #region Channel 0 properties

        /// <summary>
        /// Channel 0 settings, each a direct pass-through to its own backing field with no
        /// validation. Unlike channels 1 to 7, this region has no Counting_Direction property.
        /// </summary>
        public int HSC_EnableContrl
        {
            get { return iHSC_EnableContrl; }
            set { iHSC_EnableContrl = value; }
        }

        public int HSC_ConfigratnMode
        {
            get { return iHSC_ConfigratnMode; }
            set { iHSC_ConfigratnMode = value; }
        }

        public int HSC_UpDown_Mode
        {
            get { return iUpDown_Mode; }
            set { iUpDown_Mode = value; }
        }

        public int HSC_Edge
        {
            get { return iEdge; }
            set { iEdge = value; }
        }

        public int HSC_ResetSelection
        {
            get { return iResetSelection; }
            set { iResetSelection = value; }
        }

        /// <summary>
        /// Byte-sized, so a caller can store any value from 0 to 255; the getter returns exactly
        /// what was last set.
        /// </summary>
        public byte HSC_RateCalculation
        {
            get { return btRateCalculation; }
            set { btRateCalculation = value; }
        }

        /// <summary>
        /// Unsigned, so this property can only hold values from 0 up to uint.MaxValue; a negative
        /// number must be converted by the caller before assignment.
        /// </summary>
        public uint Hsc_RateSpanRegister
        {
            get { return uiRateSpanRegister; }
            set { uiRateSpanRegister = value; }
        }

        public byte HSC_ActionOnPreset
        {
            get { return btActionOnPreset; }
            set { btActionOnPreset = value; }
        }

        /// <summary>
        /// HSC_Preset_Value, HSC_KPreset_TxtValue and HSC_RegPreset_TxtValue each wrap a separate
        /// field, so setting one leaves the other two unchanged.
        /// </summary>
        public int HSC_Preset_Value
        {
            get { return iPreset_Value; }
            set { iPreset_Value = value; }
        }

        /// <summary>
        /// Declared as int although its backing field carries a ui prefix; the property type
        /// decides what callers can pass, so negative values are accepted here.
        /// </summary>
        public int HSC_KPreset_TxtValue
        {
            get { return uiKPreset_TxtValue; }
            set { uiKPreset_TxtValue = value; }
        }

        /// <summary>
        /// Unlike HSC_KPreset_TxtValue just above, this one is uint, so the two preset text values
        /// cannot hold the same range of numbers.
        /// </summary>
        public uint HSC_RegPreset_TxtValue
        {
            get { return uiRegPreset_TxtValue; }
            set { uiRegPreset_TxtValue = value; }
        }

        public byte HSC_ForceOutpt_Control
        {
            get { return btForceOutpt_Control; }
            set { btForceOutpt_Control = value; }
        }

        public byte HSC_TurnOn_PresetReach
        {
            get { return btTurnOn_PresetReach; }
            set { btTurnOn_PresetReach = value; }
        }

        public byte HSC_TurnOff_PresetReach
        {
            get { return btTurnOff_PresetReach; }
            set { btTurnOff_PresetReach = value; }
        }

        /// <summary>
        /// HSC_ExcuteInterptLogic (byte) and HSC_ExecuteInterruptLogic (int) have near-identical
        /// names but separate backing fields, so writing one never changes what the other returns.
        /// </summary>
        public byte HSC_ExcuteInterptLogic
        {
            get { return btExecuteInterruptLogic; }
            set { btExecuteInterruptLogic = value; }
        }

        public int HSC_ExecuteInterruptLogic
        {
            get { return iExecuteInterruptLogic; }
            set { iExecuteInterruptLogic = value; }
        }

        #endregion

        #region Channel 1 properties

        /// <summary>
        /// Channel 1 repeats the channel 0 layout with a 1 suffix on every name and adds
        /// HSC_Counting_Direction1.
        /// </summary>
        public int HSC_EnableContrl1
        {
            get { return iHSC_EnableContrl1; }
            set { iHSC_EnableContrl1 = value; }
        }

        public int HSC_ConfigratnMode1
        {
            get { return iHSC_ConfigratnMode1; }
            set { iHSC_ConfigratnMode1 = value; }
        }

        public int HSC_UpDown_Mode1
        {
            get { return iUpDown_Mode1; }
            set { iUpDown_Mode1 = value; }
        }

        public int HSC_Edge1
        {
            get { return iEdge1; }
            set { iEdge1 = value; }
        }

        /// <summary>
        /// Present on channels 1 to 7 only; channel 0 has no matching property.
        /// </summary>
        public int HSC_Counting_Direction1
        {
            get { return iCounting_Direction1; }
            set { iCounting_Direction1 = value; }
        }

        public int HSC_ResetSelection1
        {
            get { return iResetSelection1; }
            set { iResetSelection1 = value; }
        }

        public byte HSC_RateCalculation1
        {
            get { return btRateCalculation1; }
            set { btRateCalculation1 = value; }
        }

        public uint Hsc_RateSpanRegister1
        {
            get { return uiRateSpanRegister1; }
            set { uiRateSpanRegister1 = value; }
        }

        public byte HSC_ActionOnPreset1
        {
            get { return btActionOnPreset1; }
            set { btActionOnPreset1 = value; }
        }

        public int HSC_Preset_Value1
        {
            get { return iPreset_Value1; }
            set { iPreset_Value1 = value; }
        }

        /// <summary>
        /// As on channel 0, the K preset value is int while the register preset value below is
        /// uint.
        /// </summary>
        public int HSC_KPreset_TxtValue1
        {
            get { return uiKPreset_TxtValue1; }
            set { uiKPreset_TxtValue1 = value; }
        }

        public uint HSC_RegPreset_TxtValue1
        {
            get { return uiRegPreset_TxtValue1; }
            set { uiRegPreset_TxtValue1 = value; }
        }

        public byte HSC_ForceOutpt_Control1
        {
            get { return btForceOutpt_Control1; }
            set { btForceOutpt_Control1 = value; }
        }

        public byte HSC_TurnOn_PresetReach1
        {
            get { return btTurnOn_PresetReach1; }
            set { btTurnOn_PresetReach1 = value; }
        }

        public byte HSC_TurnOff_PresetReach1
        {
            get { return btTurnOff_PresetReach1; }
            set { btTurnOff_PresetReach1 = value; }
        }

        /// <summary>
        /// Again two distinct interrupt-logic properties, byte and int, each over its own field.
        /// </summary>
        public byte HSC_ExcuteInterptLogic1
        {
            get { return btExecuteInterruptLogic1; }
            set { btExecuteInterruptLogic1 = value; }
        }

        public int HSC_ExecuteInterruptLogic1
        {
            get { return iExecuteInterruptLogic1; }
            set { iExecuteInterruptLogic1 = value; }
        }

        #endregion

        #region Channel 2 properties

        /// <summary>
        /// Channel 2 follows the channel 1 layout, with a 2 suffix on every property and backing
        /// field.
        /// </summary>
        public int HSC_EnableContrl2
        {
            get { return iHSC_EnableContrl2; }
            set { iHSC_EnableContrl2 = value; }
        }

        public int HSC_ConfigratnMode2
        {
            get { return iHSC_ConfigratnMode2; }
            set { iHSC_ConfigratnMode2 = value; }
        }

        public int HSC_UpDown_Mode2
        {
            get { return iUpDown_Mode2; }
            set { iUpDown_Mode2 = value; }
        }

        public int HSC_Edge2
        {
            get { return iEdge2; }
            set { iEdge2 = value; }
        }

        public int HSC_Counting_Direction2
        {
            get { return iCounting_Direction2; }
            set { iCounting_Direction2 = value; }
        }

        public int HSC_ResetSelection2
        {
            get { return iResetSelection2; }
            set { iResetSelection2 = value; }
        }

        public byte HSC_RateCalculation2
        {
            get { return btRateCalculation2; }
            set { btRateCalculation2 = value; }
        }

        public uint Hsc_RateSpanRegister2
        {
            get { return uiRateSpanRegister2; }
            set { uiRateSpanRegister2 = value; }
        }

        public byte HSC_ActionOnPreset2
        {
            get { return btActionOnPreset2; }
            set { btActionOnPreset2 = value; }
        }

        public int HSC_Preset_Value2
        {
            get { return iPreset_Value2; }
            set { iPreset_Value2 = value; }
        }

        public int HSC_KPreset_TxtValue2
        {
            get { return uiKPreset_TxtValue2; }
            set { uiKPreset_TxtValue2 = value; }
        }

        public uint HSC_RegPreset_TxtValue2
        {
            get { return uiRegPreset_TxtValue2; }
            set { uiRegPreset_TxtValue2 = value; }
        }

        public byte HSC_ForceOutpt_Control2
        {
            get { return btForceOutpt_Control2; }
            set { btForceOutpt_Control2 = value; }
        }

        public byte HSC_TurnOn_PresetReach2
        {
            get { return btTurnOn_PresetReach2; }
            set { btTurnOn_PresetReach2 = value; }
        }

        public byte HSC_TurnOff_PresetReach2
        {
            get { return btTurnOff_PresetReach2; }
            set { btTurnOff_PresetReach2 = value; }
        }

        public byte HSC_ExcuteInterptLogic2
        {
            get { return btExecuteInterruptLogic2; }
            set { btExecuteInterruptLogic2 = value; }
        }

        public int HSC_ExecuteInterruptLogic2
        {
            get { return iExecuteInterruptLogic2; }
            set { iExecuteInterruptLogic2 = value; }
        }

        #endregion

        #region Channel 3 properties

        /// <summary>
        /// Channel 3 follows the same layout with a 3 suffix; each property reads and writes only
        /// its own field.
        /// </summary>
        public int HSC_EnableContrl3
        {
            get { return iHSC_EnableContrl3; }
            set { iHSC_EnableContrl3 = value; }
        }

        public int HSC_ConfigratnMode3
        {
            get { return iHSC_ConfigratnMode3; }
            set { iHSC_ConfigratnMode3 = value; }
        }

        public int HSC_UpDown_Mode3
        {
            get { return iUpDown_Mode3; }
            set { iUpDown_Mode3 = value; }
        }

        public int HSC_Edge3
        {
            get { return iEdge3; }
            set { iEdge3 = value; }
        }

        public int HSC_Counting_Direction3
        {
            get { return iCounting_Direction3; }
            set { iCounting_Direction3 = value; }
        }

        public int HSC_ResetSelection3
        {
            get { return iResetSelection3; }
            set { iResetSelection3 = value; }
        }

        public byte HSC_RateCalculation3
        {
            get { return btRateCalculation3; }
            set { btRateCalculation3 = value; }
        }

        public uint Hsc_RateSpanRegister3
        {
            get { return uiRateSpanRegister3; }
            set { uiRateSpanRegister3 = value; }
        }

        public byte HSC_ActionOnPreset3
        {
            get { return btActionOnPreset3; }
            set { btActionOnPreset3 = value; }
        }

        public int HSC_Preset_Value3
        {
            get { return iPreset_Value3; }
            set { iPreset_Value3 = value; }
        }

        public int HSC_KPreset_TxtValue3
        {
            get { return uiKPreset_TxtValue3; }
            set { uiKPreset_TxtValue3 = value; }
        }

        public uint HSC_RegPreset_TxtValue3
        {
            get { return uiRegPreset_TxtValue3; }
            set { uiRegPreset_TxtValue3 = value; }
        }

        public byte HSC_ForceOutpt_Control3
        {
            get { return btForceOutpt_Control3; }
            set { btForceOutpt_Control3 = value; }
        }

        public byte HSC_TurnOn_PresetReach3
        {
            get { return btTurnOn_PresetReach3; }
            set { btTurnOn_PresetReach3 = value; }
        }

        public byte HSC_TurnOff_PresetReach3
        {
            get { return btTurnOff_PresetReach3; }
            set { btTurnOff_PresetReach3 = value; }
        }

        public byte HSC_ExcuteInterptLogic3
        {
            get { return btExecuteInterruptLogic3; }
            set { btExecuteInterruptLogic3 = value; }
        }

        public int HSC_ExecuteInterruptLogic3
        {
            get { return iExecuteInterruptLogic3; }
            set { iExecuteInterruptLogic3 = value; }
        }

        #endregion

        #region Channel 4 properties

        /// <summary>
        /// Channel 4 holds the same set of properties as channel 1, but its HSC_RegPreset_TxtValue4
        /// appears at the end of the region instead of after the K preset value.
        /// </summary>
        public int HSC_EnableContrl4
        {
            get { return iHSC_EnableContrl4; }
            set { iHSC_EnableContrl4 = value; }
        }

        public int HSC_ConfigratnMode4
        {
            get { return iHSC_ConfigratnMode4; }
            set { iHSC_ConfigratnMode4 = value; }
        }

        public int HSC_UpDown_Mode4
        {
            get { return iUpDown_Mode4; }
            set { iUpDown_Mode4 = value; }
        }

        public int HSC_Edge4
        {
            get { return iEdge4; }
            set { iEdge4 = value; }
        }

        public int HSC_Counting_Direction4
        {
            get { return iCounting_Direction4; }
            set { iCounting_Direction4 = value; }
        }

        public int HSC_ResetSelection4
        {
            get { return iResetSelection4; }
            set { iResetSelection4 = value; }
        }

        public byte HSC_RateCalculation4
        {
            get { return btRateCalculation4; }
            set { btRateCalculation4 = value; }
        }

        public uint Hsc_RateSpanRegister4
        {
            get { return uiRateSpanRegister4; }
            set { uiRateSpanRegister4 = value; }
        }

        public byte HSC_ActionOnPreset4
        {
            get { return btActionOnPreset4; }
            set { btActionOnPreset4 = value; }
        }

        public int HSC_Preset_Value4
        {
            get { return iPreset_Value4; }
            set { iPreset_Value4 = value; }
        }

        public int HSC_KPreset_TxtValue4
        {
            get { return uiKPreset_TxtValue4; }
            set { uiKPreset_TxtValue4 = value; }
        }

        public byte HSC_ForceOutpt_Control4
        {
            get { return btForceOutpt_Control4; }
            set { btForceOutpt_Control4 = value; }
        }

        public byte HSC_TurnOn_PresetReach4
        {
            get { return btTurnOn_PresetReach4; }
            set { btTurnOn_PresetReach4 = value; }
        }

        public byte HSC_TurnOff_PresetReach4
        {
            get { return btTurnOff_PresetReach4; }
            set { btTurnOff_PresetReach4 = value; }
        }

        public byte HSC_ExcuteInterptLogic4
        {
            get { return btExecuteInterruptLogic4; }
            set { btExecuteInterruptLogic4 = value; }
        }

        public int HSC_ExecuteInterruptLogic4
        {
            get { return iExecuteInterruptLogic4; }
            set { iExecuteInterruptLogic4 = value; }
        }

        /// <summary>
        /// Unsigned like the other register preset values; declaration order inside a class does
        /// not affect behaviour.
        /// </summary>
        public uint HSC_RegPreset_TxtValue4
        {
            get { return uiRegPreset_TxtValue4; }
            set { uiRegPreset_TxtValue4 = value; }
        }

        #endregion

        #region Channel 5 properties

        /// <summary>
        /// Channel 5 uses the channel 4 ordering with a 5 suffix.
        /// </summary>
        public int HSC_EnableContrl5
        {
            get { return iHSC_EnableContrl5; }
            set { iHSC_EnableContrl5 = value; }
        }

        public int HSC_ConfigratnMode5
        {
            get { return iHSC_ConfigratnMode5; }
            set { iHSC_ConfigratnMode5 = value; }
        }

        public int HSC_UpDown_Mode5
        {
            get { return iUpDown_Mode5; }
            set { iUpDown_Mode5 = value; }
        }

        public int HSC_Edge5
        {
            get { return iEdge5; }
            set { iEdge5 = value; }
        }

        public int HSC_Counting_Direction5
        {
            get { return iCounting_Direction5; }
            set { iCounting_Direction5 = value; }
        }

        public int HSC_ResetSelection5
        {
            get { return iResetSelection5; }
            set { iResetSelection5 = value; }
        }

        public byte HSC_RateCalculation5
        {
            get { return btRateCalculation5; }
            set { btRateCalculation5 = value; }
        }

        public uint Hsc_RateSpanRegister5
        {
            get { return uiRateSpanRegister5; }
            set { uiRateSpanRegister5 = value; }
        }

        public byte HSC_ActionOnPreset5
        {
            get { return btActionOnPreset5; }
            set { btActionOnPreset5 = value; }
        }

        public int HSC_Preset_Value5
        {
            get { return iPreset_Value5; }
            set { iPreset_Value5 = value; }
        }

        public int HSC_KPreset_TxtValue5
        {
            get { return uiKPreset_TxtValue5; }
            set { uiKPreset_TxtValue5 = value; }
        }

        public byte HSC_ForceOutpt_Control5
        {
            get { return btForceOutpt_Control5; }
            set { btForceOutpt_Control5 = value; }
        }

        public byte HSC_TurnOn_PresetReach5
        {
            get { return btTurnOn_PresetReach5; }
            set { btTurnOn_PresetReach5 = value; }
        }

        public byte HSC_TurnOff_PresetReach5
        {
            get { return btTurnOff_PresetReach5; }
            set { btTurnOff_PresetReach5 = value; }
        }

        public byte HSC_ExcuteInterptLogic5
        {
            get { return btExecuteInterruptLogic5; }
            set { btExecuteInterruptLogic5 = value; }
        }

        public int HSC_ExecuteInterruptLogic5
        {
            get { return iExecuteInterruptLogic5; }
            set { iExecuteInterruptLogic5 = value; }
        }

        public uint HSC_RegPreset_TxtValue5
        {
            get { return uiRegPreset_TxtValue5; }
            set { uiRegPreset_TxtValue5 = value; }
        }

        #endregion

        #region Channel 6 properties

        /// <summary>
        /// Channel 6 uses the channel 4 ordering with a 6 suffix.
        /// </summary>
        public int HSC_EnableContrl6
        {
            get { return iHSC_EnableContrl6; }
            set { iHSC_EnableContrl6 = value; }
        }

        public int HSC_ConfigratnMode6
        {
            get { return iHSC_ConfigratnMode6; }
            set { iHSC_ConfigratnMode6 = value; }
        }

        public int HSC_UpDown_Mode6
        {
            get { return iUpDown_Mode6; }
            set { iUpDown_Mode6 = value; }
        }

        public int HSC_Edge6
        {
            get { return iEdge6; }
            set { iEdge6 = value; }
        }

        public int HSC_Counting_Direction6
        {
            get { return iCounting_Direction6; }
            set { iCounting_Direction6 = value; }
        }

        public int HSC_ResetSelection6
        {
            get { return iResetSelection6; }
            set { iResetSelection6 = value; }
        }

        public byte HSC_RateCalculation6
        {
            get { return btRateCalculation6; }
            set { btRateCalculation6 = value; }
        }

        public uint Hsc_RateSpanRegister6
        {
            get { return uiRateSpanRegister6; }
            set { uiRateSpanRegister6 = value; }
        }

        public byte HSC_ActionOnPreset6
        {
            get { return btActionOnPreset6; }
            set { btActionOnPreset6 = value; }
        }

        public int HSC_Preset_Value6
        {
            get { return iPreset_Value6; }
            set { iPreset_Value6 = value; }
        }

        public int HSC_KPreset_TxtValue6
        {
            get { return uiKPreset_TxtValue6; }
            set { uiKPreset_TxtValue6 = value; }
        }

        public byte HSC_ForceOutpt_Control6
        {
            get { return btForceOutpt_Control6; }
            set { btForceOutpt_Control6 = value; }
        }

        public byte HSC_TurnOn_PresetReach6
        {
            get { return btTurnOn_PresetReach6; }
            set { btTurnOn_PresetReach6 = value; }
        }

        public byte HSC_TurnOff_PresetReach6
        {
            get { return btTurnOff_PresetReach6; }
            set { btTurnOff_PresetReach6 = value; }
        }

        public byte HSC_ExcuteInterptLogic6
        {
            get { return btExecuteInterruptLogic6; }
            set { btExecuteInterruptLogic6 = value; }
        }

        public int HSC_ExecuteInterruptLogic6
        {
            get { return iExecuteInterruptLogic6; }
            set { iExecuteInterruptLogic6 = value; }
        }

        public uint HSC_RegPreset_TxtValue6
        {
            get { return uiRegPreset_TxtValue6; }
            set { uiRegPreset_TxtValue6 = value; }
        }

        #endregion

        #region Channel 7 properties

        /// <summary>
        /// Channel 7, the last of the eight channels, uses the channel 4 ordering with a 7 suffix.
        /// </summary>
        public int HSC_EnableContrl7
        {
            get { return iHSC_EnableContrl7; }
            set { iHSC_EnableContrl7 = value; }
        }

        public int HSC_ConfigratnMode7
        {
            get { return iHSC_ConfigratnMode7; }
            set { iHSC_ConfigratnMode7 = value; }
        }

        public int HSC_UpDown_Mode7
        {
            get { return iUpDown_Mode7; }
            set { iUpDown_Mode7 = value; }
        }

        public int HSC_Edge7
        {
            get { return iEdge7; }
            set { iEdge7 = value; }
        }

        public int HSC_Counting_Direction7
        {
            get { return iCounting_Direction7; }
            set { iCounting_Direction7 = value; }
        }

        public int HSC_ResetSelection7
        {
            get { return iResetSelection7; }
            set { iResetSelection7 = value; }
        }

        public byte HSC_RateCalculation7
        {
            get { return btRateCalculation7; }
            set { btRateCalculation7 = value; }
        }

        public uint Hsc_RateSpanRegister7
        {
            get { return uiRateSpanRegister7; }
            set { uiRateSpanRegister7 = value; }
        }

        public byte HSC_ActionOnPreset7
        {
            get { return btActionOnPreset7; }
            set { btActionOnPreset7 = value; }
        }

        public int HSC_Preset_Value7
        {
            get { return iPreset_Value7; }
            set { iPreset_Value7 = value; }
        }

        public int HSC_KPreset_TxtValue7
        {
            get { return uiKPreset_TxtValue7; }
            set { uiKPreset_TxtValue7 = value; }
        }

        public byte HSC_ForceOutpt_Control7
        {
            get { return btForceOutpt_Control7; }
            set { btForceOutpt_Control7 = value; }
        }

        public byte HSC_TurnOn_PresetReach7
        {
            get { return btTurnOn_PresetReach7; }
            set { btTurnOn_PresetReach7 = value; }
        }

        public byte HSC_TurnOff_PresetReach7
        {
            get { return btTurnOff_PresetReach7; }
            set { btTurnOff_PresetReach7 = value; }
        }

        public byte HSC_ExcuteInterptLogic7
        {
            get { return btExecuteInterruptLogic7; }
            set { btExecuteInterruptLogic7 = value; }
        }

        public int HSC_ExecuteInterruptLogic7
        {
            get { return iExecuteInterruptLogic7; }
            set { iExecuteInterruptLogic7 = value; }
        }

        public uint HSC_RegPreset_TxtValue7
        {
            get { return uiRegPreset_TxtValue7; }
            set { uiRegPreset_TxtValue7 = value; }
        }

        #endregion

        /// <summary>
        /// English message and label texts kept in ordinary instance fields rather than const or
        /// readonly, so they can be reassigned at run time, for example by the Getstrings call the
        /// Load handler makes when the language identifier is 1.
        /// </summary>
        string
           strFileOpen = "Error occurred while opening the file",
           strError = "Error",
           strHSCReg = "High Speed Counter Register",
           strHSCEnblBit = "HSC Enable Bit",
           strRateReg = "Rate Reg",
           strPulsePerScnReg = "Pulses Per Scan Reg",
           strDirCntbit = "Direction Control Bit",
           strHSCPhyReset = "HSC Physical Reset",
           strPhyResetedge = "PhyResetEdgeSel",
           strHWIntrptVal = "Hardware Interrupt Validation",
           strSelAllParametr = "Please select all the parameters.",
           strAlreadyConfiguredMSG = "is already configured as hardware interrupt, so this channel can not used for HSC.",
           strChanel = "Channel",
           strChnAlreadConfMSG = "is already configured, do you want to reset it?",
           strInternaRstBit = "Internal Reset Bit",
           strpulsInp = "Pulse Input",
           strDirInp = "Direction Input",
           strConfirmation = "Confirmation",
           strInformation = "Information",
           strAPhasePulsinpX0 = "A Phase Pulse Input:X0",
           strBPhasePulsinpX1 = "B Phase Pulse Input:X1",
           strAPhasePulsinpX2 = "A Phase Pulse Input:X2",
           strBPhasePulsinpX3 = "B Phase Pulse Input:X3",
           strAPhasePulsinpX4 = "A Phase Pulse Input:X4",
           strBPhasePulsinpX5 = "B Phase Pulse Input:X5",
           strAPhasePulsinpX6 = "A Phase Pulse Input:X6",
           strBPhasePulsinpX7 = "B Phase Pulse Input:X7",
           strx0UpCount = "Pulse Input:X0-UpCount",
           strx1DownCount = "Pulse Input:X1-DownCount",
           strx2UpCount = "Pulse Input:X2-UpCount",
           strx3DownCount = "Pulse Input:X3-DownCount",
           strx4UpCount = "Pulse Input:X4-UpCount",
           strx5DownCount = "Pulse Input:X5-DownCount",
           strx6UpCount = "Pulse Input:X6-UpCount",
           strx7DownCount = "Pulse Input:X7-DownCount";


        /// <summary>
        /// Builds the designer controls, turns on double buffering to reduce redraw flicker, and
        /// loads the digital base I/O description into dsDigitalBaseInputInfo.
        /// </summary>
        public FrmHSC_FLBase()
        {
            // Must run first, because everything later in the form, including the Load handler,
            // uses the controls this call creates.
            InitializeComponent();
            this.DoubleBuffered = true;

            try
            {
                // A relative path, so it resolves against the process's current working directory,
                // not the executable's folder; starting from another directory makes the read
                // fail.
                dsDigitalBaseInputInfo.ReadXml("NewDigitalBaseIOConfigure.xml");
            }
            catch (Exception)
            {
                // Every exception from the read lands here, so construction still completes and
                // the form opens with whatever the DataSet holds.
                MessageBox.Show("Error occurred while opening the file ' NewDigitalBaseIOConfigure.xml '. ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs once when the form is first shown. It picks a window size from DPI, shrinks and
        /// centres the window if it would not fit the working area, then sets default control
        /// states before calling SetValues.
        /// </summary>
        void HSC_FLBase_Load(object sender, EventArgs e)
        {
            // DpiX and DpiY are read from a Graphics object for this form, so they reflect the
            // display the form is created on.
            Graphics Gt = this.CreateGraphics();
            float g_dpiX = Gt.DpiX;
            float g_dpiY = Gt.DpiY;
            System.Drawing.Rectangle srceenResolution;
            srceenResolution = Screen.PrimaryScreen.WorkingArea;
            int _width, _height;


            // Both axes must be at least 120 dpi (125 percent scaling against the 96 dpi base) to
            // get the larger 740 by 700 scrolling layout; otherwise the fixed 546 by 668 layout
            // without scrolling is used.
            if (g_dpiX >= 120 && g_dpiY >= 120)
            {
                this.Size = new System.Drawing.Size(740, 700);
                this.AutoScroll = true;
            }
            else
            {
                this.AutoScroll = false;
                this.Size = new System.Drawing.Size(546, 668);
            }


            // Entered unless the form fits strictly inside the working area in both height and
            // width. For example, with a 1280 by 680 working area and the 740 by 700 high-DPI
            // size, 700 >= 680 so the height becomes 680 - 30 = 650, the width 546, and the window
            // is placed at x = (1280 - 546) / 2 = 367, y = 5.
            if (!(srceenResolution.Height > this.Height && srceenResolution.Width > this.Width))
            {

                // The width always drops to 546 here, even on the high-DPI path, with AutoScroll
                // turned on to reach the hidden content.
                _width = 546;
                // If only the width is too large, the else branch averages the heights. With a 720
                // by 1000 working area and a 740 by 700 form, the new height is (1000 + 700) / 2 =
                // 850, which is taller than before but still inside the screen.
                if (this.Height >= srceenResolution.Height)
                    _height = srceenResolution.Height - 30;
                else
                    _height = (srceenResolution.Height + this.Height) / 2;
                this.Size = new System.Drawing.Size(_width, _height);
                Location = new Point((srceenResolution.Width - _width) / 2, 5);
                this.AutoScroll = true;
            }

            // Runs before any SelectedIndex is assigned below; setting SelectedIndex = 0 on a
            // ComboBox with no items throws ArgumentOutOfRangeException, so the combo boxes used
            // here must have items by this point.
            LoadStructuredItems();
            FillData();
            cmb_ConfigurationModeX0.SelectedIndex = 0;
            rbtn_turnOn_preset.Checked = true;
            cmbBx_EdgeSelectionX0.SelectedIndex = 0;
            cmbBx_CountingDirectionX0.SelectedIndex = 0;
            cmb_ConfigurationModeX0.SelectedIndex = 0;



            // Setting Checked to the value it already has raises no CheckedChanged event, so the
            // handler is called directly to bring the dependent controls into the unchecked state.
            // It receives null for both sender and event args.
            chkBx_actionOnPreset.Checked = false;
            chkBx_actionOnPreset_CheckedChanged(null, null);
            cmbBx_Modes.SelectedIndex = 0;
            cmbBx_HSInputControl.SelectedIndex = 0;
            cmb_ExecuteLogicBlock.SelectedIndex = 0;
            cmbBx_ResetSel.SelectedIndex = 0;
            cmbBx_PresetValueX0.SelectedIndex = 0;

            // The rate span controls are disabled directly rather than through an event, for the
            // same reason: assigning false to an already unchecked box raises nothing.
            lbl_RateSpan.Enabled = false;
            NUD_RateSpanReg.Enabled = false;
            lbl_ms.Enabled = false;
            rdbtn_forceOpCH0.Checked = false;
            rdbtn_ExecuteLogicCH0.Checked = false;


            // The rate register labels are disabled by hand to match the unchecked rate box.
            chkBx_Rate.Checked = false;
            lbl_rateReg.Enabled = false;
            lbl_pulsesPerScanReg.Enabled = false;

            // Called after every default above is in place, so any values SetValues writes to
            // these controls replace the defaults rather than being overwritten by them.
            SetValues();

            // Set only after the defaults and SetValues, so any event handler fired by the
            // assignments above runs while IsFormOpen is still false.
            IsFormOpen = true;
            SetToolTip();
            // Always opens on the first tab, whichever tab was selected in the designer.
            TBC_ChannelNo.SelectedIndex = 0;

            // Any value other than 1, including the default 0, skips Getstrings, so the English
            // texts assigned at declaration stay in use.
            if (_LanguageIdentifier == 1)
                Getstrings();

        }




    }
}
