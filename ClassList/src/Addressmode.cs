namespace ClassList
{
    /// <summary>
    /// Addressing of an XY plot axis limit. Directmode must be 1: the writer puts tag addresses
    /// out when the limit flag equals Directmode and the reader takes them when the flag is 1.
    /// </summary>
    public enum Addressmode
    {
        Directmode = 1
    };
}
