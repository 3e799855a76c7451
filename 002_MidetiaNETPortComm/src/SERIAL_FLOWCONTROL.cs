namespace Midetia.NETPortComm
{
    /// <summary>
    /// Specifies the type of flow control in bi-directional data communication.
    /// </summary>
    public enum SERIAL_FLOWCONTROL
    {
        /// <summary>
        /// Later members count on implicitly from 0, so reordering changes their numbers.
        /// </summary>
        S_FLOW_NONE             = 0,
        S_FLOW_XON_XOFF,
        S_FLOW_HARDWARE_PRT100
    }
}
