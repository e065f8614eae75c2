namespace ClassList
{
    //
    // This enum provides us the information about the type of register and type of coil
    // for register objects used in map printer.
    //
    public enum RegisterCoilType
    {
        /// <summary>
        /// Each value is a separate bit, so ReadOnly|WriteOnly gives 3, which differs from
        /// ReadWrite 4.
        /// </summary>
        ReadOnly = 0x001,
        WriteOnly = 0x002,
        ReadWrite = 0x004
    }
}
