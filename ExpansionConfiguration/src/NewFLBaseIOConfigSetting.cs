/*
 * Holds, in one value type with no methods, a slot number, a product code and eight blocks of HSC
 * counter settings: one block without a suffix and seven suffixed 1 to 7. Each block starts with
 * its enable-control field and then has the same fifteen fields, in the same order and with the
 * same types, so code that fills or reads one block by name has to be repeated for each of the
 * others. As a struct it is copied on assignment and when passed by value, so edits to a copy do
 * not reach the caller's instance, and a default instance has every number at zero and ConfirmFlag
 * false.
 */
namespace ExpansionConfiguration
{
    /*~~~~~~ Configuration Structure for new rack ~~~~~~*/
    public struct NewFLBaseIOConfigSetting
    {
        /// <summary>
        /// Confirm PopUp Window appears or not for all the Slots
        /// </summary>
        public bool ConfirmFlag;

        /// <summary>
        /// Slot Number selection
        /// </summary>
        public byte btSlotNumber;

        /// <summary>
        /// Product code for Slot
        /// </summary>
        public byte btProdCode;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl;

        /// <summary>
        /// The unsuffixed block has the same field names as the Base - 0 group of
        /// IOConfigurationSetting. The suffixed blocks here share names with that struct's groups 1
        /// to 7 in the same way.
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
        /// This field is uint here, while the field with the same name in IOConfigurationSetting is
        /// int, so copying a value between the two needs an explicit cast. Under an unchecked cast,
        /// an int of -1 becomes 4294967295 here.
        /// </summary>
        public uint uiKPreset_TxtValue;
        public byte btForceOutpt_Control;
        public byte btTurnOn_PresetReach;
        public byte btTurnOff_PresetReach;
        /// <summary>
        /// The byte field and the ushort field below share a base name but are stored separately,
        /// so writing one leaves the other unchanged.
        /// </summary>
        public byte btExecuteInterruptLogic;
        /// <summary>
        /// Unlike the groups in IOConfigurationSetting, no block here has a uiRegPreset_TxtValue or
        /// btFreqMode field, so those values are not carried when converting from that struct.
        /// </summary>
        public ushort usExecuteInterruptLogic;

        ///<summary>
        /// BaseIO access and HSC configuration bits. Added
        ///</summary>
        public ushort usHSC_EnableContrl1;

        /// <summary>
        /// Block 1 matches the unsuffixed block field for field and differs only in the suffix. A
        /// change to one block's layout must therefore be made in all eight to keep them aligned.
        /// </summary>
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
        /// This field is uint, as in the unsuffixed block, against int in the matching
        /// IOConfigurationSetting field.
        /// </summary>
        public uint uiKPreset_TxtValue1;
        public byte btForceOutpt_Control1;
        public byte btTurnOn_PresetReach1;
        public byte btTurnOff_PresetReach1;
        public byte btExecuteInterruptLogic1;
        public ushort usExecuteInterruptLogic1;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl2;

        /// <summary>
        /// Block 2 has the same fifteen-field layout.
        /// </summary>
        public ushort usHSC_ConfigratnMode2;
        public ushort usUpDown_Mode2;
        public ushort usEdge2;
        public ushort usCounting_Direction2;
        public ushort usResetSelection2;
        public byte btRateCalculation2;
        public uint uiRateSpanRegister2;
        public byte btActionOnPreset2;
        public ushort usPreset_Value2;
        public uint uiKPreset_TxtValue2;
        public byte btForceOutpt_Control2;
        public byte btTurnOn_PresetReach2;
        public byte btTurnOff_PresetReach2;
        public byte btExecuteInterruptLogic2;
        public ushort usExecuteInterruptLogic2;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl3;

        /// <summary>
        /// Block 3 has the same fifteen-field layout.
        /// </summary>
        public ushort usHSC_ConfigratnMode3;
        public ushort usUpDown_Mode3;
        public ushort usEdge3;
        public ushort usCounting_Direction3;
        public ushort usResetSelection3;
        public byte btRateCalculation3;
        public uint uiRateSpanRegister3;
        public byte btActionOnPreset3;
        public ushort usPreset_Value3;
        public uint uiKPreset_TxtValue3;
        public byte btForceOutpt_Control3;
        public byte btTurnOn_PresetReach3;
        public byte btTurnOff_PresetReach3;
        public byte btExecuteInterruptLogic3;
        public ushort usExecuteInterruptLogic3;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl4;

        /// <summary>
        /// Block 4 has the same fifteen-field layout.
        /// </summary>
        public ushort usHSC_ConfigratnMode4;
        public ushort usUpDown_Mode4;
        public ushort usEdge4;
        public ushort usCounting_Direction4;
        public ushort usResetSelection4;
        public byte btRateCalculation4;
        public uint uiRateSpanRegister4;
        public byte btActionOnPreset4;
        public ushort usPreset_Value4;
        public uint uiKPreset_TxtValue4;
        public byte btForceOutpt_Control4;
        public byte btTurnOn_PresetReach4;
        public byte btTurnOff_PresetReach4;
        public byte btExecuteInterruptLogic4;
        public ushort usExecuteInterruptLogic4;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl5;

        /// <summary>
        /// Block 5 has the same fifteen-field layout.
        /// </summary>
        public ushort usHSC_ConfigratnMode5;
        public ushort usUpDown_Mode5;
        public ushort usEdge5;
        public ushort usCounting_Direction5;
        public ushort usResetSelection5;
        public byte btRateCalculation5;
        public uint uiRateSpanRegister5;
        public byte btActionOnPreset5;
        public ushort usPreset_Value5;
        public uint uiKPreset_TxtValue5;
        public byte btForceOutpt_Control5;
        public byte btTurnOn_PresetReach5;
        public byte btTurnOff_PresetReach5;
        public byte btExecuteInterruptLogic5;
        public ushort usExecuteInterruptLogic5;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl6;

        /// <summary>
        /// Block 6 has the same fifteen-field layout.
        /// </summary>
        public ushort usHSC_ConfigratnMode6;
        public ushort usUpDown_Mode6;
        public ushort usEdge6;
        public ushort usCounting_Direction6;
        public ushort usResetSelection6;
        public byte btRateCalculation6;
        public uint uiRateSpanRegister6;
        public byte btActionOnPreset6;
        public ushort usPreset_Value6;
        public uint uiKPreset_TxtValue6;
        public byte btForceOutpt_Control6;
        public byte btTurnOn_PresetReach6;
        public byte btTurnOff_PresetReach6;
        public byte btExecuteInterruptLogic6;
        public ushort usExecuteInterruptLogic6;

        /// <summary>
        /// BaseIO HSC configuration bits
        /// </summary>
        public ushort usHSC_EnableContrl7;

        /// <summary>
        /// Block 7 is the last of the eight blocks, and its fields end the struct.
        /// </summary>
        public ushort usHSC_ConfigratnMode7;
        public ushort usUpDown_Mode7;
        public ushort usEdge7;
        public ushort usCounting_Direction7;
        public ushort usResetSelection7;
        public byte btRateCalculation7;
        public uint uiRateSpanRegister7;
        public byte btActionOnPreset7;
        public ushort usPreset_Value7;
        /// <summary>
        /// This field is uint, like the other seven blocks' preset text fields in this struct.
        /// </summary>
        public uint uiKPreset_TxtValue7;
        public byte btForceOutpt_Control7;
        public byte btTurnOn_PresetReach7;
        public byte btTurnOff_PresetReach7;
        public byte btExecuteInterruptLogic7;
        public ushort usExecuteInterruptLogic7;
    }
}
