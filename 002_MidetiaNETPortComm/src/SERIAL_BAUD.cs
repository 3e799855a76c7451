namespace Midetia.NETPortComm
{
    /// <summary>
    /// Specifies the serial port baud rate in bits per second.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// The baud rate defines how fast the PortComm communicates with the device. 
    /// The baud rate is a measure of the actual number of elementary signals (bits) 
    /// sent per second.
    /// </para>
    /// 
    /// <para>
    /// If the device has automatic baud rate detection, this setting can be ignored. 
    /// Check the device manual to see if the device has automatic baud rate detection.
    /// </para>
    /// </remarks>
    public enum SERIAL_BAUD
	{
		/// <summary>
		/// Each value equals its rate in bits per second, so a cast to int gives the rate directly,
		/// for example 9600 for S_BAUD_9600.
		/// </summary>
		S_BAUD_115200             = 115200,
		S_BAUD_57600              = 57600,
		S_BAUD_38400              = 38400,
		S_BAUD_19200              = 19200,
		S_BAUD_9600               = 9600,
		S_BAUD_4800               = 4800,
		S_BAUD_2400               = 2400,
		/// <summary>
		/// Only these eight rates are named; casting another number yields an unnamed value.
		/// </summary>
		S_BAUD_1200               = 1200
	}
}
