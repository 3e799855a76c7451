namespace Midetia.NETPortComm
{
	/// <summary>
    /// Specifies the socket address family in use.
	/// </summary>
	public enum ADDR_FAMILY
	{
		/// <summary>
		/// Members start at 1, so zero stands for no defined kind.
		/// </summary>
		S_SOCKET_STREAM             = 1,
        S_SOCKET_DATAGRAM           = 2
	}
}
