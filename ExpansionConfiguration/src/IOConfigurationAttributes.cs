namespace ExpansionConfiguration
{
    /// <summary>
    /// BaseIO configuration request
    /// </summary>
    public struct BaseIOConfigurationSetting
    {
        /// <summary>
        /// Slot Number selection
        /// </summary>
        public byte btSlotNumber;

        /// <summary>
        /// Product code for Slot
        /// </summary>
        public byte btProdCode;

        /// <summary>
        /// Analog Input Channel configuration
        /// </summary>
        public ushort usAnalogInputCH1;

        /// <summary>
        /// Channels 2 to 8 follow the CH1 field above with the same type and meaning. Keep the
        /// suffix in step with the channel index so per-channel code lines up with the same field
        /// in IOConfigurationSetting.
        /// </summary>
        public ushort usAnalogInputCH2;
        public ushort usAnalogInputCH3;
        public ushort usAnalogInputCH4;
        public ushort usAnalogInputCH5;
        public ushort usAnalogInputCH6;
        public ushort usAnalogInputCH7;
        public ushort usAnalogInputCH8;

        /// <summary>
        /// Analog Output Channel configuration
        /// </summary>
        public ushort usAnalogOutputCH1;

        /// <summary>
        /// Output channels 2 to 4 have the same ushort layout as CH1. This struct has four analog
        /// output channels but only two output normalisation factors.
        /// </summary>
        public ushort usAnalogOutputCH2;
        public ushort usAnalogOutputCH3;
        public ushort usAnalogOutputCH4;

        /// <summary>
        /// Normalisation Factor for Analog Input Channel configuration
        /// </summary>
        public ushort usNormalistnFactrInputCH1;

        /// <summary>
        /// There is one input normalisation factor per analog input channel, CH1 to CH8, so adding
        /// an input channel means adding a factor with the same suffix.
        /// </summary>
        public ushort usNormalistnFactrInputCH2;
        public ushort usNormalistnFactrInputCH3;
        public ushort usNormalistnFactrInputCH4;
        public ushort usNormalistnFactrInputCH5;
        public ushort usNormalistnFactrInputCH6;
        public ushort usNormalistnFactrInputCH7;
        public ushort usNormalistnFactrInputCH8;

        /// <summary>
        /// Normalisation Factor for Analog Output Channel
        /// </summary>
        public ushort usNormalistnFactrOutputCH1;

        /// <summary>
        /// Only two output normalisation factors exist, for CH1 and CH2. Analog outputs CH3 and CH4
        /// have no matching factor in this struct.
        /// </summary>
        public ushort usNormalistnFactrOutputCH2;

        /// <summary>
        /// HSC configuration
        /// </summary>
        public ushort usHSCConfigCH1;

        /// <summary>
        /// HSC settings come in groups of four channels: config, output after preset, reset input,
        /// edge and preset. A fifth channel would need a field in every one of these groups.
        /// </summary>
        public ushort usHSCConfigCH2;
        public ushort usHSCConfigCH3;
        public ushort usHSCConfigCH4;

        /// <summary>
        /// Output After Preset Reach in HSC counting
        /// </summary>
        public ushort usOutputAfterPresetHSCInputCH1;

        /// <summary>
        /// These pair by suffix with usHSCConfigCH1..CH4. Each one applies to the HSC channel with
        /// the same number.
        /// </summary>
        public ushort usOutputAfterPresetHSCInputCH2;
        public ushort usOutputAfterPresetHSCInputCH3;
        public ushort usOutputAfterPresetHSCInputCH4;

        /// <summary>
        /// Reset Input configuration
        /// </summary>
        public ushort usPhysicalResetInputHSCInputCH1;

        /// <summary>
        /// This is the reset input for the HSC channel with the same suffix.
        /// </summary>
        public ushort usPhysicalResetInputHSCInputCH2;
        public ushort usPhysicalResetInputHSCInputCH3;
        public ushort usPhysicalResetInputHSCInputCH4;

        /// <summary>
        /// Edge configuration for HSC Counting
        /// </summary>
        public ushort usEdgeHSCInputCH1;

        /// <summary>
        /// This is the counting edge for the HSC channel with the same suffix.
        /// </summary>
        public ushort usEdgeHSCInputCH2;
        public ushort usEdgeHSCInputCH3;
        public ushort usEdgeHSCInputCH4;

        /// <summary>
        /// Preset Register configuration for HSC Counting
        /// </summary>
        public uint uiHSCPresetCH1;

        /// <summary>
        /// Presets are uint, not ushort like the other HSC fields, so a preset can exceed 65535.
        /// </summary>
        public uint uiHSCPresetCH2;
        public uint uiHSCPresetCH3;
        public uint uiHSCPresetCH4;

        /// <summary>
        /// PWM configuration
        /// </summary>
        public ushort usPWMConfigCH1;

        /// <summary>
        /// PWM settings cover two channels. Every PWM group below has a CH1 and a CH2 field only.
        /// </summary>
        public ushort usPWMConfigCH2;

        /// <summary>
        /// PWM CCW Operating Register Configuration
        /// </summary>
        public uint uiFreqRegCCWCH1;

        /// <summary>
        /// Here the frequency registers are uint. IOConfigurationSetting declares the same fields
        /// as int, so copying between the two structs needs an explicit cast, and values above
        /// int.MaxValue do not survive the conversion.
        /// </summary>
        public uint uiFreqRegCCWCH2;

        /// <summary>
        /// PWM Normal Mode Register Configuration
        /// </summary>
        public uint uiFreqRegNormlModeCH1;

        /// <summary>
        /// This is the normal mode frequency for PWM channel 2, stored as uint here like CH1.
        /// </summary>
        public uint uiFreqRegNormlModeCH2;

        /// <summary>
        /// PWM PDIR Mode Register Configuration
        /// </summary>
        public uint uiFreqRegPulseDIRModeCH1;

        /// <summary>
        /// This is the pulse/direction mode frequency for PWM channel 2, stored as uint here.
        /// </summary>
        public uint uiFreqRegPulseDIRModeCH2;

        /// <summary>
        /// PWM MinFreq Configuration
        /// </summary>
        public uint uiMinFreeqCH1;

        /// <summary>
        /// This is the minimum frequency for channel 2. A new instance starts every field at zero,
        /// so a slot that is never filled in sends 0 for every limit.
        /// </summary>
        public uint uiMinFreeqCH2;

        /// <summary>
        /// PWM MaxFreq Configuration
        /// </summary>
        public uint uiMaxFreeqCH1;

        /// <summary>
        /// This is the maximum frequency for channel 2, stored as uint.
        /// </summary>
        public uint uiMaxFreeqCH2;

        /// <summary>
        /// PWM OnDutyRation Configuration
        /// </summary>
        public uint uiOnDutyCH1;

        /// <summary>
        /// This is the on-duty value for channel 2. The duty fields are uint in both structs, so
        /// they copy across without a cast.
        /// </summary>
        public uint uiOnDutyCH2;

        /// <summary>
        /// PWM Acceleration Configuration
        /// </summary>
        public ushort usAcclrnTimeCH1;

        /// <summary>
        /// Acceleration time is ushort, so the largest value is 65535.
        /// </summary>
        public ushort usAcclrnTimeCH2;

        /// <summary>
        /// PWM Deceleration Configuration
        /// </summary>
        public ushort usDeAcclrnTimeCH1;

        /// <summary>
        /// Deceleration time is ushort, matching the acceleration field, so the largest value is
        /// also 65535.
        /// </summary>
        public ushort usDeAcclrnTimeCH2;

        /// <summary>
        /// PWM Total Pulse Count Configuration
        /// </summary>
        public uint uiTotalPulseCountCH1;

        /// <summary>
        /// Total pulse count is uint, so channel 2 holds up to 4294967295 pulses.
        /// </summary>
        public uint uiTotalPulseCountCH2;

        // CheckBox for Download Configuration State
        public int uiChkBoxDownloadConfig;
    }

    /* Declare variable for BaseIO configuration request*/
    public struct IOConfigurationSetting
    {
        /// <summary>
        /// Confirm PopUp Window appears or not for all the Slots
        /// </summary>
        public bool ConfirmFlag;

        /// <summary>
        /// This field has no comment in the code. Its meaning is not derivable here, so use it only
        /// as existing callers do.
        /// </summary>
        public byte btExpCode;

        /// <summary>
        /// Slot Number selection
        /// </summary>
        public byte btSlotNumber;

        /// <summary>
        /// Product code for Slot
        /// </summary>
        public byte btProdCode;

        /// <summary>
        /// // 257 Application Command of Analog Input Channel
        /// // 0 No Input
        /// // 258 Application Command of Analog Input Channel
        /// // 516 Application Command of Analog Input Channel
        /// </summary>
        public ushort usAnalogInputCH1;

        /// <summary>
        /// Input channels 2 to 8 share the CH1 field's type, and its comment lists the accepted
        /// values 0, 257, 258 and 516.
        /// </summary>
        public ushort usAnalogInputCH2;
        public ushort usAnalogInputCH3;
        public ushort usAnalogInputCH4;
        public ushort usAnalogInputCH5;
        public ushort usAnalogInputCH6;
        public ushort usAnalogInputCH7;
        public ushort usAnalogInputCH8;

        /// <summary>
        /// Analog Output Channel configuration
        /// </summary>
        public ushort usAnalogOutputCH1;

        /// <summary>
        /// There are four analog outputs but only two output normalisation factors, the same as in
        /// BaseIOConfigurationSetting.
        /// </summary>
        public ushort usAnalogOutputCH2;
        public ushort usAnalogOutputCH3;
        public ushort usAnalogOutputCH4;

        /// <summary>
        /// Normalisation Factor for Analog Input Channel configuration
        /// </summary>
        public ushort usNormalistnFactrInputCH1;

        /// <summary>
        /// The input normalisation factors mirror BaseIOConfigurationSetting one for one, CH1 to
        /// CH8.
        /// </summary>
        public ushort usNormalistnFactrInputCH2;
        public ushort usNormalistnFactrInputCH3;
        public ushort usNormalistnFactrInputCH4;
        public ushort usNormalistnFactrInputCH5;
        public ushort usNormalistnFactrInputCH6;
        public ushort usNormalistnFactrInputCH7;
        public ushort usNormalistnFactrInputCH8;

        /// <summary>
        /// Normalisation Factor for Analog Output Channel
        /// </summary>
        public ushort usNormalistnFactrOutputCH1;

        /// <summary>
        /// As in the other struct, only CH1 and CH2 have an output normalisation factor.
        /// </summary>
        public ushort usNormalistnFactrOutputCH2;

        /// <summary>
        /// Range Conversion Enable/Disable
        /// </summary>
        public ushort usConversionEnable;

        /// <summary>
        /// HSC configuration
        /// </summary>
        public ushort usHSCConfigCH1;

        /// <summary>
        /// HSC channels 2 to 4 have the same ushort layout as in BaseIOConfigurationSetting.
        /// </summary>
        public ushort usHSCConfigCH2;
        public ushort usHSCConfigCH3;
        public ushort usHSCConfigCH4;

        /// <summary>
        /// Output After Preset Reach in HSC counting
        /// </summary>
        public ushort usOutputAfterPresetHSCInputCH1;

        /// <summary>
        /// This is the output after preset for the HSC channel with the same suffix.
        /// </summary>
        public ushort usOutputAfterPresetHSCInputCH2;
        public ushort usOutputAfterPresetHSCInputCH3;
        public ushort usOutputAfterPresetHSCInputCH4;

        /// <summary>
        /// Reset Input configuration
        /// </summary>
        public ushort usPhysicalResetInputHSCInputCH1;

        /// <summary>
        /// This is the reset input for the HSC channel with the same suffix.
        /// </summary>
        public ushort usPhysicalResetInputHSCInputCH2;
        public ushort usPhysicalResetInputHSCInputCH3;
        public ushort usPhysicalResetInputHSCInputCH4;

        /// <summary>
        /// Edge configuration for HSC Counting
        /// </summary>
        public ushort usEdgeHSCInputCH1;

        /// <summary>
        /// This is the counting edge for the HSC channel with the same suffix.
        /// </summary>
        public ushort usEdgeHSCInputCH2;
        public ushort usEdgeHSCInputCH3;
        public ushort usEdgeHSCInputCH4;

        /// <summary>
        /// Preset Register configuration for HSC Counting
        /// </summary>
        public uint uiHSCPresetCH1;

        /// <summary>
        /// The presets stay uint here, the same type as in BaseIOConfigurationSetting.
        /// </summary>
        public uint uiHSCPresetCH2;
        public uint uiHSCPresetCH3;
        public uint uiHSCPresetCH4;

        /// <summary>
        /// PWM configuration
        /// </summary>
        public ushort usPWMConfigCH1;

        /// <summary>
        /// There are two PWM channels, as in BaseIOConfigurationSetting.
        /// </summary>
        public ushort usPWMConfigCH2;

        /// <summary>
        /// PWM CCW Operating Register Configuration
        /// </summary>
        public int uiFreqRegCCWCH1;

        /// <summary>
        /// The frequency fields from here to uiMaxFreeqCH2 are int despite the "ui" prefix. The
        /// prefix does not give the type, so check the declaration before doing arithmetic or
        /// casts.
        /// </summary>
        public int uiFreqRegCCWCH2;

        /// <summary>
        /// PWM Normal Mode Register Configuration
        /// </summary>
        public int uiFreqRegNormlModeCH1;

        /// <summary>
        /// This field is int here but uint in BaseIOConfigurationSetting.
        /// </summary>
        public int uiFreqRegNormlModeCH2;

        /// <summary>
        /// PWM PDIR Mode Register Configuration
        /// </summary>
        public int uiFreqRegPulseDIRModeCH1;

        /// <summary>
        /// This field is int here but uint in BaseIOConfigurationSetting.
        /// </summary>
        public int uiFreqRegPulseDIRModeCH2;

        /// <summary>
        /// PWM MinFreq Configuration
        /// </summary>
        public int uiMinFreeqCH1;

        /// <summary>
        /// This field is int here but uint in BaseIOConfigurationSetting.
        /// </summary>
        public int uiMinFreeqCH2;

        /// <summary>
        /// PWM MaxFreq Configuration
        /// </summary>
        public int uiMaxFreeqCH1;

        /// <summary>
        /// This field is int here but uint in BaseIOConfigurationSetting.
        /// </summary>
        public int uiMaxFreeqCH2;

        /// <summary>
        /// PWM OnDutyRation Configuration
        /// </summary>
        public uint uiOnDutyCH1;

        /// <summary>
        /// The duty fields go back to uint, so they match the other struct.
        /// </summary>
        public uint uiOnDutyCH2;

        /// <summary>
        /// PWM Acceleration Configuration
        /// </summary>
        public ushort usAcclrnTimeCH1;

        /// <summary>
        /// Acceleration time is ushort, capped at 65535.
        /// </summary>
        public ushort usAcclrnTimeCH2;

        /// <summary>
        /// PWM Deceleration Configuration
        /// </summary>
        public ushort usDeAcclrnTimeCH1;

        /// <summary>
        /// Deceleration time is ushort, capped at 65535.
        /// </summary>
        public ushort usDeAcclrnTimeCH2;

        /// <summary>
        /// PWM Total Pulse Count Configuration
        /// </summary>
        public uint uiTotalPulseCountCH1;

        /// <summary>
        /// Total pulse count is uint, the same type as in the other struct.
        /// </summary>
        public uint uiTotalPulseCountCH2;

        // CheckBox for Download Configuration State
        public int uiChkBoxDownloadConfig;

        /// <summary>
        /// Analog Imput Channel Range Selection
        /// </summary>
        public ushort usAnalogInputRangeCH1;

        /// <summary>
        /// There are range selections only for input CH1 and CH2, even though eight analog inputs
        /// exist.
        /// </summary>
        public ushort usAnalogInputRangeCH2;

        /// <summary>
        /// Weight Operating Mode:Gross/Net off
        /// </summary>
        public ushort usGrossNetCH1;

        /// <summary>
        /// The weighing fields below cover only two channels, CH1 and CH2.
        /// </summary>
        public ushort usGrossNetCH2;

        /// <summary>
        /// Gross and Net termonology
        /// </summary>
        public uint uiSetPointCH1;

        /// <summary>
        /// The set point is uint, so negative weights cannot be stored.
        /// </summary>
        public uint uiSetPointCH2;

        /// <summary>
        /// Gross and Net termonology
        /// </summary>
        public uint uiTareWeightCH1;

        /// <summary>
        /// The tare weight is uint, so it is never negative.
        /// </summary>
        public uint uiTareWeightCH2;

        /// <summary>
        /// Moving Average configuration
        /// </summary>
        public uint uiMovingAverageCH1;

        /// <summary>
        /// This is the moving average setting for channel 2.
        /// </summary>
        public uint uiMovingAverageCH2;

        /// <summary>
        /// Count Average configuration
        /// </summary>
        public uint uiCountAverageCH1;

        /// <summary>
        /// This is the count average setting for channel 2.
        /// </summary>
        public uint uiCountAverageCH2;

        /// <summary>
        /// Maxweight LoadCell Value
        /// </summary>
        public uint uiMaxweightLoadCellCH1;

        /// <summary>
        /// This is the maximum load cell weight for channel 2, stored as uint.
        /// </summary>
        public uint uiMaxweightLoadCellCH2;

        /// <summary>
        /// Output Operating Mode
        /// </summary>
        public ushort usOutputOperatingModeCH1;

        /// <summary>
        /// This is the output operating mode for channel 2.
        /// </summary>
        public ushort usOutputOperatingModeCH2;

        /// <summary>
        /// Weight Conversion Method
        /// </summary>
        public ushort usWeightConversionMethodCH1;

        /// <summary>
        /// This is the weight conversion method for channel 2.
        /// </summary>
        public ushort usWeightConversionMethodCH2;

        /// <summary>
        /// Fixed Pulse Frequency at Normal Mode
        /// </summary>
        public int iFreqRegNormlModeFixPulsCH1;

        /// <summary>
        /// The fixed-pulse frequency is int, while the fixed-pulse duty and total count below are
        /// uint.
        /// </summary>
        public int iFreqRegNormlModeFixPulsCH2;

        /// <summary>
        /// Fixed Pulse Duty Cycle at Normal Mode
        /// </summary>
        public uint uiOnDutyNormlModeFixPulsCH1;

        /// <summary>
        /// This is the fixed-pulse duty for channel 2, stored as uint.
        /// </summary>
        public uint uiOnDutyNormlModeFixPulsCH2;

        /// <summary>
        /// Fixed Pulse Total Pulse Count at Normal Mode
        /// </summary>
        public uint uiTotalPulseNormlModeFixPulsCH1;

        /// <summary>
        /// This is the fixed-pulse total count for channel 2, stored as uint.
        /// </summary>
        public uint uiTotalPulseNormlModeFixPulsCH2;

        /// <summary>
        /// 0 - 28 MHz
        /// 1 - 36 MHz
        /// </summary>
        public byte btFreqMode;

        /*~~~~Base - 0 to 7 confirmation~~~~*/
        public bool ConfirmFlagFLBase0;
        /// <summary>
        /// Each confirm flag belongs to the base with the same number, 0 to 7. A new instance
        /// starts all of them false.
        /// </summary>
        public bool ConfirmFlagFLBase1;
        public bool ConfirmFlagFLBase2;
        public bool ConfirmFlagFLBase3;
        public bool ConfirmFlagFLBase4;
        public bool ConfirmFlagFLBase5;
        public bool ConfirmFlagFLBase6;
        public bool ConfirmFlagFLBase7;

        /*~~~~Base - 0~~~~*/

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl;

        /// <summary>
        /// The Base 0 HSC block has no numeric suffix. Bases 1 to 7 repeat this exact field list
        /// with suffixes 1 to 7, so keep all eight blocks aligned when a field is added.
        /// </summary>
        public ushort usHSC_ConfigratnMode;
        public ushort usUpDown_Mode;
        public ushort usEdge;
        public ushort usCounting_Direction;
        public ushort usResetSelection;
        public byte btRateCalculation;
        public uint uiRateSpanRegister;
        public byte btActionOnPreset;
        public ushort usPreset_Value;
        /// <summary>
        /// The K preset is int here but uint in NewFLBaseIOConfigSetting, so copying between them
        /// needs a cast, and values outside the common range are changed.
        /// </summary>
        public int uiKPreset_TxtValue;
        /// <summary>
        /// The register preset is uint. It sits beside the int K preset, so the two cannot be
        /// assigned to each other without a cast.
        /// </summary>
        public uint uiRegPreset_TxtValue;
        public byte btForceOutpt_Control;
        public byte btTurnOn_PresetReach;
        public byte btTurnOff_PresetReach;
        public byte btExecuteInterruptLogic;
        /// <summary>
        /// The same name exists as both a byte and a ushort, differing only in its prefix. Check
        /// the prefix when setting it.
        /// </summary>
        public ushort usExecuteInterruptLogic;

        /*~~~~Base - 1~~~~*/

        ///<summary>
        /// BaseIO access and HSC configuration bits. Added
        ///</summary>
        public byte btFreqMode1;

        /// <summary>
        /// Base 1 has its own btFreqMode1 declared just above. Base 0 has no suffixed frequency
        /// mode and relies on btFreqMode.
        /// </summary>
        public ushort usHSC_EnableContrl1;
        public ushort usHSC_ConfigratnMode1;
        public ushort usUpDown_Mode1;
        public ushort usEdge1;
        public ushort usCounting_Direction1;
        public ushort usResetSelection1;
        public byte btRateCalculation1;
        public uint uiRateSpanRegister1;
        public byte btActionOnPreset1;
        public ushort usPreset_Value1;
        /// <summary>
        /// The K preset is int for every base in this struct.
        /// </summary>
        public int uiKPreset_TxtValue1;
        public uint uiRegPreset_TxtValue1;
        public byte btForceOutpt_Control1;
        public byte btTurnOn_PresetReach1;
        public byte btTurnOff_PresetReach1;
        public byte btExecuteInterruptLogic1;
        /// <summary>
        /// The byte and ushort interrupt-logic fields are separate values, with one pair per base.
        /// </summary>
        public ushort usExecuteInterruptLogic1;

        /*~~~~Base - 2~~~~*/

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public byte btFreqMode2;

        /// <summary>
        /// This block is Base 2, with the same fields as Base 0 under suffix 2.
        /// </summary>
        public ushort usHSC_EnableContrl2;
        public ushort usHSC_ConfigratnMode2;
        public ushort usUpDown_Mode2;
        public ushort usEdge2;
        public ushort usCounting_Direction2;
        public ushort usResetSelection2;
        public byte btRateCalculation2;
        public uint uiRateSpanRegister2;
        public byte btActionOnPreset2;
        public ushort usPreset_Value2;
        public int uiKPreset_TxtValue2;
        public uint uiRegPreset_TxtValue2;
        public byte btForceOutpt_Control2;
        public byte btTurnOn_PresetReach2;
        public byte btTurnOff_PresetReach2;
        public byte btExecuteInterruptLogic2;
        public ushort usExecuteInterruptLogic2;

        /*~~~~Base - 3~~~~*/

        public byte btFreqMode3;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl3;

        public ushort usHSC_ConfigratnMode3;
        public ushort usUpDown_Mode3;
        public ushort usEdge3;
        public ushort usCounting_Direction3;
        public ushort usResetSelection3;
        public byte btRateCalculation3;
        public uint uiRateSpanRegister3;
        public byte btActionOnPreset3;
        public ushort usPreset_Value3;
        public int uiKPreset_TxtValue3;
        public uint uiRegPreset_TxtValue3;
        public byte btForceOutpt_Control3;
        public byte btTurnOn_PresetReach3;
        public byte btTurnOff_PresetReach3;
        public byte btExecuteInterruptLogic3;
        public ushort usExecuteInterruptLogic3;

        /*~~~~Base - 4~~~~*/

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public byte btFreqMode4;

        /// <summary>
        /// This block is Base 4, with the same fields as Base 0 under suffix 4.
        /// </summary>
        public ushort usHSC_EnableContrl4;
        public ushort usHSC_ConfigratnMode4;
        public ushort usUpDown_Mode4;
        public ushort usEdge4;
        public ushort usCounting_Direction4;
        public ushort usResetSelection4;
        public byte btRateCalculation4;
        public uint uiRateSpanRegister4;
        public byte btActionOnPreset4;
        public ushort usPreset_Value4;
        public int uiKPreset_TxtValue4;
        public uint uiRegPreset_TxtValue4;
        public byte btForceOutpt_Control4;
        public byte btTurnOn_PresetReach4;
        public byte btTurnOff_PresetReach4;
        public byte btExecuteInterruptLogic4;
        public ushort usExecuteInterruptLogic4;

        /*~~~Base - 5~~~~*/

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public byte btFreqMode5;

        /// <summary>
        /// This block is Base 5, with the same fields as Base 0 under suffix 5.
        /// </summary>
        public ushort usHSC_EnableContrl5;
        public ushort usHSC_ConfigratnMode5;
        public ushort usUpDown_Mode5;
        public ushort usEdge5;
        public ushort usCounting_Direction5;
        public ushort usResetSelection5;
        public byte btRateCalculation5;
        public uint uiRateSpanRegister5;
        public byte btActionOnPreset5;
        public ushort usPreset_Value5;
        public int uiKPreset_TxtValue5;
        public uint uiRegPreset_TxtValue5;
        public byte btForceOutpt_Control5;
        public byte btTurnOn_PresetReach5;
        public byte btTurnOff_PresetReach5;
        public byte btExecuteInterruptLogic5;
        public ushort usExecuteInterruptLogic5;

        /*~~~~Base - 6~~~~*/

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public byte btFreqMode6;

        /// <summary>
        /// This block is Base 6, with the same fields as Base 0 under suffix 6.
        /// </summary>
        public ushort usHSC_EnableContrl6;
        public ushort usHSC_ConfigratnMode6;
        public ushort usUpDown_Mode6;
        public ushort usEdge6;
        public ushort usCounting_Direction6;
        public ushort usResetSelection6;
        public byte btRateCalculation6;
        public uint uiRateSpanRegister6;
        public byte btActionOnPreset6;
        public ushort usPreset_Value6;
        public int uiKPreset_TxtValue6;
        public uint uiRegPreset_TxtValue6;
        public byte btForceOutpt_Control6;
        public byte btTurnOn_PresetReach6;
        public byte btTurnOff_PresetReach6;
        public byte btExecuteInterruptLogic6;
        public ushort usExecuteInterruptLogic6;

        /*~~~~Base - 7~~~~*/

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public byte btFreqMode7;

        /// <summary>
        /// This block is Base 7, with the same fields as Base 0 under suffix 7.
        /// </summary>
        public ushort usHSC_EnableContrl7;
        public ushort usHSC_ConfigratnMode7;
        public ushort usUpDown_Mode7;
        public ushort usEdge7;
        public ushort usCounting_Direction7;
        public ushort usResetSelection7;
        public byte btRateCalculation7;
        public uint uiRateSpanRegister7;
        public byte btActionOnPreset7;
        public ushort usPreset_Value7;
        public int uiKPreset_TxtValue7;
        public uint uiRegPreset_TxtValue7;
        public byte btForceOutpt_Control7;
        public byte btTurnOn_PresetReach7;
        public byte btTurnOff_PresetReach7;
        public byte btExecuteInterruptLogic7;
        public ushort usExecuteInterruptLogic7;

        /*~~~~PWM BASE - Y0 to Y6 confirmation~~~~*/
        public bool ConfirmFlagPWMFLBaseY0;
        /// <summary>
        /// PWM confirmation exists only for the even outputs Y0, Y2, Y4 and Y6. There are no
        /// odd-numbered PWM flags or blocks.
        /// </summary>
        public bool ConfirmFlagPWMFLBaseY2;
        public bool ConfirmFlagPWMFLBaseY4;
        public bool ConfirmFlagPWMFLBaseY6;

        /*~~~~PWM BASE - Y0~~~~*/

        /*~~PWM Y0[62~65]~~*/
        public ushort usFLBasePWM_ConfigratnModeY0;

        /*~~PWM Y0[138~141]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqY0;
        /// <summary>
        /// The Y0 frequencies are int while the duty cycle is uint. Each of Y2, Y4 and Y6 repeats
        /// this mix.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqY0;
        public uint uiFLBasePWM_NormMode_DutyCycleY0;
        public int iFLBasePWM_CCW_FreqY0;

        /*~~PWM Y0[174~177]~~*/
        public int iFLBasePWM_FixPulse_minFreqY0;
        /// <summary>
        /// The maximum and minimum frequency are int, but the acceleration, deceleration and total
        /// pulse fields are uint.
        /// </summary>
        public int iFLBasePWM_FixPulse_maxFreqY0;
        public uint uiFLBasePWM_FixPulse_AccTimeY0;
        public uint uiFLBasePWM_FixPulse_DeAccTimeY0;
        public uint uiFLBasePWM_FixPulse_TotalPulsY0;

        /*~~PWM Y0[254~257]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqRunTimeY0;
        /// <summary>
        /// The RunTime fields are separate copies of the configured frequency and duty fields
        /// above. Writing one set does not change the other.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqRunTimeY0;
        public uint uiFLBasePWM_NormMode_DutyCycleRunTimeY0;
        public int iFLBasePWM_CCW_FreqRunTimeY0;

        /*~~~~PWM BASE - Y2~~~~*/

        /*~~PWM Y2[62~65]~~*/
        public ushort usFLBasePWM_ConfigratnModeY2;

        /*~~PWM Y2[138~141]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqY2;
        /// <summary>
        /// This group is the Y2 configured-value set, with the same layout as Y0.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqY2;
        public uint uiFLBasePWM_NormMode_DutyCycleY2;
        public int iFLBasePWM_CCW_FreqY2;

        /*~~PWM Y2[174~177]~~*/
        public int iFLBasePWM_FixPulse_minFreqY2;
        /// <summary>
        /// This is the Y2 fixed-pulse group, with the same types as Y0.
        /// </summary>
        public int iFLBasePWM_FixPulse_maxFreqY2;
        public uint uiFLBasePWM_FixPulse_AccTimeY2;
        public uint uiFLBasePWM_FixPulse_DeAccTimeY2;
        public uint uiFLBasePWM_FixPulse_TotalPulsY2;

        /*~~PWM Y2[254~257]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqRunTimeY2;
        /// <summary>
        /// These are the Y2 RunTime fields, kept separate from its configured values.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqRunTimeY2;
        public uint uiFLBasePWM_NormMode_DutyCycleRunTimeY2;
        public int iFLBasePWM_CCW_FreqRunTimeY2;

        /*~~~~PWM BASE - Y4~~~~*/

        /*~~PWM Y4[62~65]~~*/
        public ushort usFLBasePWM_ConfigratnModeY4;

        /*~~PWM Y4[138~141]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqY4;
        /// <summary>
        /// This group is the Y4 configured-value set, with the same layout as Y0.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqY4;
        public uint uiFLBasePWM_NormMode_DutyCycleY4;
        public int iFLBasePWM_CCW_FreqY4;

        /*~~PWM Y4[174~177]~~*/
        public int iFLBasePWM_FixPulse_minFreqY4;
        /// <summary>
        /// This is the Y4 fixed-pulse group, with the same types as Y0.
        /// </summary>
        public int iFLBasePWM_FixPulse_maxFreqY4;
        public uint uiFLBasePWM_FixPulse_AccTimeY4;
        public uint uiFLBasePWM_FixPulse_DeAccTimeY4;
        public uint uiFLBasePWM_FixPulse_TotalPulsY4;

        /*~~PWM Y4[254~257]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqRunTimeY4;
        /// <summary>
        /// These are the Y4 RunTime fields, kept separate from its configured values.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqRunTimeY4;
        public uint uiFLBasePWM_NormMode_DutyCycleRunTimeY4;
        public int iFLBasePWM_CCW_FreqRunTimeY4;

        /*~~~~PWM BASE - Y6~~~~*/

        /*~~PWM Y6[62~65]~~*/
        public ushort usFLBasePWM_ConfigratnModeY6;

        /*~~PWM Y6[138~141]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqY6;
        /// <summary>
        /// This group is the Y6 configured-value set, with the same layout as Y0.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqY6;
        public uint uiFLBasePWM_NormMode_DutyCycleY6;
        public int iFLBasePWM_CCW_FreqY6;

        /*~~PWM Y6[174~177]~~*/
        public int iFLBasePWM_FixPulse_minFreqY6;
        /// <summary>
        /// This is the Y6 fixed-pulse group, with the same types as Y0.
        /// </summary>
        public int iFLBasePWM_FixPulse_maxFreqY6;
        public uint uiFLBasePWM_FixPulse_AccTimeY6;
        public uint uiFLBasePWM_FixPulse_DeAccTimeY6;
        public uint uiFLBasePWM_FixPulse_TotalPulsY6;

        /*~~PWM Y6[254~257]~~*/
        public int iFLBasePWM_PDIR_NormPulse_FreqRunTimeY6;
        /// <summary>
        /// These are the Y6 RunTime fields, kept separate from its configured values.
        /// </summary>
        public int iFLBasePWM_NormMode_FreqRunTimeY6;
        public uint uiFLBasePWM_NormMode_DutyCycleRunTimeY6;
        public int iFLBasePWM_CCW_FreqRunTimeY6;
    }
}
