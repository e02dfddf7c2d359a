namespace DaldeVex.BinaryExtentions
{
    /// <summary>
    /// Number bases for the binary helpers; BCD uses 0 because it has no radix.
    /// </summary>
    public enum NumberBases
    {
        BCD = 0,
        DEC = 10,
        HEX = 16
    }
}
