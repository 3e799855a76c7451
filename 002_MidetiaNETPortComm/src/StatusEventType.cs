namespace Midetia.NETPortComm
{
    /// <summary>
    /// Specifies the type of status event that occurred on the device.
    /// </summary>
    public enum StatusEventType
    {
        /// <summary>
        /// The only member starts at 1, so a zero value is no defined event.
        /// </summary>
        Event_Device_off = 1
    }
}
