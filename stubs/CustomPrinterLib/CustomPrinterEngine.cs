// Stand-in for CustomPrinterLib's print engine, which no registry serves: it fills a template with
// the receipt's data and sends the printer's bytes to a serial port, or to a printer by name.
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using InterchangeDataLib;

namespace CustomPrinterLib
{
    public class CustomPrinterEngine
    {
        private readonly string portName, printerName;
        private readonly int baud, dataBits;
        private readonly Parity parity;
        private readonly StopBits stopBits;

        public CustomPrinterEngine(string portName, int baud, Parity parity, int dataBits, StopBits stopBits)
        {
            this.portName = portName;
            this.baud = baud;
            this.parity = parity;
            this.dataBits = dataBits;
            this.stopBits = stopBits;
        }

        public CustomPrinterEngine(string printerName)
        {
            this.printerName = printerName;
        }

        public ReceiptData DataToPrint { get; set; }

        public bool IsPrinted { get; private set; }

        /// <summary>
        /// Prints DataToPrint with the template: each Line element once, each Legs element once per
        /// leg, its {Name} fields taken from the receipt or the leg. A failure throws.
        /// </summary>
        public void Print(TemplateManager templates, string language, string name, string appPath)
        {
            IsPrinted = false;
            StringBuilder text = new StringBuilder();
            foreach (XElement line in templates.Template(language, name).Elements())
            {
                if (line.Name == "Legs")
                    DataToPrint.Legs.ForEach(leg => text.Append(Fill(line.Value, leg)).Append('\n'));
                else
                    text.Append(Fill(line.Value, DataToPrint)).Append('\n');
            }
            Send(templates.Encode(text.ToString()));
            IsPrinted = true;
        }

        private static string Fill(string text, object data)
        {
            return Regex.Replace(text, @"\{(\w+)\}", field => data.GetType().GetProperty(field.Groups[1].Value).GetValue(data).ToString());
        }

        private void Send(byte[] job)
        {
            if (printerName != null)
            {
                // The printer's print queue is a host this machine lacks: the job goes to a file
                // named after the printer in the temporary folder.
                File.WriteAllBytes(Path.Combine(Path.GetTempPath(), printerName + ".prn"), job);
                return;
            }
            try
            {
                using (SerialPort port = new SerialPort(portName, baud, parity, dataBits, stopBits))
                {
                    port.Open();
                    port.Write(job, 0, job.Length);
                }
            }
            catch (IOException) when (File.Exists(portName))
            {
                // A pseudo-terminal has no modem lines, which Mono's SerialPort sets after it has
                // set the line: the job goes straight to the port's device file.
                using (FileStream device = new FileStream(portName, FileMode.Open, FileAccess.Write))
                {
                    device.Write(job, 0, job.Length);
                }
            }
        }
    }
}
