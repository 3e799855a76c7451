namespace Midetia.NETPortComm
{
    /// <summary>
    /// Specifies the type of parity to use in error detection.
    /// </summary>
    public enum SERIAL_PARITY
    {
        /// <summary>
        /// Odd and even take 1 and 2 by position after zero.
        /// </summary>
        S_NOPARITY            = 0,
        S_ODDPARITY,
        S_EVENPARITY
    }
}
