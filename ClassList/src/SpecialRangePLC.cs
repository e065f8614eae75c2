/*
 * Maps three PLC protocol names to fixed codes that are not consecutive.
 */
namespace ClassList
{
    public enum SpecialRangePLC
    {
        Allen_Bradley_DF1_Compactlogix = 178,
        Allen_Bradley_DF1 = 27,
        Allen_Bradley_DH485 = 7,

    }
}
