/*
 * Holds the public settings for eight high-speed counter channels, the form's working state and
 * message strings, and the code that builds and loads the configuration form. Each numbered
 * property only reads or writes one backing field, with no validation, so any value a caller
 * assigns is kept as given. The constructor loads the digital base I/O description from an XML
 * file into a DataSet. The Load handler then sizes the window for DPI and screen size, loads items
 * and strings, fills data and sets each control's default state. Last, it calls SetValues,
 * SetToolTip and the channel-tab handler before marking the form open.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ExpansionConfiguration
{
    public partial class FrmHSC_FL_V2BaseCustom : Form
    {
        #region Public Variables

        /// <summary>
        /// Load checks the backing field for the value 1 to choose Turkish strings, so this must be
        /// set before the form is shown; any other value leaves the English defaults below.
        /// </summary>
        public byte LanguageIdentifier
        {
            get { return _LanguageIdentifier; }
            set { _LanguageIdentifier = value; }
        }

        /// <summary>
        /// Read and written without checks; the backing string starts as String.Empty rather than
        /// null.
        /// </summary>
        public string strTemp
        {
            get { return temp; }
            set { temp = value; }
        }

        /// <summary>
        /// Read-only view of DirtyFlag; that field is also public, so callers can still change it
        /// directly.
        /// </summary>
        public bool ConfigureFlag
        {
            get { return DirtyFlag; }
        }

        /// <summary>
        /// Kept apart from the private ProductID field; setting this does not change ProductID.
        /// </summary>
        public byte ProdCode
        {
            get { return btProdCode; }
            set { btProdCode = value; }
        }

        public byte SlotNumber
        {
            get { return btSlotNumber; }
            set { btSlotNumber = value; }
        }

        // Patameters for HSC1
        public int HSC_EnableContrl
        {
            // The properties without a numeric suffix belong to the first counter, which the
            // section comment calls HSC1; suffixes 1 to 7 follow for HSC2 to HSC8.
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

        /// <summary>
        /// Stored as an int like the other mode selections, while the preset and output options
        /// further down are bytes.
        /// </summary>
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
        /// Separate from Hsc_RateSpanRegister; setting the rate option does not change the span
        /// value.
        /// </summary>
        public byte HSC_RateCalculation
        {
            get { return btRateCalculation; }
            set { btRateCalculation = value; }
        }

        /// <summary>
        /// Unsigned, so callers passing a negative int must cast it, and the stored value then
        /// wraps to a large positive number.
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

        public int HSC_Preset_Value
        {
            get { return iPreset_Value; }
            set { iPreset_Value = value; }
        }

        /// <summary>
        /// Exposed as int; the u prefix on its field does not change this property's type.
        /// </summary>
        public int HSC_KPreset_TxtValue
        {
            get { return uiKPreset_TxtValue; }
            set { uiKPreset_TxtValue = value; }
        }

        /// <summary>
        /// Unsigned, unlike the int preset value above; these are two separate values and nothing
        /// here keeps them in step.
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
        /// Shares no state with HSC_ExecuteInterruptLogic below; this byte and that int have their
        /// own fields, and setting one leaves the other as it was.
        /// </summary>
        public byte HSC_ExcuteInterptLogic
        {
            get { return btExecuteInterruptLogic; }
            set { btExecuteInterruptLogic = value; }
        }

        /// <summary>
        /// The int partner of the byte property above; callers needing both must set both.
        /// </summary>
        public int HSC_ExecuteInterruptLogic
        {
            get { return iExecuteInterruptLogic; }
            set { iExecuteInterruptLogic = value; }
        }

        /// <summary>
        /// The first counter's frequency mode; the same setting for the other counters is FreqMode1
        /// to FreqMode7.
        /// </summary>
        public byte FreqMode
        {
            get { return btFreqMode; }
            set { btFreqMode = value; }
        }

        //Parameters for HSC2
        public byte FreqMode1
        {
            get { return btFreqMode1; }
            set { btFreqMode1 = value; }
        }

        /// <summary>
        /// Same layout as the first counter with suffix 1, plus a counting-direction property that
        /// the first counter's set does not expose here.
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
        /// Suffixed counters each expose a counting direction; values are stored unchecked like the
        /// rest.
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

        //Parameters For HSC3

        public byte FreqMode2
        {
            get { return btFreqMode2; }
            set { btFreqMode2 = value; }
        }

        /// <summary>
        /// Third counter's settings; suffix 2 maps to the HSC3 section, one below the counter
        /// number.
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

        //Parameters for HSC4

        /* High speed counter Variables for High Speed Counter on Channel 4 */

        public byte FreqMode3
        {
            get { return btFreqMode3; }
            set { btFreqMode3 = value; }
        }

        /// <summary>
        /// Fourth counter's settings, suffix 3, with the same members and types as the suffix 1 and
        /// 2 sets.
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

        //Parameters For HSC5

        public byte FreqMode4
        {
            get { return btFreqMode4; }
            set { btFreqMode4 = value; }
        }

        /// <summary>
        /// Fifth counter's settings, suffix 4; here the register preset property comes after the
        /// interrupt logic properties, but order does not affect behaviour.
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
        /// Unsigned like the other register preset properties, even though it appears at the end of
        /// this counter's set.
        /// </summary>
        public uint HSC_RegPreset_TxtValue4
        {
            get { return uiRegPreset_TxtValue4; }
            set { uiRegPreset_TxtValue4 = value; }
        }

        //Parameters For HSC6
        /* High speed counter Variables for High Speed Counter on Channel 6 */

        public byte FreqMode5
        {
            get { return btFreqMode5; }
            set { btFreqMode5 = value; }
        }

        /// <summary>
        /// Sixth counter's settings, suffix 5, in the same order as the fifth.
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

        //Parameters For HSC7
        public byte FreqMode6
        {
            get { return btFreqMode6; }
            set { btFreqMode6 = value; }
        }

        /// <summary>
        /// Seventh counter's settings, suffix 6.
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

        //Parameters For HSC8
        public byte FreqMode7
        {
            get { return btFreqMode7; }
            set { btFreqMode7 = value; }
        }

        /// <summary>
        /// Eighth and last counter's settings, suffix 7; there is no suffix 8.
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

        /// <summary>
        /// Unsigned preset for the eighth counter.
        /// </summary>
        public uint HSC_RegPreset_TxtValue7
        {
            get { return uiRegPreset_TxtValue7; }
            set { uiRegPreset_TxtValue7 = value; }
        }
        #endregion

        #region Private Variables

        private bool IsHW_inrruptDefineForCH1 = false;
        /// <summary>
        /// Filled by the constructor from the XML file; if that read throws, it stays an empty
        /// DataSet and the form still opens.
        /// </summary>
        private DataSet dsDigitalBaseInputInfo = new DataSet();
        /// <summary>
        /// Both public fields start as the default value of IOConfigurationSetting and are not
        /// assigned in this code; callers set them.
        /// </summary>
        public IOConfigurationSetting IOConfig = default(IOConfigurationSetting);
        public IOConfigurationSetting IOWiz_HSCFLBase = default(IOConfigurationSetting);
        /// <summary>
        /// Untyped ArrayLists, so items come back as object and readers must cast them.
        /// </summary>
        private System.Collections.ArrayList HW_IntrptBlockList = new System.Collections.ArrayList();
        private System.Collections.ArrayList HW_IntrptChanelInfo = new System.Collections.ArrayList();
        /// <summary>
        /// Looks up resources by this form's type, so names must match the form's own resource set.
        /// </summary>
        private System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmHSC_FL_V2BaseCustom));
        private string temp = String.Empty;

        //MultiLanguage_Support
        private String strFileOpen = "Error occurred while opening the file";
        /// <summary>
        /// English defaults used in message boxes; Load calls GetTurkishstrings only when the
        /// language identifier is 1.
        /// </summary>
        private String strError = "Error";
        private String strHSCReg = "High Speed Counter Register";
        private String strHSCEnblBit = "HSC Enable Bit";
        private String strRateReg = "Rate Reg";
        private String strPulsePerScnReg = "Pulses Per Scan Reg";
        private String strDirCntbit = "Direction Control Bit";
        private String strHSCPhyReset = "HSC Physical Reset";
        private String strPhyResetedge = "PhyResetEdgeSel";
        private String strHWIntrptVal = "Hardware Interrupt Validation";
        private String strSelAllParametr = "Please select all the parameters.";

        //MultiLanguage_Support_End


        private bool settingPreviewOpen = false;

        private int ProductID = 0;

        /// <summary>
        /// Saved combo-box indexes, one per input named in each field.
        /// </summary>
        private int selectedindexX1 = 0;
        private int selectedindexX3 = 0;

        private int selectedindexX5 = 0;
        private int selectedindexX7 = 0;
        private int ComboBoxIndexXo = 0;

        private int ComboBoxIndexX2 = 0;
        private int ComboBoxIndexX4 = 0;
        private int ComboBoxIndexX6 = 0;

        /// <summary>
        /// Public and read through ConfigureFlag; it starts false for each new form.
        /// </summary>
        public bool DirtyFlag = false;
        /// <summary>
        /// Set to true only as the last step of Load, so any event handler raised by the default
        /// assignments in Load sees false.
        /// </summary>
        public bool IsFormOpen = false;

        /// <summary>
        /// One configuration flag per channel, indexed 0 to 7 to match the counters.
        /// </summary>
        private bool btnConfigFlag0 = false;
        private bool btnConfigFlag1 = false;
        private bool btnConfigFlag2 = false;
        private bool btnConfigFlag3 = false;
        private bool btnConfigFlag4 = false;
        private bool btnConfigFlag5 = false;
        private bool btnConfigFlag6 = false;
        private bool btnConfigFlag7 = false;
        private bool Secondform = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parts of messages that are joined with a channel name or number when shown.
        /// </summary>
        String strAlreadyConfiguredMSG = "is already configured as hardware interrupt, so this channel can not used for HSC.";
        String strChanel = "Channel";
        String strChnAlreadConfMSG = "is already configured, do you want to reset it?";
        String strConfirmation = "Confirmation";
        String strHFrquadraturenotSupported = "High frequency quadrature mode is not supported for this channel.";
        String strInformation = "Information";
        String strHSCNotSuported = "The selected channel does not support high speed counter functionality.";
        String strInternaRstBit = "Internal Reset Bit";
        String strpulsInp = "Pulse Input";
        String strDirInp = "Direction Input";
        /// <summary>
        /// Labels for the two phase inputs of each channel pair, X0 and X1 up to X6 and X7.
        /// </summary>
        String strAPhasePulsinpX0 = "A Phase Pulse Input:X0";
        String strBPhasePulsinpX1 = "B Phase Pulse Input:X1";
        String strAPhasePulsinpX2 = "A Phase Pulse Input:X2";
        String strBPhasePulsinpX3 = "B Phase Pulse Input:X3";
        String strAPhasePulsinpX4 = "A Phase Pulse Input:X4";
        String strBPhasePulsinpX5 = "B Phase Pulse Input:X5";
        String strAPhasePulsinpX6 = "A Phase Pulse Input:X6";
        String strBPhasePulsinpX7 = "B Phase Pulse Input:X7";
        /// <summary>
        /// Up-count and down-count input labels, with even inputs counting up and odd inputs
        /// counting down.
        /// </summary>
        String strx0UpCount = "Pulse Input:X0-UpCount";
        String strx1DownCount = "Pulse Input:X1-DownCount";
        String strx2UpCount = "Pulse Input:X2-UpCount";
        String strx3DownCount = "Pulse Input:X3-DownCount";
        String strx4UpCount = "Pulse Input:X4-UpCount";
        String strx5DownCount = "Pulse Input:X5-DownCount";
        String strx6UpCount = "Pulse Input:X6-UpCount";
        String strx7DownCount = "Pulse Input:X7-DownCount";
        /// <summary>
        /// Frequency mode captions; there are two low-frequency limits and one high-frequency
        /// limit.
        /// </summary>
        String strLowFreqMode25khz = "Low Freq Mode(Up to 25KHz)";
        String strLowFreqMode10khz = "Low Freq Mode(Up to 10KHz)";
        String strHighFreqMode = "High Freq Mode(Up to 200KHz)";

       #endregion

        #region Init Function

        /// <summary>
        /// InitializeComponent must run first so the controls exist before Load uses them.
        /// </summary>
        public FrmHSC_FL_V2BaseCustom()
        {
            InitializeComponent();
            // Double buffering paints the form off-screen first, which cuts flicker when the many
            // controls redraw.
            this.DoubleBuffered = true;
            try
            {
                // A relative path, resolved against the process's current working directory rather
                // than the executable's folder.
                dsDigitalBaseInputInfo.ReadXml("NewDigitalBaseIOConfigure.xml");
            }
            catch (Exception)
            {
                // Any exception is caught and reported, not rethrown. The text is always the
                // English default, because the Turkish strings are loaded later in Load.
                System.Windows.Forms.MessageBox.Show(strFileOpen + " ' NewDigitalBaseIOConfigure.xml '. ", strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the form is first shown. Sizing comes first, then items and strings, then
        /// data, control defaults, values, tooltips and the tab refresh, and IsFormOpen is set
        /// last.
        /// </summary>
        private void HSC_FLBase_Load(object sender, EventArgs e)
        {
            Graphics Primarygraphics = this.CreateGraphics();
            float dpiX = Primarygraphics.DpiX;
            float dpiY = Primarygraphics.DpiY;
            Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // 120 DPI is 125% scaling on Windows (96 is 100%). At 96 DPI the form is 546x693 with
            // no scrolling; at 120 DPI or more it becomes 740x710 and scrolls.
            if (dpiX >= 120f && dpiY >= 120f)
            {
                // Resets the scroll to the top before resizing, so a reopened form does not keep
                // an old scroll position.
                this.VerticalScroll.Value = 0;
                this.Size = new Size(740, 710);
                this.AutoScroll = true;
            }
            else
            {
                this.AutoScroll = false;
                this.Size = new Size(546, 693);
            }
            // Shrinks the form when it fills or overflows the working area in either direction.
            // Example: 740x710 in a 1280x680 area; 680 <= 710, and 710 < 680 is false, so y = 680
            // - 30 = 650 and the form moves to (367, 5).
            if (r.Height <= this.Height || r.Width <= this.Width)
            {
                int x, y;
                x = (546);
                // When only the width triggered the check, the height becomes the mean of screen
                // and form height. Example: 710 in a 900-high area gives (900 + 710) / 2 = 805.
                y = (this.Height < r.Height) ? (r.Height + this.Height) / 2 : (r.Height - 30);
                this.Size = new Size(x, y);
                // Centres the form horizontally and places it 5 pixels from the top of the working
                // area.
                this.Location = new Point((r.Width - x) / 2, 5);
                this.VerticalScroll.Value = 0;
                this.AutoScroll = true;
            }

            // Runs before the language check and FillData, so those later steps work on the loaded
            // items.
            this.LoadStructuredItems();
            if (_LanguageIdentifier == 1)
                this.GetTurkishstrings();

            // Runs before the default selections below, so those defaults can refer to items
            // FillData adds.
            FillData();


            // Sets each control to its first item or its starting state; setting SelectedIndex
            // raises SelectedIndexChanged if the index changes.
            cmb_ConfigurationModeX0.SelectedIndex = 0;
            rbtn_LowFreqMode.Checked = true;
            rbtn_turnOn_preset.Checked = true;
            cmbBx_EdgeSelectionX0.SelectedIndex = 0;
            cmbBx_CountingDirectionX0.SelectedIndex = 0;
            chkBx_actionOnPreset.Checked = false;
            // The handler is called directly because setting Checked to false when it is already
            // false raises no CheckedChanged event, so the related controls would not be updated.
            chkBx_actionOnPreset_CheckedChanged(null, null);
            cmbBx_Modes.SelectedIndex = 0;
            cmbBx_HSInputControl.SelectedIndex = 0;
            cmb_ExecuteLogicBlock.SelectedIndex = 0;
            cmbBx_ResetSel.SelectedIndex = 0;
            cmbBx_PresetValueX0.SelectedIndex = 0;
            // The rate span controls and labels start disabled to match the unchecked rate box set
            // just below.
            lbl_RateSpan.Enabled = false;
            NUD_RateSpanReg.Enabled = false;
            lbl_ms.Enabled = false;
            rdbtn_forceOpCH0.Checked = true;
            rdbtn_ExecuteLogicCH0.Checked = false;
            chkBx_Rate.Checked = false;
            lbl_rateReg.Enabled = false;
            lbl_pulsesPerScanReg.Enabled = false;
            // Runs after all defaults, so anything it assigns to the controls overrides them.
            SetValues();
            // Tooltips are set after the values, once the labels and language strings are final.
            SetToolTip();
            // Calls the tab handler directly with null sender and args so the current tab's
            // controls are refreshed without a tab change; the handler must accept nulls.
            TBC_ChannelNo_SelectedIndexChanged(null, null);
            // Marks loading as finished; handlers that check this flag treat later events as user
            // changes.
            IsFormOpen = true;
        }
        #endregion
    }
}
