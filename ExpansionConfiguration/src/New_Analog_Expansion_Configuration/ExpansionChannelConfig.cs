/*
 * Holds one set of integer expansion-channel settings in a mutable object that other code fills
 * and reads through paired properties. Each property reads or writes exactly one backing field
 * with no check, conversion or side effect. Any int, negative included, is stored as given, and
 * every value never set reads as zero. Nothing requires the properties to be assigned in any
 * order.
 */
namespace New_Analog_Expansion_Configuration
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only inside its own
    /// assembly.
    /// </summary>
    class ExpansionChannelConfig
    {
        int iHSCInputChannel1;
        int iHSCInputChannel3;

        int iPWMOutputChannel1;
        int iPWMOutputChannel2;

        int iAnalogInputChannel1;
        int iAnalogInputChannel2;

        /// <summary>
        /// Unlike the other fields this one is public, so callers can change it directly or through
        /// NormalisatnFactor, and both routes share one value.
        /// </summary>
        public int iNormalisatnFactor;

        /// <summary>
        /// These counting settings are kept as raw integers, and the class checks none of them
        /// against any range.
        /// </summary>
        int iOutputAfterPresetReach;
        int iPhysicalResetInput;
        int iEdge;
        int iPreset;

        /// <summary>
        /// Nothing here requires MinFrequency to be at most MaxFrequency or the times to be
        /// positive, so the code that sets them has to keep any such relation.
        /// </summary>
        int iFreqRegNormalMode;
        int iFreqRegCCWMode;
        int iFreqRegPulseDIRMode;
        int iMinFrequency;
        int iMaxFrequency;
        int iAccelerationTime;
        int iDeaccelerationTime;
        int iOnDutyRegister;
        int iTotalPulses;

        /// <summary>
        /// Each property passes its value straight through, so reading right after writing returns
        /// the same int.
        /// </summary>
        public int HSCInputChanel1
        {
            get { return iHSCInputChannel1; }
            set { iHSCInputChannel1 = value; }
        }

        public int HSCInputChanel3
        {
            get { return iHSCInputChannel3; }
            set { iHSCInputChannel3 = value; }
        }
        public int PWMOutputChannel1
        {
            get { return iPWMOutputChannel1; }
            set { iPWMOutputChannel1 = value; }
        }
        public int PWMOutputChannel3
        {
            get { return iPWMOutputChannel2; }
            set { iPWMOutputChannel2 = value; }
        }
        public int AnalogInputChanel1
        {
            get { return iAnalogInputChannel1; }
            set { iAnalogInputChannel1 = value; }
        }
        public int AnalogInputChanel2
        {
            get { return iAnalogInputChannel2; }
            set { iAnalogInputChannel2 = value; }
        }
        public int NormalisatnFactor
        {
            get { return iNormalisatnFactor; }
            set { iNormalisatnFactor = value; }
        }
        public int OutputAfterPresetReach
        {
            get { return iOutputAfterPresetReach; }
            set { iOutputAfterPresetReach = value; }
        }
        public int PhysicalResetInput
        {
            get { return iPhysicalResetInput; }
            set { iPhysicalResetInput = value; }
        }
        public int Edge
        {
            get { return iEdge; }
            set { iEdge = value; }
        }
        public int Preset
        {
            get { return iPreset; }
            set { iPreset = value; }
        }
        public int FreqRegNormalMode
        {
            get { return iFreqRegNormalMode; }
            set { iFreqRegNormalMode = value; }
        }
        public int FreqRegCCWMode
        {
            get { return iFreqRegCCWMode; }
            set { iFreqRegCCWMode = value; }
        }
        public int FreqRegPulseDIRMode
        {
            get { return iFreqRegPulseDIRMode; }
            set { iFreqRegPulseDIRMode = value; }
        }
        public int MinFrequency
        {
            get { return iMinFrequency; }
            set { iMinFrequency = value; }
        }
        public int MaxFrequency
        {
            get { return iMaxFrequency; }
            set { iMaxFrequency = value; }
        }
        public int AccelerationTime
        {
            get { return iAccelerationTime; }
            set { iAccelerationTime = value; }
        }
        public int DeaccelerationTime
        {
            get { return iDeaccelerationTime; }
            set { iDeaccelerationTime = value; }
        }
        public int OnDutyRegister
        {
            get { return iOnDutyRegister; }
            set { iOnDutyRegister = value; }
        }
        /// <summary>
        /// TotalPulses, like every property here, accepts zero or negative counts.
        /// </summary>
        public int TotalPulses
        {
            get { return iTotalPulses; }
            set { iTotalPulses = value; }
        }
    }
}
