/*
 * Tests the TestApp windows and the port library: the main window sets the static TypePort and
 * opens the comm and receipt dialogs, CommManager writes the chosen serial settings into the
 * static Globals, and FormRicevuta builds a product list and prints it. Because these statics are
 * shared across tests, several tests set them back to fixed values when done. The print test needs
 * socat to link two pseudo-terminals, so the form writes to one end while the test reads the
 * other.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Midetia.NETPortComm;
using TestApp;
using VariabiliGlobali;
using Xunit;

public class TestAppTests
{
    [Fact]
    public void TheMainWindowLeadsToTheDialogsAndChoosesThePort()
    {
        using (FormDriver main = new FormDriver(new TestApp.Form1()))
        {
            main.Get<CheckBox>("chkPrinterName").Checked = true;
            // Checking chkPrinterName sets TypePort to 1, and unchecking it sets it to 0.
            Assert.Equal(1, TestApp.Form1.TypePort);
            main.Get<CheckBox>("chkPrinterName").Checked = false;
            Assert.Equal(0, TestApp.Form1.TypePort);

            // The port name is blanked first, so finding COM1 afterwards proves the Set button
            // wrote it.
            Globals.strPortName = "";
            main.ClickAndAnswer("bttComm", null, "Set");
            Assert.Equal("COM1", Globals.strPortName);
            main.Click("bttRicevuta");
            // The receipt window opens without blocking, so it is found among the open forms and
            // closed by hand.
            Form receipt = Application.OpenForms.OfType<FormRicevuta>().Single();
            receipt.Close();
        }
    }

    [Fact]
    public void SetStoresTheChosenSettings()
    {
        using (FormDriver comm = new FormDriver(new CommManager()))
        {
            comm.Get<ComboBox>("comboBaud").SelectedItem = SERIAL_BAUD.S_BAUD_9600;
            comm.Get<ComboBox>("comboParity").SelectedItem = SERIAL_PARITY.S_EVENPARITY;
            comm.Get<ComboBox>("comboBits").SelectedItem = SERIAL_BITS.S_BITS_7;
            comm.Get<ComboBox>("comboStop").SelectedItem = SERIAL_STOP.S_TWOSTOPBITS;
            comm.Get<ComboBox>("comboFlow").SelectedItem = SERIAL_FLOWCONTROL.S_FLOW_XON_XOFF;
            // A port name outside the list is typed in, and it must be kept as typed.
            comm.Get<ComboBox>("cmbPort").Text = "/dev/ttyS9";
            comm.Click("bttSetComm");
        }
        // Checked after the dialog is disposed, so the settings must persist in Globals.
        Assert.Equal("/dev/ttyS9", Globals.strPortName);
        Assert.Equal(9600, Globals.CommBaud);
        Assert.Equal(Parity.Even, Globals.CommParity);
        Assert.Equal(7, Globals.CommDataBit);
        Assert.Equal(StopBits.Two, Globals.CommStopBit);
        Assert.Equal(Handshake.XOnXOff, Globals.CommFlowControl);
        // The serial settings are reset so later tests start from known values.
        Globals.CommBaud = 38400;
        Globals.CommParity = Parity.None;
        Globals.CommDataBit = 8;
        Globals.CommStopBit = StopBits.One;
        Globals.CommFlowControl = Handshake.RequestToSend;
    }

    /// <summary>
    /// Product buttons are found by name in the form's Controls, not through private fields.
    /// </summary>
    private static void Tap(FormDriver receipt, string product)
    {
        ((Button)receipt.Form.Controls[product]).PerformClick();
    }

    [Fact]
    public void ProductButtonsAddTheirNameAndPrice()
    {
        using (FormDriver receipt = new FormDriver(new FormRicevuta()))
        {
            Assert.Equal(6, receipt.Form.Controls.OfType<Button>().Count(b => b.Name.StartsWith("button")));
            Assert.Equal("Caffè", receipt.Form.Controls["button1"].Text);
            Tap(receipt, "button1");
            Tap(receipt, "button6");
            // Each line is the product name, a tab and its price.
            Assert.Equal(new[] { "Caffè\t1", "Panino\t5" }, receipt.Items("listBox1"));
            receipt.Click("bttClear");
            Assert.Empty(receipt.Items("listBox1"));
        }
    }

    [Fact]
    public void ScontrinoPrintsTheReceiptToTheSerialPortOrThePrinterByName()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string port = Path.Combine(folder, "printer"), reader = Path.Combine(folder, "reader");
        // socat links two raw pseudo-terminals: the form writes to "printer" and the test reads
        // from "reader".
        Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + reader);
        try
        {
            // socat makes the links in the background, so the test waits until both exist.
            while (!File.Exists(reader) || !File.Exists(port))
                Thread.Sleep(50);
            Globals.strPortName = port;
            using (FileStream printer = new FileStream(reader, FileMode.Open, FileAccess.Read))
            using (FormDriver receipt = new FormDriver(new FormRicevuta()))
            {
                receipt.Form.GetType().GetField("appPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(receipt.Form, AppDomain.CurrentDomain.BaseDirectory);
                Tap(receipt, "button1");
                Tap(receipt, "button2");
                receipt.Click("bttScontrino");
                // Reads until the receipt's closing text arrives or ten seconds pass.
                string printed = ReadUntil(printer, "Vincita possibile 147");
                // Under the one-byte-per-char reading, è arrives as byte 0x8A; the total 3 is 1
                // plus 2.
                Assert.Contains("1 x Caff\u008a  1\n1 x Cornetto  2\nTotale 3\n", printed);
                Assert.Empty(receipt.Items("listBox1"));
                Assert.False(receipt.Get<Button>("bttScontrino").Enabled);

                TestApp.Form1.TypePort = 1;
                Tap(receipt, "button3");
                receipt.Click("bttScontrino");
                // TypePort is reset before the assert, so a failed check cannot leave the next
                // test printing by name.
                TestApp.Form1.TypePort = 0;
                Assert.Contains("1 x Spremuta  3", File.ReadAllText(Path.Combine(Path.GetTempPath(), "PRT100 Enhanced.prn")));
            }
        }
        finally
        {
            socat.Kill();
            Directory.Delete(folder, true);
            Globals.strPortName = "COM1";
        }
    }

    // The receipt's bytes as the printer gets them, one char per byte.
    private static string ReadUntil(FileStream printer, string end)
    {
        StringBuilder text = new StringBuilder();
        byte[] buffer = new byte[1024];
        // One deadline covers all reads, so the whole receipt must arrive within ten seconds.
        DateTime deadline = DateTime.Now.AddSeconds(10);
        while (!text.ToString().Contains(end) && DateTime.Now < deadline)
        {
            Task<int> read = printer.ReadAsync(buffer, 0, buffer.Length);
            // A read that has not finished by the deadline ends the loop.
            if (!read.Wait(deadline - DateTime.Now))
                break;
            text.Append(Encoding.GetEncoding(28591).GetString(buffer, 0, read.Result));
        }
        return text.ToString();
    }

    [Fact]
    public void GetPortListFindsNoPortOfAMissingType()
    {
        string[] ports = new string[10];
        uint count = 5;
        // Asking for a port type that is not there sets count to 0 and leaves every array slot
        // null.
        Assert.Equal(PortCommError.ERROR_DEVICE_NOT_FOUND, Globals.NetPortCommObj.GetPortList(PortTypes.Parallel, null, ports, ref count));
        Assert.Equal(0u, count);
        Assert.All(ports, Assert.Null);
    }
}
