namespace Midetia.NETPortComm
{
    /// <summary>
    /// Specifies the transport layer protocol used.
    /// </summary>
    public enum SOCKET_TYPE
	{
        /// <summary>
        /// Values are the IP protocol numbers, 6 for TCP and 17 for UDP.
        /// </summary>
        S_IPPROTO_TCP           = 6,
        S_IPPROTO_UDP           = 17
    }
}
