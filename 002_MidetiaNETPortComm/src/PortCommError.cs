namespace Midetia.NETPortComm
{
    /// <summary>Represents the errors that can be return by a PortComm library function.</summary>
    public enum PortCommError
    {
        /// <summary> 
        /// Success
        /// </summary>
        SUCCESS = 0,
        /// <summary> 
        /// The value supplied for the parameter is wrong
        /// </summary>
        ERROR_PARAM,
        /// <summary> 
        /// The device is not on or the cable is not properly connected
        /// </summary>
        ERROR_DEVICE_OFF,
        /// <summary> 
        /// A generic error occured. The reason is not specified.
        /// </summary>
        ERROR_GENERIC,
        /// <summary> 
        /// The port is already open
        /// </summary>
        ERROR_ALREADY_OPEN,     //Cannot open port because is already open
        /// <summary> 
        /// It was not possible to read data within the time interval specified
        /// </summary>
        ERROR_READ_TIMEOUT,
        /// <summary> 
        /// It was not possible to open the port
        /// </summary>
        ERROR_OPEN,
        /// <summary> 
        /// Not enough memory to satisfy a request
        /// </summary>
        ERROR_NO_MEMORY,
        /// <summary> 
        /// An error occurred reading data
        /// </summary>
        ERROR_READ,
        /// <summary> 
        /// An error occurred sending data
        /// </summary>
        ERROR_WRITE,

        /// <summary>
        /// This member takes its value from position, one past ERROR_WRITE; inserting a member
        /// above it shifts every later code, so callers comparing numbers break.
        /// </summary>
        ERROR_DEVICE_NOT_FOUND
    }
}
