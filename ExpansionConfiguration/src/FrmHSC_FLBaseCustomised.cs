/*
 * Provides a Windows Forms dialog for configuring high-speed counter channels on a digital base
 * unit. The constructor builds the controls and loads a digital base I/O description from an XML
 * file into a DataSet. The Load handler sizes the window for the monitor's DPI and working area,
 * then builds the control contents, applies default selections, applies stored values and
 * refreshes the channel tab. Public properties let the owner set and read each group of counter
 * settings, and ConfigureFlag reports whether anything was changed. IsFormOpen becomes true only
 * after all of Load's setup has run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;


namespace ExpansionConfiguration
{
    public partial class FrmHSC_FLBaseCustomised : Form
    {
        #region "Variable Declaration"

        /// <summary>
        /// Filled by the constructor from the digital base I/O XML file; if that read fails, it
        /// stays an empty DataSet and the form still opens.
        /// </summary>
        private DataSet dsDigitalBaseInputInfo = new DataSet();
        /// <summary>
        /// Public so the owning window can hand in or read back the I/O configuration object; this
        /// form never assigns it.
        /// </summary>
        public IOConfigurationSetting IOConfig;
        /// <summary>
        /// Untyped ArrayList, so items come back as object and must be cast by whoever reads them.
        /// </summary>
        private ArrayList HW_IntrptBlockList = new ArrayList();
        private ArrayList HW_IntrptChanelInfo = new ArrayList();
        /// <summary>
        /// Looks up resources under this form's type name in the assembly, so localized text must
        /// be stored under that name to be found.
        /// </summary>
        private ResourceManager resources = new ResourceManager(typeof(FrmHSC_FLBaseCustomised));
        /// <summary>
        /// A second public configuration reference, kept separate from IOConfig; this form does not
        /// assign it.
        /// </summary>
        public IOConfigurationSetting IOWiz_HSCFLBase;
        /// <summary>
        /// Backing store for the strTemp property, so a caller can pass a string in or read it out
        /// through that property.
        /// </summary>
        private string temp = string.Empty;
        /// <summary>
        /// Default English text for prompts and captions; when LanguageIdentifier is 1, Load calls
        /// GetTurkishstrings before FillData, so controls are filled after that call.
        /// </summary>
        string strFileOpen = "Error occurred while opening the file";
        string strError = "Error";
        string strHSCReg = "High Speed Counter Register";
        string strHSCEnblBit = "HSC Enable Bit";
        string strRateReg = "Rate Reg";
        string strPulsePerScnReg = "Pulses Per Scan Reg";
        string strDirCntbit = "Direction Control Bit";
        string strHSCPhyReset = "HSC Physical Reset";
        string strPhyResetedge = "PhyResetEdgeSel";
        string strHWIntrptVal = "Hardware Interrupt Validation";
        string strSelAllParametr = "Please select all the parameters.";
        /// <summary>
        /// Begins mid-sentence ("is already configured...") and reads correctly only after a
        /// channel label is placed in front of it.
        /// </summary>
        string strAlreadyConfiguredMSG = "is already configured as hardware interrupt, so this channel can not used for HSC.";
        string strChanel = "Channel";
        string strChnAlreadConfMSG = "is already configured, do you want to reset it?";
        string strConfirmation = "Confirmation";
        string strHFrquadraturenotSupported = "High frequency quadrature mode is not supported for this channel.";
        string strInformation = "Information";
        string strHSCNotSuported = "The selected channel does not support high speed counter functionality.";
        string strInternaRstBit = "Internal Reset Bit";
        string strpulsInp = "Pulse Input";
        string strDirInp = "Direction Input";
        /// <summary>
        /// Labels for quadrature phase inputs, paired as A on the even input and B on the odd
        /// input, for X0 through X7.
        /// </summary>
        string strAPhasePulsinpX0 = "A Phase Pulse Input:X0";
        string strBPhasePulsinpX1 = "B Phase Pulse Input:X1";
        string strAPhasePulsinpX2 = "A Phase Pulse Input:X2";
        string strBPhasePulsinpX3 = "B Phase Pulse Input:X3";
        string strAPhasePulsinpX4 = "A Phase Pulse Input:X4";
        string strBPhasePulsinpX5 = "B Phase Pulse Input:X5";
        string strAPhasePulsinpX6 = "A Phase Pulse Input:X6";
        string strBPhasePulsinpX7 = "B Phase Pulse Input:X7";
        /// <summary>
        /// Up/down pulse input labels pair each even input with up-count and the next odd input
        /// with down-count, for X0/X1 through X6/X7.
        /// </summary>
        string strx0UpCount = "Pulse Input:X0-UpCount";
        string strx1DownCount = "Pulse Input:X1-DownCount";
        string strx2UpCount = "Pulse Input:X2-UpCount";
        string strx3DownCount = "Pulse Input:X3-DownCount";
        string strx4UpCount = "Pulse Input:X4-UpCount";
        string strx5DownCount = "Pulse Input:X5-DownCount";
        string strx6UpCount = "Pulse Input:X6-UpCount";
        string strx7DownCount = "Pulse Input:X7-DownCount";
        /// <summary>
        /// Caption text for the three frequency-mode choices, giving the upper input rate of each
        /// mode: 25 kHz, 10 kHz and 200 kHz.
        /// </summary>
        private string strLowFreqMode25khz = "Low Freq Mode(Up to 25KHz)";
        private string strLowFreqMode10khz = "Low Freq Mode(Up to 10KHz)";
        private string strHighFreqMode = "High Freq Mode(Up to 200KHz)";
        #endregion

        private Boolean IsHW_inrruptDefineForCH1 = false; 

        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int ProductID = 0;
        /// <summary>
        /// Remembered selection indexes, all starting at 0; odd-numbered inputs (X1, X3, X5, X7)
        /// are tracked apart from even-numbered ones (Xo, X2, X4, X6).
        /// </summary>
        private int selectedindexX1 = 0;
        private int selectedindexX3 = 0;
        private int selectedindexX5 = 0;
        private int selectedindexX7 = 0;
        private int ComboBoxIndexXo = 0;
        private int ComboBoxIndexX2 = 0;
        private int ComboBoxIndexX4 = 0;
        private int ComboBoxIndexX6 = 0;

        #region Global Variable for saving hsc settings on ok

        /// <summary>
        /// Public and also exposed read-only through ConfigureFlag, so it can be written directly
        /// through the field even though the property has no setter.
        /// </summary>
        public Boolean DirtyFlag = false;
        /// <summary>
        /// Stays false while every step of the Load handler runs and is set true only at its end;
        /// code that checks it can tell setup-time events from user actions.
        /// </summary>
        public Boolean IsFormOpen = false;
        /// <summary>
        /// One flag per channel index 0 through 7, all starting false.
        /// </summary>
        bool btnConfigFlag0 = false;
        bool btnConfigFlag1 = false;
        bool btnConfigFlag2 = false;
        bool btnConfigFlag3 = false;
        bool btnConfigFlag4 = false;
        bool btnConfigFlag5 = false;
        bool btnConfigFlag6 = false;
        bool btnConfigFlag7 = false;

        #endregion

        /// <summary>
        /// Both start false.
        /// </summary>
        private Boolean Secondform = false;
        private Boolean settingPreviewOpen = false;
        private System.ComponentModel.IContainer components = null;

        #region Properties

        /// <summary>
        /// Load checks this for the value 1 to decide whether to call GetTurkishstrings, so it must
        /// be set before the form is shown to have any effect.
        /// </summary>
        public byte LanguageIdentifier
        {
            get { return _LanguageIdentifier; }
            set { _LanguageIdentifier = value; }
        }

        /// <summary>
        /// Exposes the private temp field; setting it replaces the string and reading it returns
        /// the last value set, starting empty.
        /// </summary>
        public string strTemp
        {
            get { return temp; }
            set { temp = value; }
        }

        /// <summary>
        /// Read-only view of DirtyFlag, letting a caller ask whether settings changed without being
        /// able to reset the flag through this property.
        /// </summary>
        public bool ConfigureFlag
        {
            get { return DirtyFlag; }
        }

        /// <summary>
        /// Passthrough to a byte field; the setter stores the value without range checks.
        /// </summary>
        public byte ProdCode
        {
            get { return btProdCode; }
            set { btProdCode = value; }
        }

        /// <summary>
        /// Passthrough with no validation: any byte value is accepted.
        /// </summary>
        public byte SlotNumber
        {
            get { return btSlotNumber; }
            set { btSlotNumber = value; }
        }

        /// <summary>
        /// Start of the unsuffixed counter group; the groups suffixed 1 through 7 repeat the same
        /// pattern, each property reading and writing its own backing field with no checks or side
        /// effects.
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
        /// Byte-typed, unlike the int mode and edge properties, so callers must cast int values
        /// when assigning.
        /// </summary>
        public byte HSC_RateCalculation
        {
            get { return btRateCalculation; }
            set { btRateCalculation = value; }
        }

        /// <summary>
        /// Unsigned, so a negative value cannot be stored here; a caller converting from a signed
        /// control value must cast it first.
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
        /// Despite the ui prefix on its backing field, this property is typed int, while the
        /// register preset below is uint; the two preset forms are not interchangeable without a
        /// cast.
        /// </summary>
        public int HSC_KPreset_TxtValue
        {
            get { return uiKPreset_TxtValue; }
            set { uiKPreset_TxtValue = value; }
        }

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
        /// Byte-typed and backed by btExecuteInterruptLogic; it differs from the int
        /// HSC_ExecuteInterruptLogic below only in spelling, and the two store separate values.
        /// </summary>
        public byte HSC_ExcuteInterptLogic
        {
            get { return btExecuteInterruptLogic; }
            set { btExecuteInterruptLogic = value; }
        }

        /// <summary>
        /// Int-typed and backed by iExecuteInterruptLogic, so setting it does not change
        /// HSC_ExcuteInterptLogic.
        /// </summary>
        public int HSC_ExecuteInterruptLogic
        {
            get { return iExecuteInterruptLogic; }
            set { iExecuteInterruptLogic = value; }
        }

        /// <summary>
        /// Byte frequency-mode value for the unsuffixed group; FreqMode1 follows at once and goes
        /// with the group suffixed 1.
        /// </summary>
        public byte FreqMode
        {
            get { return btFreqMode; }
            set { btFreqMode = value; }
        }

        public byte FreqMode1
        {
            get { return btFreqMode1; }
            set { btFreqMode1 = value; }
        }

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
        /// The suffixed groups carry a counting-direction property, which the unsuffixed group does
        /// not declare.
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

        public byte FreqMode2
        {
            get { return btFreqMode2; }
            set { btFreqMode2 = value; }
        }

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

        public byte FreqMode3
        {
            get { return btFreqMode3; }
            set { btFreqMode3 = value; }
        }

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

        public byte FreqMode4
        {
            get { return btFreqMode4; }
            set { btFreqMode4 = value; }
        }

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

        /// <summary>
        /// In groups 4 through 7 the register preset property is declared after the interrupt-logic
        /// pair rather than after the K preset; its type and backing field follow the same pattern.
        /// </summary>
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
        /// Unsigned register preset for group 4, matching the uint form used by the other groups.
        /// </summary>
        public uint HSC_RegPreset_TxtValue4
        {
            get { return uiRegPreset_TxtValue4; }
            set { uiRegPreset_TxtValue4 = value; }
        }

        public byte FreqMode5
        {
            get { return btFreqMode5; }
            set { btFreqMode5 = value; }
        }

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

        public byte FreqMode6
        {
            get { return btFreqMode6; }
            set { btFreqMode6 = value; }
        }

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

        public byte FreqMode7
        {
            get { return btFreqMode7; }
            set { btFreqMode7 = value; }
        }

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
        /// Runs InitializeComponent first, so every designer control exists before anything else
        /// touches the form.
        /// </summary>
        public FrmHSC_FLBaseCustomised()
        {
            InitializeComponent();
            // Double buffering paints off-screen first, which reduces flicker on this large form.
            this.DoubleBuffered = true;
            try
            {
               
                // Relative path, resolved against the process's current working directory rather
                // than the executable's folder; starting the program from elsewhere makes this
                // read fail.
                dsDigitalBaseInputInfo.ReadXml("NewDigitalBaseIOConfigure.xml");
            }
            catch (Exception)
            {
                // Any exception from the read lands here; for example, the user sees "Error
                // occurred while opening the file ' NewDigitalBaseIOConfigure.xml '. " with the
                // caption "Error", and construction then carries on.
                MessageBox.Show(strFileOpen + " ' " + "NewDigitalBaseIOConfigure.xml" + " '. ", strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Runs once when the form is first shown. It sizes the window, then populates controls;
        /// the populate steps run in a fixed order so that each one sees the state the previous
        /// step left.
        /// </summary>
        private void HSC_FLBase_Load(object sender, EventArgs e)
        {   
            #region Code for Scrollbar
         
            // Gives the DPI of the display surface this form draws on.
            Graphics graphics = this.CreateGraphics();

            // Gets the resolution of the monitor
            float dpiX = graphics.DpiX;
            // 96 DPI is the standard 100% scaling, so 120 corresponds to 125%; both axes must
            // reach it to pick the larger layout.
            float dpiY = graphics.DpiY;

            // Gets the screen resolution - Not the resolution of the current monitor that the machine is on though.
            Rectangle resolution = Screen.PrimaryScreen.WorkingArea;

            // Scaled displays get a wider 740x710 window with scrolling on, since scaled controls
            // may not fit; otherwise a fixed 546x693 window with no scrollbars is used.
            if (dpiX >= 120 && dpiY >= 120)
            {
                // Resets the scroll position to the top before scrolling is enabled, so the form
                // opens at its first control.
                this.VerticalScroll.Value = 0;
                this.Size = new System.Drawing.Size(740, 710);
                this.AutoScroll = true;
            }
            else
            {
                this.AutoScroll = false;
                this.Size = new System.Drawing.Size(546, 693);
            }

            // Checked after the DPI sizing, so this.Height and this.Width are the size just
            // chosen; equality counts as not fitting.
            if ((resolution.Height <= this.Height) || (resolution.Width <= this.Width))
            {
                // Width falls back to the narrow layout width whenever the window does not fit,
                // even on scaled displays.
                int newWidth = 546;
                int newHeight; 

                // Example: working area 1024x680 with a 740x710 form gives 710 >= 680, so height =
                // 680 - 30 = 650.
                if (this.Height >= resolution.Height)
                {
                    newHeight = resolution.Height - 30;
                }
                else
                {
                    // Reached when only the width failed to fit; example: working area 700 wide
                    // and 1000 high with a 740x710 form gives (1000 + 710) / 2 = 855.
                    newHeight = (resolution.Height + this.Height)/2;
                }
               
                // Applies the shrunk size; with the 1024x680 example this is 546x650.
                this.Size = new System.Drawing.Size(newWidth, newHeight);
                // Centres horizontally and pins the top 5 pixels down; in the 1024-wide example x
                // = (1024 - 546) / 2 = 239.
                this.Location = new System.Drawing.Point((resolution.Width - newWidth) / 2, 5);
                // The shrunk window always scrolls, and starts at the top.
                this.VerticalScroll.Value = 0;
                this.AutoScroll = true;
            }
            
            #endregion

            // Runs before the language switch and FillData, so anything it builds is in place when
            // those steps run.
            LoadStructuredItems();
           
            // Only the value 1 changes the text; any other value keeps the English defaults in the
            // fields above.
            if (_LanguageIdentifier == 1)
                GetTurkishstrings();
            // Runs after the language choice, so any text it places into controls is the text left
            // in place by that choice.
            FillData();
            // Assigning SelectedIndex raises the combo box's SelectedIndexChanged only when the
            // index actually changes, so these defaults can fire handlers during load while
            // IsFormOpen is still false.
            cmb_ConfigurationModeX0.SelectedIndex = 0;
            // Low-frequency mode and turn-on-at-preset are the initial radio choices for the first
            // channel's controls.
            rbtn_LowFreqMode.Checked = true;
            rbtn_turnOn_preset.Checked = true;
            cmbBx_EdgeSelectionX0.SelectedIndex = 0;
            cmbBx_CountingDirectionX0.SelectedIndex = 0;
            // The box may already be unchecked, in which case CheckedChanged does not fire.
            chkBx_actionOnPreset.Checked = false;
            // Calling the handler directly makes the dependent controls match the unchecked state
            // whether or not the event fired; the handler must cope with a null sender and null
            // event arguments.
            chkBx_actionOnPreset_CheckedChanged(null, null);
            // First entry becomes the default for the mode, input-control, logic-block, reset and
            // preset lists.
            cmbBx_Modes.SelectedIndex = 0;
            cmbBx_HSInputControl.SelectedIndex = 0;
            cmb_ExecuteLogicBlock.SelectedIndex = 0;
            cmbBx_ResetSel.SelectedIndex = 0;
            cmbBx_PresetValueX0.SelectedIndex = 0;
            // The rate-span input, its label and its unit label start disabled together, matching
            // the unchecked rate box set below.
            lbl_RateSpan.Enabled = false;
            NUD_RateSpanReg.Enabled = false;
            lbl_ms.Enabled = false;
            // Force-output is the default action, with execute-logic cleared so only one option is
            // selected.
            rdbtn_forceOpCH0.Checked = true;
            rdbtn_ExecuteLogicCH0.Checked = false;
            // Rate calculation starts off, and the two rate-related register labels are disabled
            // to match.
            chkBx_Rate.Checked = false;
            lbl_rateReg.Enabled = false;
            lbl_pulsesPerScanReg.Enabled = false;
            // Runs after every default above, so any value it assigns to these controls takes
            // precedence over the defaults.
            SetValues();
            // Tooltips are attached after the control text is final.
            SetToolTip();
            // Called directly rather than by changing the tab, so the current tab's view is
            // synchronised even though no tab change happened; it too must accept null arguments.
            TBC_ChannelNo_SelectedIndexChanged(null,null);
            // Set last, so every handler triggered by the steps above saw IsFormOpen as false.
            IsFormOpen = true;
        }



    }
}
