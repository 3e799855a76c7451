namespace Midetia.NETPortComm
{
    /// <summary>
    /// Specifies the number of data bits per character in the serial data communication protocol.
    /// </summary>
    public enum SERIAL_BITS
    {
        /// <summary>
        /// Values equal the bit count, so casting gives 8 or 7.
        /// </summary>
        S_BITS_8                = 8,
        S_BITS_7                = 7
    }
}
