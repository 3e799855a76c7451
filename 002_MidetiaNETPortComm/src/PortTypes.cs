namespace Midetia.NETPortComm
{
	/// <summary>Identifies a particular port type.</summary>
	public enum PortTypes
	{
		/// <summary>Serial port type.</summary>
		Serial,
		/// <summary>Parallel port type.</summary>
		Parallel,
		/// <summary>Universal Serial Bus (USB) port type.</summary>
		Usb
	}
}
