// Stand-in for the POS for .NET library (Microsoft.PointOfService): the PosPrinter base class,
// every member of which a control object such as CO_UPOSPrinter overrides.
using System;
using System.Drawing;

namespace Microsoft.PointOfService
{
    /// <summary>
    /// This stub has no base class. In POS for .NET, PosPrinter derives from PosCommon, which
    /// declares the members shared by every device class: Open, Close, Claim, Release,
    /// DeviceEnabled, State, CheckHealth, DirectIO, the power properties and the statistics and
    /// firmware methods. Code that holds a printer as a PosCommon compiles against the library but
    /// not against this stub.
    /// </summary>
    public abstract class PosPrinter
    {
        /// <summary>
        /// The stub declares only the bar code alignments. The POS for .NET class also has bitmap
        /// alignment constants, such as PrinterBitmapAsIs, which are absent here.
        /// </summary>
        public const int PrinterBarCodeLeft = -1;
        public const int PrinterBarCodeCenter = -2;
        public const int PrinterBarCodeRight = -3;

        public abstract event DirectIOEventHandler DirectIOEvent;
        public abstract event DeviceErrorEventHandler ErrorEvent;
        public abstract event OutputCompleteEventHandler OutputCompleteEvent;
        public abstract event StatusUpdateEventHandler StatusUpdateEvent;
        public abstract bool AsyncMode { get; set; }
        public abstract bool CapCompareFirmwareVersion { get; }
        public abstract bool CapConcurrentJrnRec { get; }
        public abstract bool CapConcurrentJrnSlp { get; }
        public abstract bool CapConcurrentPageMode { get; }
        public abstract bool CapConcurrentRecSlp { get; }
        public abstract bool CapCoverSensor { get; }
        public abstract bool CapJrn2Color { get; }
        public abstract bool CapJrnBold { get; }
        public abstract bool CapJrnDHigh { get; }
        public abstract bool CapJrnDWide { get; }
        public abstract bool CapJrnDWideDHigh { get; }
        public abstract bool CapJrnEmptySensor { get; }
        public abstract bool CapJrnItalic { get; }
        public abstract bool CapJrnNearEndSensor { get; }
        public abstract bool CapJrnPresent { get; }
        public abstract bool CapJrnUnderline { get; }
        public abstract bool CapMapCharacterSet { get; }
        public abstract bool CapRec2Color { get; }
        public abstract bool CapRecBarCode { get; }
        public abstract bool CapRecBitmap { get; }
        public abstract bool CapRecBold { get; }
        public abstract bool CapRecDHigh { get; }
        public abstract bool CapRecDWide { get; }
        public abstract bool CapRecDWideDHigh { get; }
        public abstract bool CapRecEmptySensor { get; }
        public abstract bool CapRecItalic { get; }
        public abstract bool CapRecLeft90 { get; }
        public abstract bool CapRecNearEndSensor { get; }
        public abstract bool CapRecPageMode { get; }
        public abstract bool CapRecPaperCut { get; }
        public abstract bool CapRecPresent { get; }
        public abstract bool CapRecRight90 { get; }
        public abstract bool CapRecRotate180 { get; }
        public abstract bool CapRecStamp { get; }
        public abstract bool CapRecUnderline { get; }
        public abstract bool CapSlp2Color { get; }
        public abstract bool CapSlpBarCode { get; }
        public abstract bool CapSlpBitmap { get; }
        public abstract bool CapSlpBold { get; }
        public abstract bool CapSlpBothSidesPrint { get; }
        public abstract bool CapSlpDHigh { get; }
        public abstract bool CapSlpDWide { get; }
        public abstract bool CapSlpDWideDHigh { get; }
        public abstract bool CapSlpEmptySensor { get; }
        public abstract bool CapSlpFullSlip { get; }
        public abstract bool CapSlpItalic { get; }
        public abstract bool CapSlpLeft90 { get; }
        public abstract bool CapSlpNearEndSensor { get; }
        public abstract bool CapSlpPageMode { get; }
        public abstract bool CapSlpPresent { get; }
        public abstract bool CapSlpRight90 { get; }
        public abstract bool CapSlpRotate180 { get; }
        public abstract bool CapSlpUnderline { get; }
        public abstract bool CapStatisticsReporting { get; }
        public abstract bool CapTransaction { get; }
        public abstract bool CapUpdateFirmware { get; }
        public abstract bool CapUpdateStatistics { get; }
        public abstract bool Claimed { get; }
        public abstract bool CoverOpen { get; }
        public abstract bool DeviceEnabled { get; set; }
        public abstract bool FlagWhenIdle { get; set; }
        public abstract bool FreezeEvents { get; set; }
        public abstract bool JrnEmpty { get; }
        public abstract bool JrnLetterQuality { get; set; }
        public abstract bool JrnNearEnd { get; }
        public abstract bool MapCharacterSet { get; set; }
        public abstract bool RecEmpty { get; }
        public abstract bool RecLetterQuality { get; set; }
        public abstract bool RecNearEnd { get; }
        public abstract bool SlpEmpty { get; }
        public abstract bool SlpLetterQuality { get; set; }
        public abstract bool SlpNearEnd { get; }
        public abstract void BeginInsertion(int timeout);
        public abstract void BeginRemoval(int timeout);
        public abstract CharacterSetCapability CapCharacterSet { get; }
        public abstract PrinterCartridgeSensors CapJrnCartridgeSensor { get; }
        public abstract PrinterColors CapJrnColor { get; }
        public abstract PowerReporting CapPowerReporting { get; }
        public abstract PrinterCartridgeSensors CapRecCartridgeSensor { get; }
        public abstract PrinterColors CapRecColor { get; }
        public abstract PrinterMarkFeeds CapRecMarkFeed { get; }
        public abstract PrinterCartridgeSensors CapSlpCartridgeSensor { get; }
        public abstract PrinterColors CapSlpColor { get; }
        public abstract PrinterCartridgeNotify CartridgeNotify { get; set; }
        public abstract void ChangePrintSide(PrinterSide side);
        public abstract int CharacterSet { get; set; }
        public abstract int[] CharacterSetList { get; }
        public abstract string CheckHealth(HealthCheckLevel level);
        public abstract string CheckHealthText { get; }
        public abstract void Claim(int timeout);
        public abstract void ClearOutput();
        public abstract void ClearPrintArea();
        public abstract void Close();
        public abstract CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName);
        public abstract void CutPaper(int percentage);
        public abstract string DeviceDescription { get; }
        public abstract string DeviceName { get; }
        public abstract DirectIOData DirectIO(int command, int data, Object obj);
        public abstract void EndInsertion();
        public abstract void EndRemoval();
        public abstract PrinterErrorLevel ErrorLevel { get; }
        public abstract PrinterStation ErrorStation { get; }
        public abstract string ErrorString { get; }
        public abstract string[] FontTypefaceList { get; }
        public abstract PrinterCartridgeStates JrnCartridgeState { get; }
        public abstract PrinterColors JrnCurrentCartridge { get; set; }
        public abstract int JrnLineChars { get; set; }
        public abstract int[] JrnLineCharsList { get; }
        public abstract int JrnLineHeight { get; set; }
        public abstract int JrnLineSpacing { get; set; }
        public abstract int JrnLineWidth { get; }
        public abstract MapMode MapMode { get; set; }
        public abstract void MarkFeed(PrinterMarkFeeds type);
        public abstract void Open();
        public abstract int OutputId { get; }
        public abstract Point PageModeArea { get; }
        public abstract PageModeDescriptors PageModeDescriptor { get; }
        public abstract int PageModeHorizontalPosition { get; set; }
        public abstract void PageModePrint(PageModePrintControl control);
        public abstract Rectangle PageModePrintArea { get; set; }
        public abstract PageModePrintDirection PageModePrintDirection { get; set; }
        public abstract PrinterStation PageModeStation { get; set; }
        public abstract int PageModeVerticalPosition { get; set; }
        public abstract PowerNotification PowerNotify { get; set; }
        public abstract PowerState PowerState { get; }
        public abstract void PrintBarCode(PrinterStation station, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition);
        public abstract void PrintBitmap(PrinterStation station, string fileName, int width, int alignment);
        public abstract void PrintImmediate(PrinterStation station, string data);
        public abstract void PrintNormal(PrinterStation station, string data);
        public abstract void PrintTwoNormal(PrinterStation station, string data1, string data2);
        public abstract Rotation[] RecBarCodeRotationList { get; }
        public abstract Rotation[] RecBitmapRotationList { get; }
        public abstract PrinterCartridgeStates RecCartridgeState { get; }
        public abstract PrinterColors RecCurrentCartridge { get; set; }
        public abstract int RecLineChars { get; set; }
        public abstract int[] RecLineCharsList { get; }
        public abstract int RecLineHeight { get; set; }
        public abstract int RecLineSpacing { get; set; }
        public abstract int RecLinesToPaperCut { get; }
        public abstract int RecLineWidth { get; }
        public abstract int RecSidewaysMaxChars { get; }
        public abstract int RecSidewaysMaxLines { get; }
        public abstract void Release();
        public abstract void ResetStatistic(string statistic);
        public abstract void ResetStatistics();
        public abstract void ResetStatistics(StatisticCategories statistics);
        public abstract void ResetStatistics(string[] statistics);
        public abstract string RetrieveStatistic(string statistic);
        public abstract string RetrieveStatistics();
        public abstract string RetrieveStatistics(StatisticCategories statistics);
        public abstract string RetrieveStatistics(string[] statistics);
        public abstract void RotatePrint(PrinterStation station, PrintRotation rotation);
        public abstract Rotation RotateSpecial { get; set; }
        public abstract string ServiceObjectDescription { get; }
        public abstract Version ServiceObjectVersion { get; }
        public abstract void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment);
        public abstract void SetLogo(PrinterLogoLocation location, string data);
        public abstract Rotation[] SlpBarCodeRotationList { get; }
        public abstract Rotation[] SlpBitmapRotationList { get; }
        public abstract PrinterCartridgeStates SlpCartridgeState { get; }
        public abstract PrinterColors SlpCurrentCartridge { get; set; }
        public abstract int SlpLineChars { get; set; }
        public abstract int[] SlpLineCharsList { get; }
        public abstract int SlpLineHeight { get; set; }
        public abstract int SlpLinesNearEndToEnd { get; }
        public abstract int SlpLineSpacing { get; set; }
        public abstract int SlpLineWidth { get; }
        public abstract int SlpMaxLines { get; }
        public abstract PrinterSide SlpPrintSide { get; }
        public abstract int SlpSidewaysMaxChars { get; }
        public abstract int SlpSidewaysMaxLines { get; }
        public abstract ControlState State { get; }
        public abstract void TransactionPrint(PrinterStation station, PrinterTransactionControl control);
        public abstract void UpdateFirmware(string firmwareFileName);
        public abstract void UpdateStatistic(string name, Object value);
        public abstract void UpdateStatistics(Statistic[] statistics);
        public abstract void UpdateStatistics(StatisticCategories statistics, Object value);
        public abstract void ValidateData(PrinterStation station, string data);    }
}
