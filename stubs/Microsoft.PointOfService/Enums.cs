// Stand-in for the enums of the POS for .NET library (Microsoft.PointOfService), which no registry
// serves: only the types that CO_UPOSPrinter and POSPrinterTest use, with the UnifiedPOS values.
using System;

namespace Microsoft.PointOfService
{
    public enum ErrorCode
    {
        Success = 0, Closed = 101, Claimed = 102, NotClaimed = 103, NoService = 104, Disabled = 105,
        Illegal = 106, NoHardware = 107, Offline = 108, NoExist = 109, Exists = 110, Failure = 111,
        Timeout = 112, Busy = 113, Extended = 114, Deprecated = 115
    }

    public enum ControlState { Closed = 1, Idle = 2, Busy = 3, Error = 4 }

    public enum HealthCheckLevel { Internal = 1, External = 2, Interactive = 3 }

    public enum ErrorLocus { Output = 1, Input = 2, InputData = 3 }

    public enum ErrorResponse { Retry = 11, Clear = 12, ContinueInput = 13 }

    public enum PowerReporting { None = 0, Standard = 1, Advanced = 2 }

    public enum PowerNotification { Disabled = 0, Enabled = 1 }

    public enum PowerState { Unknown = 2000, Online = 2001, Off = 2002, Offline = 2003, OffOffline = 2004 }

    public enum CompareFirmwareResult { Older = 1, Same = 2, Newer = 3, Different = 4, Unknown = 5 }

    /// <summary>
    /// Here DeviceType is an enum with a single member. In POS for .NET it is a class of string
    /// constants, and GetDevices and DeviceInfo.Type take and give those strings.
    /// </summary>
    public enum DeviceType { PosPrinter }

    public enum StatisticCategories { All, Manufacturer, UnifiedPos }

    [Flags]
    public enum PrinterStation { None = 0, Journal = 1, Receipt = 2, Slip = 4 }

    public enum MapMode { Dots = 1, Twips = 2, English = 3, Metric = 4 }

    public enum PageModePrintControl { PageMode = 1, PrintSave = 2, Normal = 3, Cancel = 4 }

    public enum PageModePrintDirection { LeftToRight = 1, BottomToTop = 2, RightToLeft = 3, TopToBottom = 4 }

    [Flags]
    public enum PageModeDescriptors { None = 0, Bitmap = 1, Barcode = 2, BarcodeRotate = 4, BitmapRotate = 8, Opaque = 16, Rectangle = 32 }

    public enum PrinterTransactionControl { Transaction = 11, Normal = 12 }

    /// <summary>
    /// This stub lists only nine symbologies, while POS for .NET's enum defines many more.
    /// </summary>
    public enum BarCodeSymbology
    {
        Upca = 101, Upce = 102, EanJan8 = 103, EanJan13 = 104, Itf = 106, Codabar = 107, Code39 = 108,
        Code93 = 109, Code128 = 110
    }

    public enum BarCodeTextPosition { None = -11, Above = -12, Below = -13 }

    [Flags]
    public enum PrintRotation { Normal = 0x0001, Right90 = 0x0101, Left90 = 0x0102, Rotate180 = 0x0103, Barcode = 0x1000, Bitmap = 0x2000 }

    public enum Rotation { Normal = 0x0001, Right90 = 0x0101, Left90 = 0x0102, Rotate180 = 0x0103 }

    public enum PrinterErrorLevel { None = 1, Recoverable = 2, Fatal = 3 }

    public enum PrinterSide { Unknown = 0, Side1 = 1, Side2 = 2, Opposite = 3 }

    public enum PrinterLogoLocation { Top = 1, Bottom = 2 }

    [Flags]
    public enum PrinterMarkFeeds { None = 0, ToTakeUp = 1, ToCutter = 2, ToCurrentTopOfForm = 4, ToNextTopOfForm = 8 }

    public enum PrinterCartridgeNotify { Disabled = 0, Enabled = 1 }

    public enum CharacterSetCapability { Numeric = 0, Alpha = 1, Kana = 10, Kanji = 11, Unicode = 997, Ascii = 998 }

    [Flags]
    public enum PrinterColors { None = 0, Primary = 1 }

    [Flags]
    public enum PrinterCartridgeSensors { None = 0, Removed = 1, Empty = 2, HeadCleaning = 4, NearEnd = 8 }

    public enum PrinterCartridgeStates { Ok = 0, Unknown = 0x10000000 }
}
