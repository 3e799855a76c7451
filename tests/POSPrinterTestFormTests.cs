/*
 * Drives the POS printer test window through FormDriver and checks three outputs: lines in the
 * "List" message box, lines in the "ListEvent" event box, and printer text captured by
 * UPOSPrinterTests.PrinterOutput while clicks run. xUnit makes a new instance of the class for
 * every test, so each test gets its own shown Form1 and disposes it afterwards. Most tests click
 * bOpen first, because most buttons need an opened, claimed and enabled device. The Printer
 * property reads the form's private Printer1 field, so tests can inspect or change the device
 * behind the form's back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.PointOfService;
using POSPrinterTest;
using Xunit;

public class POSPrinterTestFormTests : IDisposable
{
    /// <summary>
    /// FormDriver shows the window in its constructor, so the form's load code has already run
    /// before any test body starts.
    /// </summary>
    private readonly FormDriver tool = new FormDriver(new Form1());

    public void Dispose()
    {
        tool.Dispose();
    }

    /// <summary>
    /// Clicks the named controls in order inside one capture and returns all printer output from
    /// those clicks; callers that only check the message list ignore the result.
    /// </summary>
    private string Run(params string[] buttons)
    {
        return UPOSPrinterTests.PrinterOutput(() => Array.ForEach(buttons, tool.Click));
    }

    private string Messages
    {
        // Joined with "\n", so Assert.Contains can match part of any single line.
        get { return string.Join("\n", tool.Items("List")); }
    }

    private string Events
    {
        get { return string.Join("\n", tool.Items("ListEvent")); }
    }

    private CO_UPOSPrinter.UPOSPrinter Printer
    {
        // Read through reflection on every use, so it always gives the form's current printer
        // object.
        get { return tool.Get<CO_UPOSPrinter.UPOSPrinter>("Printer1"); }
    }

    [Fact]
    public void StartShowsTheControlObjectAndTheClosedState()
    {
        Assert.Equal("PRT100 .Net UPOS control object", tool.Get<TextBox>("tbCODescription").Text);
        Assert.Equal("1.1.13", tool.Get<TextBox>("tbCOVersion").Text);
        // Orange marks the closed state; after bOpen the same button turns light green, and after
        // Close it is orange again.
        Assert.Equal(Color.Orange, tool.Get<Button>("rsOnOff").BackColor);
        Assert.False(tool.Get<Button>("PrintButton").Enabled);
    }

    [Fact]
    public void OpenClaimsAndEnablesThenReleaseCloseAndExit()
    {
        // One click on bOpen opens, claims and enables the device, as the claim header and
        // DeviceEnabled check show.
        Run("bOpen");
        Assert.Contains("Open: (0)  SUCCESS", Messages);
        Assert.Contains("-------------- Claim -----------------", Messages);
        Assert.Equal("POS printer service object stand-in", tool.Get<TextBox>("tbSODescription").Text);
        Assert.Equal("1.13.2", tool.Get<TextBox>("tbSOVersion").Text);
        Assert.Equal("PRT100Device", tool.Get<TextBox>("tbDEVName").Text);
        Assert.True(Printer.DeviceEnabled);
        Assert.Equal(Color.LightGreen, tool.Get<Button>("rsOnOff").BackColor);

        Run("Release");
        Assert.Contains("Release: (0)  SUCCESS", Messages);
        Run("CloseButton");
        Assert.Contains("Close: (0)  SUCCESS", Messages);
        Assert.Equal(Color.Orange, tool.Get<Button>("rsOnOff").BackColor);
        Assert.Equal(" ", tool.Get<TextBox>("tbDEVName").Text);

        // Clicking exit right after a fresh open must leave the printer closed.
        Run("bOpen", "exit");
        Assert.Equal(ControlState.Closed, Printer.State);
    }

    [Fact]
    public void CloseOnADeviceThatIsNoLongerOpenIsLogged()
    {
        Run("bOpen");
        // Closing the device directly makes the form's own Close fail with CLOSED; the failure is
        // logged and the state button still turns orange.
        Printer.Close();
        Run("CloseButton");
        Assert.Contains("The PosControlException with ErrorCode CLOSED was thrown", Messages);
        Assert.Equal(Color.Orange, tool.Get<Button>("rsOnOff").BackColor);
    }

    [Fact]
    public void AClickThatNeedsAnOpenDeviceIsLoggedWhileClosed()
    {
        // With no open device, the demonstration logs the CLOSED error and then a hint to check
        // the connection.
        Run("bPageModeTest");
        Assert.Contains("The PosControlException with ErrorCode CLOSED was thrown", Messages);
        Assert.Contains("CHECK IF THE PRINTER IS CONNECTED!", Messages);
    }

    [Fact]
    public void PrintAndTransactionPrint()
    {
        Run("bOpen");
        // The doubled backslash means the captured output holds a backslash followed by n, not a
        // line break.
        Assert.Contains("[receipt] ESC|cAESC|2COPOS POSPrinterESC|1C\\nvia Microsoft.NET", Run("PrintButton"));
        Assert.Contains("Print: (0)  SUCCESS", Messages);
        // All three steps share one capture, so the transaction start, the queued text and the
        // print of one item are looked for in the same output.
        string output = UPOSPrinterTests.PrinterOutput(() =>
        {
            tool.Check("rbTransactionPrint");
            tool.Click("PrintButton");
            tool.Check("rbNormalPrint");
        });
        Assert.Contains("[transaction] start", output);
        Assert.Contains("[transaction] ESC|cA", output);
        Assert.Contains("[transaction] print 1 items", output);
        Assert.Contains("Command added to transaction list", Messages);
    }

    [Fact]
    public void CheckHealthLogsItsText()
    {
        Run("bOpen", "checkhealt");
        Assert.Contains("CheckHealth: (External HCheck: Successful)", Messages);
    }

    [Fact]
    public void BarcodeIsPrintedWithTheChosenRotation()
    {
        Run("bOpen");
        tool.Check("rbCODE39");
        tool.Check("rbWidth4");
        tool.Check("rbCenter");
        tool.Check("rbAbove");
        tool.Check("rb90");
        // With rotate print checked, the barcode is printed between a rotate to Right90 and a
        // rotate back to Normal, so later printing is not left rotated.
        tool.Get<CheckBox>("cbRotateprint").Checked = true;
        string output = Run("printBarCode");
        Assert.Contains("rotate Right90 barcode", output);
        Assert.Contains("rotated Right90 barcode Code 39 \"12 CODE 39 45\" height", output);
        Assert.Contains("width 4 alignment -2 text above", output);
        Assert.Contains("rotate Normal", output);
        Assert.Contains("[receipt] ESC|100P", output);

        // With rotate print off, the printer's RotateSpecial must read Normal after printing, even
        // though rb_90 is chosen.
        tool.Get<CheckBox>("cbRotateprint").Checked = false;
        tool.Check("rb_90");
        Run("printBarCode");
        Assert.Equal(Rotation.Normal, Printer.RotateSpecial);
        Assert.Contains("RotatePrint: (0)  SUCCESS", Messages);
    }

    [Fact]
    public void PropertiesAreRead()
    {
        Run("bOpen", "getProperty", "JRNProperty", "RECProperty", "SLPProperty", "getPageModeProperties");
        Assert.Contains("CharacterSetList\t\t= 998, 437, 850", Messages);
        Assert.Contains("RecBarCodeRotationList\t=  Normal Right90 Left90 Rotate180", Messages);
        Assert.Contains("RecLineCharsList:\t 42, 56", Messages);
        Assert.Contains("SlpBarCodeRotationList\t=  bitmap printing not supported", Messages);
        // Slip lists come back as the ILLEGAL code (106) or a not-supported note instead of
        // values.
        Assert.Contains("SlpLineCharsList:\t (106) ILLEGAL", Messages);
        Assert.Contains("PageModeDescriptor\t= 0x0000000F", Messages);
        Assert.Contains("PageModeArea\t\t= {X=512,Y=831}", Messages);
    }

    [Fact]
    public void ClearInputAndStatistics()
    {
        // ClearInput logs two results, one for ClearInput and one for ClearInputProperties.
        Run("bOpen", "PrintButton", "ClearInput", "RetrieveStatistics");
        Assert.Contains("ClearInput: \t(0)  SUCCESS", Messages);
        Assert.Contains("ClearInputProperties: (0)  SUCCESS", Messages);
        Assert.Contains("ReceiptLinePrintedCount=9", Messages);
        Assert.Contains("test=5", Messages);
    }

    [Fact]
    public void PageModeCollectsPageDataLinesAndBarcodes()
    {
        Run("bOpen");
        string output = UPOSPrinterTests.PrinterOutput(() =>
        {
            tool.Check("rbPageModePrint");
            tool.Check("rb90");
            // These boxes feed the page area and position: X 10, width 300, height 200 and
            // horizontal position 5 appear as "10,0,300,200" and "at 5,0", and rb90 shows as
            // direction 4.
            tool.Get<TextBox>("tbX").Text = "10";
            tool.Get<TextBox>("tbWidth").Text = "300";
            tool.Get<TextBox>("tbHeight").Text = "200";
            tool.Get<TextBox>("tbHPos").Text = "5";
            tool.Get<TextBox>("textToPrint").Text = "line";
            tool.Click("bAddPageData");
            tool.Click("bAddLine");
            tool.Click("bAddBarCode");
            // The bitmap path is resolved against the working directory, so Resources/mylogo_1.bmp
            // must be present there.
            tool.ClickAndAnswer("bAddBitmap", Path.GetFullPath("Resources/mylogo_1.bmp"), "Open");
            // A cancelled file dialog must add no bitmap to the page.
            tool.ClickAndAnswer("bAddBitmap", null, "Cancel");
            // Checking rbPageModeSave and then rbPageModeNormal prints the collected items twice,
            // first kept and then leaving page mode, as the two expected lines show.
            tool.Check("rbPageModeSave");
            tool.Check("rbPageModeNormal");
        });
        Assert.Contains("[page mode] enter", output);
        Assert.Contains("[page mode 10,0,300,200 direction 4 at 5,0] line", output);
        Assert.Contains("barcode UPC-A", output);
        Assert.Contains("[page mode] print 3 items, kept", output);
        Assert.Contains("[page mode] print 3 items, leave", output);
        Assert.Contains("Add barcode: (0)  SUCCESS", Messages);
        // Once the form is back in normal mode, the page-mode add buttons are disabled.
        Assert.False(tool.Get<Button>("bAddLine").Enabled);
    }

    [Fact]
    public void TheFixedDemonstrationsPrint()
    {
        Run("bOpen");
        // Each demonstration prints in its own page area; afterwards the map mode is back to Dots
        // and nothing was rejected.
        string output = Run("bPageModeTest", "bBarcodeTest", "bBitmapTest");
        Assert.Contains("direction 4 at 200,200] Rotated right 90 print", output);
        Assert.Contains("[page mode 0,0,7200,7200 direction 2 at 0,0] barcode UPC-A", output);
        Assert.Contains("direction 4 at 0,0] bitmap ", output);
        Assert.Contains("mylogo_1.bmp", output);
        Assert.DoesNotContain("ILLEGAL", Messages);
        Assert.Equal(MapMode.Dots, Printer.MapMode);
    }

    [Fact]
    public void ADemonstrationThatFailsPutsBackThePageTheUnitAndTheDirection()
    {
        Run("bOpen");
        tool.Check("rbDOT");
        tool.Check("rb90");
        // "12A" is not a valid UPC-A value, so the barcode demonstration fails; the page is
        // cancelled and unit, map mode and direction must return to Dots and TopToBottom.
        tool.Get<TextBox>("bcText").Text = "12A";
        Assert.Contains("[page mode] cancel", Run("bBarcodeTest"));
        Assert.Contains("The PosControlException with ErrorCode ILLEGAL was thrown", Messages);
        // The form keeps the chosen unit as the int value of the MapMode.
        Assert.Equal((int)MapMode.Dots, tool.Get<int>("metricState"));
        Assert.Equal(MapMode.Dots, Printer.MapMode);
        Assert.Equal(PageModePrintDirection.TopToBottom, Printer.PageModePrintDirection);

        tool.Get<TextBox>("bcText").Text = "123456789012";
        // A valid barcode but an unreadable position box makes both demonstrations fail on number
        // parsing instead; MapMode is reset to Dots before each run so both start from the same
        // unit.
        tool.Get<TextBox>("tbHPos").Text = "x";
        foreach (string demonstration in new[] { "bBarcodeTest", "bBitmapTest" })
        {
            Printer.MapMode = MapMode.Dots;
            Run(demonstration);
            Assert.Equal((int)MapMode.Dots, tool.Get<int>("metricState"));
            Assert.Equal(MapMode.Dots, Printer.MapMode);
            Assert.Equal(PageModePrintDirection.TopToBottom, Printer.PageModePrintDirection);
        }
        Assert.Contains("exception message = Input string was not in a correct format.", Messages);
    }

    [Fact]
    public void TextInANumberBoxIsLogged()
    {
        Run("bOpen");
        // An empty height box must stop the barcode from printing at all.
        tool.Get<TextBox>("tbBCHeight").Text = "";
        Assert.DoesNotContain("barcode", Run("printBarCode"));
        tool.Check("rbPageModePrint");
        tool.Get<TextBox>("tbX").Text = "x";
        Run("bAddPageData", "bAddBarCode");
        tool.Check("rbTWIPS");
        // Four exception lines are expected, one from each of the empty height print, the two
        // page-mode clicks with X set to "x", and the unit switch; the switch leaves the
        // unreadable text as it was.
        Assert.Equal(4, tool.Items("List").Count(line => line.StartsWith("exception message = ")));
        Assert.Equal("x", tool.Get<TextBox>("tbX").Text);
    }

    [Fact]
    public void BitmapHoldersAreSetPrintedAndCleared()
    {
        string bitmap = Path.GetFullPath("Resources/mylogo_1.bmp");
        Run("bOpen", "bNVOpen");
        // Opening the holder panel resizes gbSetBitmap to 222 by 381 and hides bCompareFW.
        Assert.Equal(new Size(222, 381), tool.Get<GroupBox>("gbSetBitmap").Size);
        Assert.False(tool.Get<Button>("bCompareFW").Visible);
        // List index 2 is holder number 3, which is why LOAD_3, ESC|3B, CLEAR_3 and PRINT_3
        // follow.
        tool.Get<CheckedListBox>("clbBMPList").SetItemChecked(2, true);
        tool.ClickAndAnswer("bSetBitmap", bitmap, "Open");
        Assert.Contains("0 = Printer.SetBitmap(LOAD_3)[0]", Messages);
        Assert.Contains("[receipt] ESC|3B", Run("bPrintBitmap"));
        // Printing a cleared holder is rejected with ILLEGAL.
        Run("bClearBitmap", "bPrintBitmap");
        Assert.Contains("Printer1.SetBitmap(CLEAR_3)(0)  SUCCESS", Messages);
        Assert.Contains("Printer1.PrintNormal(PRINT_3)(106) ILLEGAL", Messages);
        // A second click closes the panel and the button reads "open" again.
        Run("bNVOpen");
        Assert.Equal("open", tool.Get<Button>("bNVOpen").Text);

        tool.Check("rb180");
        string output = UPOSPrinterTests.PrinterOutput(() => tool.ClickAndAnswer("bBitmapPrint", bitmap, "Open"));
        Assert.Contains("rotate Rotate180 bitmap", output);
        Assert.Contains("rotated Rotate180 bitmap " + bitmap, output);
        Assert.NotNull(tool.Get<PictureBox>("pictureBoxBMP").Image);
        // Cancelling the dialog prints no bitmap.
        Assert.DoesNotContain("bitmap", UPOSPrinterTests.PrinterOutput(() => tool.ClickAndAnswer("bBitmapPrint", null, "Cancel")));
    }

    [Fact]
    public void ValidateDataTakesEscTyped()
    {
        Run("bOpen");
        // The text holds ESC spelled out and also the four typed characters backslash, x, 1 and b;
        // both forms must be accepted, while ESC|9Z is rejected.
        tool.Get<TextBox>("tbCommand").Text = "ESC|cA\\x1b|100P";
        Run("bValidateData");
        Assert.Contains("Validate Data: (0)  SUCCESS", Messages);
        tool.Get<TextBox>("tbCommand").Text = "ESC|9Z";
        Run("bValidateData");
        Assert.Contains("The PosControlException with ErrorCode ILLEGAL was thrown", Messages);
    }

    [Fact]
    public void AsyncModeReportsOutputCompleteAndErrorEvents()
    {
        Run("bOpen");
        // The event list is enabled only while cbMode is checked.
        Assert.False(tool.Get<ListBox>("ListEvent").Enabled);
        tool.Get<CheckBox>("cbMode").Checked = true;
        Assert.True(tool.Get<ListBox>("ListEvent").Enabled);
        tool.Get<TextBox>("bcText").Text = "12A";
        // In this mode the print reports OutputComplete with ID 1, and the bad barcode text "12A"
        // arrives as an ErrorEvent whose first number is the ILLEGAL code.
        Run("PrintButton", "printBarCode");
        Assert.Contains("OutputComplete: OutputID = 0x1", Events);
        Assert.Contains("ErrorEvent: 106-0-1-12", Events);
    }

    [Fact]
    public void FirmwareIsComparedAndUpdated()
    {
        string file = Path.GetTempFileName();
        // The temp file holds only a version string, which the compare reads as newer than the
        // device's.
        File.WriteAllText(file, "2.0.0");
        Run("bOpen");
        tool.ClickAndAnswer("bCompareFW", file, "Open");
        Assert.Contains("compareFWVersion: version is newer", Messages);
        // The update needs two answers: Open for the file dialog, then OK for the message that
        // follows.
        UPOSPrinterTests.PrinterOutput(() => tool.ClickAndAnswer("bUpdatefw", file, "Open", "OK"));
        Assert.Contains("StatusUpdate: FW update complete", Events);
        Assert.Contains("UpdateFirmware: (0)  SUCCESS", Messages);
        tool.ClickAndAnswer("bCompareFW", file, "Open");
        Assert.Contains("compareFWVersion: version is the same", Messages);
        // A file with no version text is reported as bad.
        File.WriteAllText(file, "none");
        tool.ClickAndAnswer("bCompareFW", file, "Open");
        Assert.Contains("compareFWVersion: bad firmware file", Messages);
        File.Delete(file);
    }

    [Fact]
    public void TheListsAreCleared()
    {
        Run("bOpen", "PrintButton");
        // An event is added by hand so the clear has something to remove.
        tool.Get<ListBox>("ListEvent").Items.Add("event");
        // lbEvents and lbMessages are labels, so FormDriver raises their click directly rather
        // than through PerformClick.
        tool.Click("lbEvents");
        Assert.Empty(tool.Items("ListEvent"));
        tool.Click("lbMessages");
        Assert.Empty(tool.Items("List"));
        Run("PrintButton", "clearList");
        Assert.Empty(tool.Items("List"));
    }

    [Fact]
    public void TranslateValueConvertsToTheChosenUnit()
    {
        Form1 form = (Form1)tool.Form;
        // The second argument picks the source unit, and the form's chosen unit picks the target:
        // the same calls give 1000 and 2540 at start but 70 and 180 after rbDOT.
        Assert.Equal(1000, form.translateValue(10, 4));
        Assert.Equal(2540, form.translateValue(1, 3));
        Assert.Equal(141, form.translateValue(10, 1));
        Assert.Equal(1270, form.translateValue(720, 2));
        tool.Check("rbDOT");
        Assert.Equal(70, form.translateValue(10, 4));
        Assert.Equal(180, form.translateValue(1, 3));
        tool.Check("rbTWIPS");
        Assert.Equal(566, form.translateValue(10, 4));
    }

    [Fact]
    public void UnitButtonsConvertTheBoxes()
    {
        tool.Check("rbINCH");
        // The width box starts at 60; in inches it becomes 60 / 25.4, about 2.362.
        Assert.Equal(60 / 25.4, double.Parse(tool.Get<TextBox>("tbWidth").Text), 3);
        tool.Check("rbDOT");
        // 425.2 / 2.362 is about 180, so dots are 180 per inch here; the twips value 3401.6 is 8
        // times the dots value.
        Assert.Equal(425.2, double.Parse(tool.Get<TextBox>("tbWidth").Text), 1);
        tool.Check("rbTWIPS");
        Assert.Equal(3401.6, double.Parse(tool.Get<TextBox>("tbWidth").Text), 1);
        tool.Check("rbDOT");
        Assert.Equal(425.2, double.Parse(tool.Get<TextBox>("tbWidth").Text), 1);
        tool.Check("rmMM");
        // The round trip through every unit returns to 60 within three decimals, and metricState
        // ends at 4.
        Assert.Equal(60, double.Parse(tool.Get<TextBox>("tbWidth").Text), 3);
        Assert.Equal(4, tool.Get<int>("metricState"));
    }

    [Fact]
    public void ResultCodesAndRotationsAreNamed()
    {
        Form1 form = (Form1)tool.Form;
        Assert.Equal("(106) ILLEGAL", form.errorToString(106));
        // An unknown code gives an empty string.
        Assert.Equal("", form.errorToString(999));
        string file = Path.GetTempFileName();
        Run("bOpen");
        // Comparing against an empty file throws, leaving an extended code that errorToString
        // shows as 114 with the extended error 281.
        Assert.Throws<PosControlException>(() => Printer.CompareFirmwareVersion(file));
        Assert.Equal("(114) EXTENDED extended error = (281) FIRMWARE_BAD_FILE", form.errorToString(114));
        File.Delete(file);
        // Each name is prefixed by a space, and (Rotation)0 is shown as the not-supported note.
        Assert.Equal(" Normal Left90 bitmap printing not supported",
            tool.Call("rotationArrayToString", (object)new[] { Rotation.Normal, Rotation.Left90, (Rotation)0 }));
    }
}
