/*
 * Paired names share values, so EV4IO equals EV4WIO and EV3IO equals EV3WIO.
 */
namespace ClassList
{
    public enum ProductType
    {
        EV4IO = 0,
        EV4WIO = 0,
        EV3IO = 2,
        EV3WIO = 2,
        GATEWAY = 3,
        IOMODUlE = 4,
        PLC = 5
    }
}
