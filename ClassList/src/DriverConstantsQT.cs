namespace ClassList
{
    /// <summary>
    /// Numeric constants of the QT panel drivers.
    /// </summary>
    public static class DriverConstantsQT
    {
        public const int INT70 = 70;
    }
}
