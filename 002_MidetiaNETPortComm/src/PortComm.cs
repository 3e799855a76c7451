namespace Midetia.NETPortComm
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;

    /// <summary>The PortComm library's port object.</summary>
    public class PortComm
    {
        /// <summary>
        /// Fills ports, up to its length, with the names of the ports of the given type present on
        /// this machine, and sets count to how many it filled. USB ports are filtered by the
        /// product id pid when one is given.
        /// </summary>
        /// <returns>SUCCESS, or ERROR_DEVICE_NOT_FOUND when there is no such port.</returns>
        public PortCommError GetPortList(PortTypes type, string pid, string[] ports, ref uint count)
        {
            string[] found;
            if (type == PortTypes.Serial)
                found = SerialPort.GetPortNames();
            else if (type == PortTypes.Parallel)
                found = DeviceFiles("/dev", "lp*");
            else
                found = DeviceFiles("/dev/usb", "lp*").Where(port => string.IsNullOrEmpty(pid) || ProductId(port) == pid.ToLowerInvariant()).ToArray();

            count = (uint)Math.Min(found.Length, ports.Length);
            Array.Copy(found, ports, count);
            return count == 0 ? PortCommError.ERROR_DEVICE_NOT_FOUND : PortCommError.SUCCESS;
        }

        private static string[] DeviceFiles(string folder, string pattern)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern).OrderBy(f => f).ToArray() : new string[0];
        }

        // The USB printer's product id, as the kernel shows it for the device.
        private static string ProductId(string port)
        {
            string file = "/sys/class/usbmisc/" + Path.GetFileName(port) + "/device/../idProduct";
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }
    }
}
