namespace ClassList
{
    /// <summary>
    /// Result of reading a project file: Read returns 0 when the file was read.
    /// </summary>
    public enum ReturnValue
    {
        Success = 0
    }
}
