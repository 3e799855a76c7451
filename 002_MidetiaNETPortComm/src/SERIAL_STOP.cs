namespace Midetia.NETPortComm
{
    /// <summary>
    /// Specifies the number of stop bits between each character in a data stream.
    /// </summary>
    public enum SERIAL_STOP
    {
        /// <summary>
        /// The numbers are not the stop-bit count: one stop bit is 0, two is 2.
        /// </summary>
        S_ONESTOPBIT            = 0,
        S_TWOSTOPBITS           = 2
    }
}
