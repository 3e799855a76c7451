using System.IO.Ports;
using Midetia.NETPortComm;

namespace VariabiliGlobali
{
    /// <summary>
    /// The printer connection, written by CommManager's Set and read by FormRicevuta when it
    /// prints; it starts at the settings that CommManager selects when it loads.
    /// </summary>
    public static class Globals
    {
        public static string strPortName = "COM1";
        public static int CommBaud = 38400;
        public static Parity CommParity = Parity.None;
        public static int CommDataBit = 8;
        public static StopBits CommStopBit = StopBits.One;
        /// <summary>
        /// Stored by Set; the print engine, as FormRicevuta creates it, takes no flow control.
        /// </summary>
        public static Handshake CommFlowControl = Handshake.RequestToSend;
        public static PortComm NetPortCommObj = new PortComm();
    }
}
