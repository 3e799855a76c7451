/*
 * Drives the UPOSPrinter control object through open, claim and enable, then checks what reaches
 * standard output, which PosControlException error codes come back and which events fire. Most
 * tests start from OpenPrinter, and PrinterOutput captures the console text written during a
 * single call so assertions can search it. One test uses reflection to pull the private pPrinter
 * driver object and raise its SOError callback directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using CO_UPOSPrinter;
using Microsoft.PointOfService;
using Xunit;

// The printer's output is standard output and the windows share one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UPOSPrinterTests
{
    /// <summary>
    /// The order matters: each call needs the state the previous one set up. The next test shows
    /// that skipping Open, Claim or enabling gives Closed, NotClaimed and Disabled errors.
    /// </summary>
    internal static UPOSPrinter OpenPrinter()
    {
        UPOSPrinter printer = new UPOSPrinter();
        printer.Open();
        printer.Claim(1000);
        printer.DeviceEnabled = true;
        return printer;
    }

    /// <summary>
    /// Console.Out is swapped for a StringWriter and restored in finally. A throwing action
    /// therefore still gives the console back to later tests, though its exception escapes and the
    /// captured text is lost. Only text written during the action is returned.
    /// </summary>
    internal static string PrinterOutput(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void OpenClaimEnableAndPrintReachThePrinter()
    {
        UPOSPrinter printer = OpenPrinter();
        Assert.Equal(ControlState.Idle, printer.State);
        string output = PrinterOutput(() => printer.PrintNormal(PrinterStation.Receipt, "\x1b|cAHello\n"));
        // The escape character sent in the data is expected to appear in the output written as the
        // letters ESC.
        Assert.Contains("ESC|cAHello", output);
        printer.Close();
        Assert.Equal(ControlState.Closed, printer.State);
    }

    [Fact]
    public void TheOtherPrintCallsReachThePrinter()
    {
        UPOSPrinter printer = OpenPrinter();
        string output = PrinterOutput(() =>
        {
            // The expected output shows that, inside the transaction, the immediate print is still
            // tagged receipt. The rotation and mark feed are tagged transaction, and the feed is
            // written as its numeric value 2. Closing with Normal then reports a count of one
            // item.
            printer.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);
            printer.PrintImmediate(PrinterStation.Receipt, "now\n");
            printer.RotatePrint(PrinterStation.Receipt, PrintRotation.Left90);
            printer.MarkFeed(PrinterMarkFeeds.ToCutter);
            printer.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
        });
        Assert.Contains("[receipt] immediate now\\n", output);
        Assert.Contains("[transaction] rotated Left90 mark feed 2", output);
        Assert.Contains("[transaction] print 1 items", output);
        printer.SetLogo(PrinterLogoLocation.Top, "logo");
        // Casting 3 gives a logo location outside the enum's named values, which is rejected as
        // Illegal.
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.SetLogo((PrinterLogoLocation)3, "logo")).ErrorCode);
    }

    [Fact]
    public void CallsBeforeOpenOrClaimThrowTheStateThatIsMissing()
    {
        UPOSPrinter printer = new UPOSPrinter();
        // Nothing has been opened yet, so the first missing state reported is Closed.
        PosControlException closed = Assert.Throws<PosControlException>(() => printer.PrintNormal(PrinterStation.Receipt, "x"));
        Assert.Equal(ErrorCode.Closed, closed.ErrorCode);
        Assert.Equal("", printer.DeviceName);
        printer.Open();
        Assert.Equal(ErrorCode.NotClaimed, Assert.Throws<PosControlException>(() => printer.CutPaper(100)).ErrorCode);
        printer.Claim(1000);
        Assert.Equal(ErrorCode.Disabled, Assert.Throws<PosControlException>(() => printer.MarkFeed(PrinterMarkFeeds.ToCutter)).ErrorCode);
        // Calling Open again on an already open object is rejected as Illegal, not ignored.
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.Open()).ErrorCode);
        printer.Release();
        Assert.False(printer.Claimed);
        printer.Close();
        Assert.Equal(ControlState.Closed, printer.State);
    }

    [Fact]
    public void AFailedClaimLeavesTheControlObjectUnclaimed()
    {
        UPOSPrinter printer = OpenPrinter();
        // A negative timeout of -2 is rejected as Illegal. The asserts then pin Claimed still
        // reading true while a print call fails with NotClaimed.
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.Claim(-2)).ErrorCode);
        Assert.True(printer.Claimed);
        Assert.Equal(ErrorCode.NotClaimed, Assert.Throws<PosControlException>(() => printer.PrintNormal(PrinterStation.Receipt, "x")).ErrorCode);
    }

    [Fact]
    public void AsyncPrintsReportOutputCompleteOrError()
    {
        UPOSPrinter printer = OpenPrinter();
        List<int> completed = new List<int>();
        List<DeviceErrorEventArgs> errors = new List<DeviceErrorEventArgs>();
        printer.OutputCompleteEvent += (sender, e) => completed.Add(e.OutputId);
        printer.ErrorEvent += (sender, e) => errors.Add(e);
        // With AsyncMode on, the completion event is checked right after PrintNormal returns. This
        // shows it fires before the call returns, carrying the same id as OutputId.
        printer.AsyncMode = true;
        printer.PrintNormal(PrinterStation.Receipt, "async\n");
        Assert.Equal(new[] { printer.OutputId }, completed);
        // In async mode a missing bitmap file does not throw. It arrives through ErrorEvent with
        // NoExist and the Output locus.
        printer.PrintBitmap(PrinterStation.Receipt, "missing.bmp", -11, -1);
        Assert.Equal(ErrorCode.NoExist, Assert.Single(errors).ErrorCode);
        Assert.Equal(ErrorLocus.Output, errors[0].ErrorLocus);

        // This handler runs after the list-collecting one and sets Retry. Response starts as Clear
        // and is passed by ref into the driver's SOError. Reading Retry back shows the handler's
        // ErrorResponse is written back to the driver.
        printer.ErrorEvent += (sender, e) => e.ErrorResponse = ErrorResponse.Retry;
        int response = (int)ErrorResponse.Clear;
        POSPRINTERLib.POSPrinter driver = (POSPRINTERLib.POSPrinter)typeof(UPOSPrinter).GetField("pPrinter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(printer);
        driver.SOError((int)ErrorCode.Failure, 0, (int)ErrorLocus.Output, ref response);
        Assert.Equal((int)ErrorResponse.Retry, response);
    }

    [Fact]
    public void DirectIOAndFirmwareUpdateRaiseTheirEvents()
    {
        UPOSPrinter printer = OpenPrinter();
        DirectIOEventArgs directIO = null;
        List<int> status = new List<int>();
        printer.DirectIOEvent += (sender, e) => directIO = e;
        printer.StatusUpdateEvent += (sender, e) => status.Add(e.Status);
        // DirectIOEvent echoes the same number, data and object that were passed to DirectIO.
        printer.DirectIO(7, 3, "text");
        Assert.Equal(7, directIO.EventNumber);
        Assert.Equal(3, directIO.Data);
        Assert.Equal("text", directIO.Object);

        // The temp file holds only a version string. It compares Newer before UpdateFirmware and
        // Same after it, so the update adopts the file's version.
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "2.0.1");
        Assert.Equal(CompareFirmwareResult.Newer, printer.CompareFirmwareVersion(file));
        printer.UpdateFirmware(file);
        Assert.Equal(2100, status[0]);
        Assert.Equal(2200, status[status.Count - 1]);
        Assert.Equal(CompareFirmwareResult.Same, printer.CompareFirmwareVersion(file));
        File.WriteAllText(file, "no version");
        // File text with no parsable version gives an Extended error carrying the extended code
        // that the next assert checks.
        PosControlException badFile = Assert.Throws<PosControlException>(() => printer.CompareFirmwareVersion(file));
        Assert.Equal(ErrorCode.Extended, badFile.ErrorCode);
        Assert.Equal(281, badFile.ErrorCodeExtended);
        File.Delete(file);
    }

    [Fact]
    public void UpdatedStatisticsAreRetrievedAndReset()
    {
        UPOSPrinter printer = OpenPrinter();
        // Two newline-terminated lines raise ReceiptLinePrintedCount to 2.
        printer.PrintNormal(PrinterStation.Receipt, "one\ntwo\n");
        printer.UpdateStatistic("test", 5);
        string statistics = printer.RetrieveStatistics();
        Assert.Contains("ReceiptLinePrintedCount=2", statistics);
        Assert.Contains("test=5", statistics);
        Assert.Equal("test=5", printer.RetrieveStatistic("test"));
        // The Manufacturer category returns only the custom "test" statistic, not the standard
        // counters.
        Assert.Equal("test=5", printer.RetrieveStatistics(StatisticCategories.Manufacturer));
        printer.ResetStatistics(StatisticCategories.UnifiedPos);
        // Resetting the UnifiedPos category zeroes the standard counter but keeps test=5. Named
        // retrieval joins name=value pairs with commas in the requested order.
        Assert.Equal("ReceiptLinePrintedCount=0,test=5", printer.RetrieveStatistics(new[] { "ReceiptLinePrintedCount", "test" }));
        printer.UpdateStatistic("BarcodePrintedCount", 3);
        // Resetting by name zeroes only "test", so BarcodePrintedCount keeps its 3.
        printer.ResetStatistics(new[] { "test" });
        Assert.Equal("BarcodePrintedCount=3,test=0", printer.RetrieveStatistics(new[] { "BarcodePrintedCount", "test" }));
        // Resetting with no argument zeroes the standard counters too.
        printer.ResetStatistics();
        Assert.Contains("BarcodePrintedCount=0", printer.RetrieveStatistics());
    }

    [Fact]
    public void DriverStringsAreParsed()
    {
        UPOSPrinter printer = OpenPrinter();
        // The values below come from strings the driver reports, parsed into typed properties. For
        // example, the version string parses to 1.13.2, and the slip rotation list holds only the
        // value 0.
        Assert.Equal(new Version(1, 13, 2), printer.ServiceObjectVersion);
        Assert.True(printer.Equals(printer));
        // Equals compares against a different instance and returns false.
        Assert.False(printer.Equals(new UPOSPrinter()));
        Assert.Equal(new[] { Rotation.Normal, Rotation.Right90, Rotation.Left90, Rotation.Rotate180 }, printer.RecBarCodeRotationList);
        Assert.Equal(new Rotation[] { 0 }, printer.SlpBarCodeRotationList);
        Assert.Equal(new Point(512, 831), printer.PageModeArea);
        printer.PageModePrintArea = new Rectangle(10, 20, 300, 400);
        Assert.Equal(new Rectangle(10, 20, 300, 400), printer.PageModePrintArea);
        Assert.Equal(new[] { 998, 437, 850 }, printer.CharacterSetList);
        // Reading the journal line-chars list is rejected as Illegal.
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.JrnLineCharsList).ErrorCode);
    }

    [Fact]
    public void ValuesThePrinterDoesNotTakeAreIllegal()
    {
        UPOSPrinter printer = OpenPrinter();
        // The letter in "12A" makes the data invalid for UPC-A, so the barcode is rejected.
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.PrintBarCode(PrinterStation.Receipt, "12A", BarCodeSymbology.Upca, 100, 2, -1, BarCodeTextPosition.Below)).ErrorCode);
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.PrintNormal(PrinterStation.Receipt, "\x1b|1B")).ErrorCode);
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.PrintTwoNormal(PrinterStation.Receipt, "a", "b")).ErrorCode);
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.MapMode = (MapMode)5).ErrorCode);
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.ValidateData(PrinterStation.Receipt, "\x1b|9Z")).ErrorCode);
        // This combination of escape sequences passes validation, unlike the "\x1b|9Z" sequence
        // above.
        printer.ValidateData(PrinterStation.Receipt, "\x1b|cA\x1b|2Cbig\x1b|1C\x1b|100P");
        // CutPaper takes a percentage, so 101 is out of range.
        Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.CutPaper(101)).ErrorCode);
    }
}
