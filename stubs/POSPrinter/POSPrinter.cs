// Stand-in for the printer's COM control (POSPRINTERLib.POSPrinter) and the receipt printer behind
// it: there is no COM and no printer here. It keeps the device's state, answers every call with
// the UnifiedPOS result codes, writes what it prints to standard output, one line per call, and
// raises the control's four events through POSPRINTERLib's own event provider and sink helper.
// It is compiled into POSPRINTERLib.dll.
namespace POSPRINTERLib
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text.RegularExpressions;

    public class POSPrinter : _DPOSPrinter, IConnectionPointContainer, IConnectionPoint
    {
        // Result codes, stations and levels of readiness, as UnifiedPOS numbers them.
        private const int Success = 0, Closed = 101, NotClaimed = 103, Disabled = 105, Illegal = 106, NoExist = 109, Extended = 114;
        private const int Receipt = 2;
        private const int NeedOpen = 0, NeedClaim = 1, NeedEnable = 2;
        private const string LogicalDeviceName = "PRT100Device";
        // The receipt's page, in dots of 1/180 inch.
        private const int AreaWidth = 512, AreaHeight = 831;
        private const int BitmapHolders = 20;

        private static readonly Dictionary<int, string> Rotations = new Dictionary<int, string>
        {
            { 0x0001, "Normal" }, { 0x0101, "Right90" }, { 0x0102, "Left90" }, { 0x0103, "Rotate180" }
        };
        private static readonly Dictionary<int, string> Symbologies = new Dictionary<int, string>
        {
            { 101, "UPC-A" }, { 102, "UPC-E" }, { 103, "EAN/JAN-8" }, { 104, "EAN/JAN-13" }, { 106, "ITF" },
            { 107, "Codabar" }, { 108, "Code 39" }, { 109, "Code 93" }, { 110, "Code 128" }
        };
        // The escape sequences it knows: centre, double and normal size, cut n percent, bitmap n.
        private static readonly Regex KnownEscapes = new Regex(@"\x1b\|(cA|[12]C|\d{0,3}P|\d+B)");
        private static readonly Regex BitmapEscape = new Regex(@"\x1b\|(\d+)B");

        private readonly _DPOSPrinterEvents_EventProvider provider;
        private readonly Dictionary<int, _DPOSPrinterEvents> sinks = new Dictionary<int, _DPOSPrinterEvents>();
        private int lastCookie;
        private readonly List<Action> frozenEvents = new List<Action>();

        private bool opened, claimed, enabled;
        private bool asyncMode, freezeEvents, flagWhenIdle, mapCharacterSet, recLetterQuality;
        private int characterSet, cartridgeNotify, powerNotify, mapMode, recLineChars, recLineHeight, recLineSpacing;
        private int rotateSpecial, rotation, errorLevel, errorStation, outputId;
        private string checkHealthText, errorString;
        private bool pageMode, transaction;
        private int pageItems, transactionItems;
        private string pageModePrintArea;
        private int pageModePrintDirection, pageModeHorizontalPosition, pageModeVerticalPosition;
        private string[] bitmaps;
        private Version firmware = new Version(1, 0, 0);
        // The counters it keeps from the start are the category "U_"; names that UpdateStatistics
        // adds are the manufacturer's, "M_".
        private static readonly string[] UnifiedPosStatistics = { "ReceiptLinePrintedCount", "BarcodePrintedCount", "BitmapPrintedCount", "ReceiptPaperCutCount" };
        private readonly Dictionary<string, int> statistics = UnifiedPosStatistics.ToDictionary(name => name, name => 0);

        public POSPrinter()
        {
            provider = new _DPOSPrinterEvents_EventProvider(this);
        }

        #region Events
        public event _DPOSPrinterEvents_DirectIOEventEventHandler DirectIOEvent
        {
            add { provider.add_DirectIOEvent(value); }
            remove { provider.remove_DirectIOEvent(value); }
        }

        public event _DPOSPrinterEvents_ErrorEventEventHandler ErrorEvent
        {
            add { provider.add_ErrorEvent(value); }
            remove { provider.remove_ErrorEvent(value); }
        }

        public event _DPOSPrinterEvents_OutputCompleteEventEventHandler OutputCompleteEvent
        {
            add { provider.add_OutputCompleteEvent(value); }
            remove { provider.remove_OutputCompleteEvent(value); }
        }

        public event _DPOSPrinterEvents_StatusUpdateEventEventHandler StatusUpdateEvent
        {
            add { provider.add_StatusUpdateEvent(value); }
            remove { provider.remove_StatusUpdateEvent(value); }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // An interface other than the event interface gives null here without any error. A
            // real COM container fails that request with CONNECT_E_NOCONNECTION, which comes
            // through interop as a COMException.
            ppCP = riid == typeof(_DPOSPrinterEvents).GUID ? this : null;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // The real control answers EnumConnectionPoints with an enumerator of its connection
            // points. This stub throws NotSupportedException, so a caller can reach the event sink
            // only through FindConnectionPoint.
            throw new NotSupportedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_DPOSPrinterEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_DPOSPrinterEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }

        // The service object's calls that raise the events, on every advised sink.
        public void SODirectIO(int Command, ref int pData, ref string pString)
        {
            foreach (_DPOSPrinterEvents sink in sinks.Values.ToList())
                sink.DirectIOEvent(Command, ref pData, ref pString);
        }

        public void SOError(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            foreach (_DPOSPrinterEvents sink in sinks.Values.ToList())
                sink.ErrorEvent(ResultCode, ResultCodeExtended, ErrorLocus, ref pErrorResponse);
        }

        public void SOOutputComplete(int OutputID)
        {
            foreach (_DPOSPrinterEvents sink in sinks.Values.ToList())
                sink.OutputCompleteEvent(OutputID);
        }

        public void SOStatusUpdate(int Data)
        {
            foreach (_DPOSPrinterEvents sink in sinks.Values.ToList())
                sink.StatusUpdateEvent(Data);
        }

        public int SOProcessID()
        {
            return Process.GetCurrentProcess().Id;
        }

        // Raises an event now, or holds it while FreezeEvents is set.
        private void Raise(Action raise)
        {
            if (freezeEvents)
                frozenEvents.Add(raise);
            else
                raise();
        }
        #endregion

        #region Helpers
        public int ResultCode { get; private set; }
        public int ResultCodeExtended { get; private set; }

        private int Result(int code, int extended = 0)
        {
            ResultCode = code;
            ResultCodeExtended = extended;
            return code;
        }

        // Sets ResultCode for a call that needs the device open, claimed or enabled.
        private bool Ready(int level)
        {
            return Result(!opened ? Closed : level >= NeedClaim && !claimed ? NotClaimed : level >= NeedEnable && !enabled ? Disabled : Success) == Success;
        }

        private T Get<T>(int level, T value)
        {
            return Ready(level) ? value : default(T);
        }

        private string Text(int level, string value)
        {
            return Ready(level) ? value : "";
        }

        // A member of the journal or the slip, which this printer lacks.
        private T Absent<T>(int level)
        {
            if (Ready(level))
                Result(Illegal);
            return default(T);
        }

        private string AbsentText()
        {
            Absent<string>(NeedOpen);
            return "";
        }

        private int Call(int level, bool legal, Action action = null)
        {
            if (Ready(level))
            {
                if (!legal)
                    Result(Illegal);
                else if (action != null)
                    action();
            }
            return ResultCode;
        }

        // Dots of 1/180 inch to the units of MapMode and back.
        private int ToUnits(int dots)
        {
            return mapMode == 2 ? dots * 8 : mapMode == 3 ? dots * 1000 / 180 : mapMode == 4 ? dots * 2540 / 180 : dots;
        }

        private int ToDots(int units)
        {
            return mapMode == 2 ? units / 8 : mapMode == 3 ? units * 180 / 1000 : mapMode == 4 ? units * 180 / 2540 : units;
        }

        private static string Show(string data)
        {
            return data.Replace("\x1b", "ESC").Replace("\n", "\\n");
        }

        private void Line(string text)
        {
            Console.WriteLine(text);
        }

        private string Context()
        {
            string where = pageMode
                ? "[page mode " + pageModePrintArea + " direction " + pageModePrintDirection + " at " + pageModeHorizontalPosition + "," + pageModeVerticalPosition + "] "
                : transaction ? "[transaction] " : "[receipt] ";
            return rotation != 0x0001 ? where + "rotated " + Rotations[rotation] + " " : where;
        }

        // The code of printing data: Illegal for a bitmap holder that is empty.
        private int TextCode(string data)
        {
            foreach (Match m in BitmapEscape.Matches(data))
            {
                int n;
                if (!int.TryParse(m.Groups[1].Value, out n) || n < 1 || n > BitmapHolders || bitmaps[n] == null)
                    return Illegal;
            }
            return Success;
        }

        private static int Lines(string data)
        {
            return data.TrimEnd('\n').Split('\n').Length;
        }

        /// <summary>
        /// A call that prints or moves paper: it writes its line and counts it, to the page in page
        /// mode and to the transaction while one is open. In async mode it takes the next OutputID,
        /// answers Success, and reports the outcome with OutputCompleteEvent or ErrorEvent.
        /// </summary>
        private int Output(int station, int code, string line, string statistic, int count = 1)
        {
            if (!Ready(NeedEnable))
                return ResultCode;
            if (station != Receipt)
                code = Illegal;
            if (code == Success)
            {
                Line(Context() + line);
                statistics[statistic] += count;
                if (pageMode)
                    pageItems++;
                else if (transaction)
                    transactionItems++;
            }
            if (!asyncMode)
                return Result(code);
            int id = ++outputId;
            if (code == Success)
            {
                // In async mode this stub writes the output and raises OutputCompleteEvent or
                // ErrorEvent before the call returns, unless events are frozen. The real control
                // queues the output and raises the event later, after the method has returned.
                Raise(() => SOOutputComplete(id));
            }
            else
            {
                errorLevel = 2;
                errorStation = station;
                errorString = "Output " + id + " failed with " + code;
                Raise(() => { int response = 12; SOError(code, 0, 1, ref response); });
            }
            return Result(Success);
        }

        // Reads a firmware file: NoExist when it is not there, Extended 281 when it holds no version.
        private int FirmwareFile(string file, out Version version)
        {
            version = null;
            if (!File.Exists(file))
                return Result(NoExist);
            if (!Version.TryParse(File.ReadAllText(file).Trim(), out version))
                return Result(Extended, 281);
            return Result(Success);
        }

        private List<string> StatisticNames(string buffer)
        {
            if (buffer == "U_" || buffer == "M_")
                return statistics.Keys.Where(name => UnifiedPosStatistics.Contains(name) == (buffer == "U_")).ToList();
            return string.IsNullOrEmpty(buffer) ? statistics.Keys.ToList() : buffer.Split(',').Select(s => s.Trim()).ToList();
        }
        #endregion

        #region Identification and state
        public string DeviceName
        {
            get { return opened ? LogicalDeviceName : ""; }
        }

        public string DeviceDescription
        {
            get { return opened ? "Receipt printer stand-in, firmware " + firmware : ""; }
        }

        public string ServiceObjectDescription
        {
            get { return opened ? "POS printer service object stand-in" : ""; }
        }

        // Version 1.13.2, encoded as major * 1000000 + minor * 1000 + build.
        public int ServiceObjectVersion
        {
            get { return opened ? 1013002 : 0; }
        }

        public int State
        {
            get { return opened ? 2 : 1; }
        }

        public int Open(string DeviceName)
        {
            if (opened)
                return Result(Illegal);
            if (DeviceName != LogicalDeviceName)
                return Result(NoExist);
            opened = true;
            claimed = enabled = false;
            asyncMode = freezeEvents = flagWhenIdle = recLetterQuality = pageMode = transaction = false;
            mapCharacterSet = true;
            characterSet = 998;
            cartridgeNotify = powerNotify = errorStation = outputId = pageItems = transactionItems = 0;
            mapMode = 1;
            recLineChars = 42;
            recLineHeight = 24;
            recLineSpacing = 30;
            rotateSpecial = rotation = 0x0001;
            errorLevel = 1;
            checkHealthText = errorString = "";
            pageModePrintArea = "0,0,0,0";
            pageModePrintDirection = 1;
            pageModeHorizontalPosition = pageModeVerticalPosition = 0;
            bitmaps = new string[BitmapHolders + 1];
            return Result(Success);
        }

        public int Close()
        {
            if (Ready(NeedOpen))
                opened = claimed = enabled = false;
            return ResultCode;
        }

        public int Claim(int Timeout)
        {
            // A timeout below -1 (wait forever) is not taken.
            return Call(NeedOpen, Timeout >= -1, () => claimed = true);
        }

        public int ClaimDevice(int Timeout)
        {
            return Claim(Timeout);
        }

        public int Release()
        {
            return Call(NeedClaim, true, () => claimed = enabled = false);
        }

        public int ReleaseDevice()
        {
            return Release();
        }

        public bool Claimed
        {
            get { return Get(NeedOpen, claimed); }
        }

        public bool DeviceEnabled
        {
            get { return Get(NeedClaim, enabled); }
            set { Call(NeedClaim, true, () => enabled = value); }
        }

        public bool AsyncMode
        {
            get { return Get(NeedOpen, asyncMode); }
            set { Call(NeedOpen, true, () => asyncMode = value); }
        }

        public bool FlagWhenIdle
        {
            get { return Get(NeedOpen, flagWhenIdle); }
            set { Call(NeedOpen, true, () => flagWhenIdle = value); }
        }

        public bool FreezeEvents
        {
            get { return Get(NeedOpen, freezeEvents); }
            set
            {
                Call(NeedOpen, true, () => freezeEvents = value);
                while (!freezeEvents && frozenEvents.Count > 0)
                {
                    Action raise = frozenEvents[0];
                    frozenEvents.RemoveAt(0);
                    raise();
                }
            }
        }

        public int OutputID
        {
            get { return Get(NeedOpen, outputId); }
        }

        public int PowerNotify
        {
            get { return Get(NeedOpen, powerNotify); }
            set { Call(NeedOpen, value == 0 || value == 1, () => powerNotify = value); }
        }

        public int PowerState
        {
            get { return Get(NeedOpen, powerNotify == 1 && enabled ? 2001 : 2000); }
        }

        public string CheckHealthText
        {
            get { return Text(NeedOpen, checkHealthText); }
        }

        public int ErrorLevel
        {
            get { return Get(NeedOpen, errorLevel); }
        }

        public int ErrorStation
        {
            get { return Get(NeedOpen, errorStation); }
        }

        public string ErrorString
        {
            get { return Text(NeedOpen, errorString); }
        }

        /// <summary>
        /// CoverOpen, RecEmpty and RecNearEnd always read false once the device is enabled. The
        /// real control reports the printer's cover and paper sensors.
        /// </summary>
        public bool CoverOpen
        {
            get { return Get(NeedEnable, false); }
        }

        public bool RecEmpty
        {
            get { return Get(NeedEnable, false); }
        }

        public bool RecNearEnd
        {
            get { return Get(NeedEnable, false); }
        }
        #endregion

        #region Capabilities
        public bool CapCompareFirmwareVersion { get { return Get(NeedOpen, true); } }
        public bool CapUpdateFirmware { get { return Get(NeedOpen, true); } }
        public bool CapStatisticsReporting { get { return Get(NeedOpen, true); } }
        public bool CapUpdateStatistics { get { return Get(NeedOpen, true); } }
        public bool CapTransaction { get { return Get(NeedOpen, true); } }
        public bool CapCoverSensor { get { return Get(NeedOpen, true); } }
        public bool CapMapCharacterSet { get { return Get(NeedOpen, true); } }
        public int CapCharacterSet { get { return Get(NeedOpen, 998); } }
        public int CapPowerReporting { get { return Get(NeedOpen, 1); } }
        public bool CapConcurrentJrnRec { get { return Get(NeedOpen, false); } }
        public bool CapConcurrentJrnSlp { get { return Get(NeedOpen, false); } }
        public bool CapConcurrentRecSlp { get { return Get(NeedOpen, false); } }
        public bool CapConcurrentPageMode { get { return Get(NeedOpen, false); } }

        public bool CapRecPresent { get { return Get(NeedOpen, true); } }
        public bool CapRec2Color { get { return Get(NeedOpen, false); } }
        public bool CapRecBarCode { get { return Get(NeedOpen, true); } }
        public bool CapRecBitmap { get { return Get(NeedOpen, true); } }
        public bool CapRecBold { get { return Get(NeedOpen, true); } }
        public bool CapRecDhigh { get { return Get(NeedOpen, true); } }
        public bool CapRecDwide { get { return Get(NeedOpen, true); } }
        public bool CapRecDwideDhigh { get { return Get(NeedOpen, true); } }
        public bool CapRecEmptySensor { get { return Get(NeedOpen, true); } }
        public bool CapRecItalic { get { return Get(NeedOpen, false); } }
        public bool CapRecLeft90 { get { return Get(NeedOpen, true); } }
        public bool CapRecNearEndSensor { get { return Get(NeedOpen, true); } }
        public bool CapRecPageMode { get { return Get(NeedOpen, true); } }
        public bool CapRecPapercut { get { return Get(NeedOpen, true); } }
        public bool CapRecRight90 { get { return Get(NeedOpen, true); } }
        public bool CapRecRotate180 { get { return Get(NeedOpen, true); } }
        public bool CapRecStamp { get { return Get(NeedOpen, false); } }
        public bool CapRecUnderline { get { return Get(NeedOpen, true); } }
        public int CapRecRuledLine { get { return Get(NeedOpen, 0); } }
        public int CapRecCartridgeSensor { get { return Get(NeedOpen, 0); } }
        public int CapRecColor { get { return Get(NeedOpen, 1); } }
        // Take-up, cutter, current and next top of form.
        public int CapRecMarkFeed { get { return Get(NeedOpen, 15); } }

        public bool CapJrnPresent { get { return Get(NeedOpen, false); } }
        public bool CapJrn2Color { get { return Get(NeedOpen, false); } }
        public bool CapJrnBold { get { return Get(NeedOpen, false); } }
        public bool CapJrnDhigh { get { return Get(NeedOpen, false); } }
        public bool CapJrnDwide { get { return Get(NeedOpen, false); } }
        public bool CapJrnDwideDhigh { get { return Get(NeedOpen, false); } }
        public bool CapJrnEmptySensor { get { return Get(NeedOpen, false); } }
        public bool CapJrnItalic { get { return Get(NeedOpen, false); } }
        public bool CapJrnNearEndSensor { get { return Get(NeedOpen, false); } }
        public bool CapJrnUnderline { get { return Get(NeedOpen, false); } }
        public int CapJrnCartridgeSensor { get { return Get(NeedOpen, 0); } }
        public int CapJrnColor { get { return Get(NeedOpen, 0); } }

        public bool CapSlpPresent { get { return Get(NeedOpen, false); } }
        public bool CapSlp2Color { get { return Get(NeedOpen, false); } }
        public bool CapSlpBarCode { get { return Get(NeedOpen, false); } }
        public bool CapSlpBitmap { get { return Get(NeedOpen, false); } }
        public bool CapSlpBold { get { return Get(NeedOpen, false); } }
        public bool CapSlpBothSidesPrint { get { return Get(NeedOpen, false); } }
        public bool CapSlpDhigh { get { return Get(NeedOpen, false); } }
        public bool CapSlpDwide { get { return Get(NeedOpen, false); } }
        public bool CapSlpDwideDhigh { get { return Get(NeedOpen, false); } }
        public bool CapSlpEmptySensor { get { return Get(NeedOpen, false); } }
        public bool CapSlpFullslip { get { return Get(NeedOpen, false); } }
        public bool CapSlpItalic { get { return Get(NeedOpen, false); } }
        public bool CapSlpLeft90 { get { return Get(NeedOpen, false); } }
        public bool CapSlpNearEndSensor { get { return Get(NeedOpen, false); } }
        public bool CapSlpPageMode { get { return Get(NeedOpen, false); } }
        public bool CapSlpRight90 { get { return Get(NeedOpen, false); } }
        public bool CapSlpRotate180 { get { return Get(NeedOpen, false); } }
        public bool CapSlpUnderline { get { return Get(NeedOpen, false); } }
        public int CapSlpRuledLine { get { return Get(NeedOpen, 0); } }
        public int CapSlpCartridgeSensor { get { return Get(NeedOpen, 0); } }
        public int CapSlpColor { get { return Get(NeedOpen, 0); } }
        #endregion

        #region Receipt settings
        public bool MapCharacterSet
        {
            get { return Get(NeedOpen, mapCharacterSet); }
            set { Call(NeedOpen, true, () => mapCharacterSet = value); }
        }

        public string CharacterSetList
        {
            get { return Text(NeedOpen, "998,437,850"); }
        }

        public int CharacterSet
        {
            get { return Get(NeedEnable, characterSet); }
            set { Call(NeedEnable, CharacterSetList.Split(',').Contains(value.ToString()), () => characterSet = value); }
        }

        public int CartridgeNotify
        {
            get { return Get(NeedOpen, cartridgeNotify); }
            set { Call(NeedOpen, value == 0 || value == 1, () => cartridgeNotify = value); }
        }

        public string FontTypefaceList
        {
            get { return Text(NeedOpen, ""); }
        }

        public bool RecLetterQuality
        {
            get { return Get(NeedEnable, recLetterQuality); }
            set { Call(NeedEnable, true, () => recLetterQuality = value); }
        }

        public int RecCartridgeState
        {
            get { return Get(NeedEnable, 0); }
        }

        public int RecCurrentCartridge
        {
            get { return Get(NeedEnable, 1); }
            set { Call(NeedEnable, value == 1); }
        }

        public string RecLineCharsList
        {
            get { return Text(NeedOpen, "42,56"); }
        }

        public int RecLineChars
        {
            get { return Get(NeedEnable, recLineChars); }
            set { Call(NeedEnable, value > 0 && value <= 56, () => recLineChars = value); }
        }

        public int RecLineHeight
        {
            get { return Get(NeedEnable, ToUnits(recLineHeight)); }
            set { Call(NeedEnable, value > 0, () => recLineHeight = ToDots(value)); }
        }

        public int RecLineSpacing
        {
            get { return Get(NeedEnable, ToUnits(recLineSpacing)); }
            set { Call(NeedEnable, value > 0, () => recLineSpacing = ToDots(value)); }
        }

        public int RecLineWidth
        {
            get { return Get(NeedEnable, ToUnits(AreaWidth)); }
        }

        public int RecLinesToPaperCut
        {
            get { return Get(NeedEnable, 5); }
        }

        // Printed sideways, a line runs along the page's height and the lines stack across its width.
        public int RecSidewaysMaxChars
        {
            get { return Get(NeedEnable, AreaHeight * recLineChars / AreaWidth); }
        }

        public int RecSidewaysMaxLines
        {
            get { return Get(NeedEnable, AreaWidth / recLineSpacing); }
        }

        public string RecBarCodeRotationList
        {
            get { return Text(NeedOpen, "0,R90,L90,180"); }
        }

        public string RecBitmapRotationList
        {
            get { return Text(NeedOpen, "0,R90,L90,180"); }
        }

        public int RotateSpecial
        {
            get { return Get(NeedOpen, rotateSpecial); }
            set { Call(NeedOpen, Rotations.ContainsKey(value), () => rotateSpecial = value); }
        }

        public int MapMode
        {
            get { return Get(NeedOpen, mapMode); }
            set { Call(NeedOpen, value >= 1 && value <= 4, () => mapMode = value); }
        }
        #endregion

        #region Journal and slip, which this printer lacks
        public bool JrnEmpty { get { return Absent<bool>(NeedEnable); } }
        public bool JrnNearEnd { get { return Absent<bool>(NeedEnable); } }
        public bool JrnLetterQuality { get { return Absent<bool>(NeedEnable); } set { Absent<bool>(NeedEnable); } }
        public int JrnCartridgeState { get { return Absent<int>(NeedEnable); } }
        public int JrnCurrentCartridge { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public int JrnLineChars { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public string JrnLineCharsList { get { return AbsentText(); } }
        public int JrnLineHeight { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public int JrnLineSpacing { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public int JrnLineWidth { get { return Absent<int>(NeedEnable); } }

        public bool SlpEmpty { get { return Absent<bool>(NeedEnable); } }
        public bool SlpNearEnd { get { return Absent<bool>(NeedEnable); } }
        public bool SlpLetterQuality { get { return Absent<bool>(NeedEnable); } set { Absent<bool>(NeedEnable); } }
        public int SlpCartridgeState { get { return Absent<int>(NeedEnable); } }
        public int SlpCurrentCartridge { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public int SlpLineChars { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public string SlpLineCharsList { get { return AbsentText(); } }
        public int SlpLineHeight { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public int SlpLineSpacing { get { return Absent<int>(NeedEnable); } set { Absent<int>(NeedEnable); } }
        public int SlpLineWidth { get { return Absent<int>(NeedEnable); } }
        public int SlpLinesNearEndToEnd { get { return Absent<int>(NeedEnable); } }
        public int SlpMaxLines { get { return Absent<int>(NeedEnable); } }
        public int SlpPrintSide { get { return Absent<int>(NeedEnable); } }
        public int SlpSidewaysMaxChars { get { return Absent<int>(NeedEnable); } }
        public int SlpSidewaysMaxLines { get { return Absent<int>(NeedEnable); } }
        public string SlpBarCodeRotationList { get { return AbsentText(); } }

        public int BeginInsertion(int Timeout) { return Call(NeedEnable, false); }
        public int BeginRemoval(int Timeout) { return Call(NeedEnable, false); }
        public int EndInsertion() { return Call(NeedEnable, false); }
        public int EndRemoval() { return Call(NeedEnable, false); }
        public int ChangePrintSide(int Side) { return Call(NeedEnable, false); }
        #endregion

        #region Page mode
        public string PageModeArea
        {
            get { return Text(NeedOpen, ToUnits(AreaWidth) + "," + ToUnits(AreaHeight)); }
        }

        // Bitmap, barcode, rotated barcode and rotated bitmap.
        public int PageModeDescriptor
        {
            get { return Get(NeedOpen, 15); }
        }

        public int PageModeStation
        {
            get { return Get(NeedOpen, Receipt); }
            set { Call(NeedOpen, value == Receipt); }
        }

        public string PageModePrintArea
        {
            get { return Text(NeedOpen, pageModePrintArea); }
            set
            {
                string[] parts = (value ?? "").Split(',');
                int n;
                Call(NeedOpen, parts.Length == 4 && parts.All(p => int.TryParse(p, out n) && n >= 0), () => pageModePrintArea = value);
            }
        }

        public int PageModePrintDirection
        {
            get { return Get(NeedOpen, pageModePrintDirection); }
            set { Call(NeedOpen, value >= 1 && value <= 4, () => pageModePrintDirection = value); }
        }

        public int PageModeHorizontalPosition
        {
            get { return Get(NeedOpen, pageModeHorizontalPosition); }
            set { Call(NeedOpen, value >= 0, () => pageModeHorizontalPosition = value); }
        }

        public int PageModeVerticalPosition
        {
            get { return Get(NeedOpen, pageModeVerticalPosition); }
            set { Call(NeedOpen, value >= 0, () => pageModeVerticalPosition = value); }
        }

        /// <summary>
        /// PageMode enters page mode; PrintSave prints the page and keeps it; Normal prints it and
        /// leaves; Cancel leaves without printing.
        /// </summary>
        public int PageModePrint(int Control)
        {
            return Call(NeedEnable, Control >= 1 && Control <= 4, () =>
            {
                if (Control == 1)
                    Line("[page mode] enter");
                else
                    Line("[page mode] " + (Control == 4 ? "cancel " : "print ") + pageItems + " items" + (Control == 2 ? ", kept" : ", leave"));
                pageMode = Control <= 2;
                if (Control != 2)
                    pageItems = 0;
            });
        }

        public int clearPrintArea()
        {
            return Call(NeedEnable, true, () =>
            {
                Line("[page mode] clear print area of " + pageItems + " items");
                pageItems = 0;
            });
        }
        #endregion

        #region Printing
        public int PrintNormal(int Station, string Data)
        {
            return Output(Station, TextCode(Data), Show(Data), "ReceiptLinePrintedCount", Lines(Data));
        }

        public int PrintTwoNormal(int Stations, string Data1, string Data2)
        {
            // Two stations are needed, and only the receipt is present.
            return Output(Stations, Illegal, "", "ReceiptLinePrintedCount");
        }

        public int PrintImmediate(int Station, string Data)
        {
            if (Ready(NeedEnable) && Result(Station == Receipt ? TextCode(Data) : Illegal) == Success)
            {
                Line("[receipt] immediate " + Show(Data));
                statistics["ReceiptLinePrintedCount"] += Lines(Data);
            }
            return ResultCode;
        }

        public int PrintBarCode(int Station, string Data, int Symbology, int Height, int Width, int Aligment, int TextPostion)
        {
            // UPC, EAN/JAN and ITF (101 to 106) take digits only.
            bool legal = Symbologies.ContainsKey(Symbology) && !string.IsNullOrEmpty(Data)
                && (Symbology > 106 || Data.All(char.IsDigit)) && TextPostion <= -11 && TextPostion >= -13;
            return Output(Station, legal ? Success : Illegal,
                "barcode " + (legal ? Symbologies[Symbology] : "") + " \"" + Data + "\" height " + Height + " width " + Width
                + " alignment " + Aligment + " text " + (TextPostion == -11 ? "none" : TextPostion == -12 ? "above" : "below"),
                "BarcodePrintedCount");
        }

        public int PrintBitmap(int Station, string FileName, int Width, int Aligment)
        {
            return Output(Station, File.Exists(FileName) ? Success : NoExist,
                "bitmap " + FileName + " width " + Width + " alignment " + Aligment, "BitmapPrintedCount");
        }

        public int CutPaper(int Percentage)
        {
            return Output(Receipt, Percentage >= 0 && Percentage <= 100 ? Success : Illegal, "cut " + Percentage + "%", "ReceiptPaperCutCount");
        }

        public int MarkFeed(int Type)
        {
            return Output(Receipt, Type == 1 || Type == 2 || Type == 4 || Type == 8 ? Success : Illegal, "mark feed " + Type, "ReceiptLinePrintedCount");
        }

        public int RotatePrint(int Station, int Rotation)
        {
            // The rotation may carry the barcode (0x1000) and bitmap (0x2000) flags.
            int turn = Rotation & ~0x3000;
            return Call(NeedEnable, Station == Receipt && Rotations.ContainsKey(turn), () =>
            {
                rotation = turn;
                Line("[receipt] rotate " + Rotations[turn] + ((Rotation & 0x1000) != 0 ? " barcode" : "") + ((Rotation & 0x2000) != 0 ? " bitmap" : ""));
            });
        }

        public int TransactionPrint(int Station, int Control)
        {
            return Call(NeedEnable, Station == Receipt && (Control == 11 || Control == 12), () =>
            {
                Line(Control == 11 ? "[transaction] start" : "[transaction] print " + transactionItems + " items");
                transaction = Control == 11;
                transactionItems = 0;
            });
        }

        /// <summary>
        /// Loads bitmap holder BitmapNumber from the file; an empty file name clears it.
        /// </summary>
        public int SetBitmap(int BitmapNumber, int Station, string FileName, int Width, int Aligment)
        {
            if (Call(NeedEnable, Station == Receipt && BitmapNumber >= 1 && BitmapNumber <= BitmapHolders) != Success)
                return ResultCode;
            if (string.IsNullOrEmpty(FileName))
                bitmaps[BitmapNumber] = null;
            else if (File.Exists(FileName))
                bitmaps[BitmapNumber] = FileName;
            else
                Result(NoExist);
            return ResultCode;
        }

        public int SetLogo(int Location, string Data)
        {
            // SetLogo only checks the device state and the location, and ignores Data. The real
            // control stores the data as the top or bottom logo that the logo escape sequences
            // print later.
            return Call(NeedEnable, Location == 1 || Location == 2);
        }

        public int ValidateData(int Station, string Data)
        {
            return Call(NeedOpen, Station == Receipt && !KnownEscapes.Replace(Data ?? "", "").Contains("\x1b|"));
        }
        #endregion

        #region Device calls
        public int CheckHealth(int ErrorLevel)
        {
            return Call(NeedEnable, ErrorLevel >= 1 && ErrorLevel <= 3, () =>
            {
                string level = ErrorLevel == 1 ? "Internal" : ErrorLevel == 2 ? "External" : "Interactive";
                // An interactive health check only writes a line here. The real control shows a
                // dialog to the operator for this level.
                if (ErrorLevel != 1)
                    Line("[receipt] health check " + level);
                checkHealthText = level + " HCheck: Successful";
            });
        }

        public int ClearOutput()
        {
            return Call(NeedClaim, true);
        }

        public int ClearInput()
        {
            return Call(NeedClaim, true);
        }

        public int ClearInputProperties()
        {
            return Call(NeedOpen, true);
        }

        public int DirectIO(int Command, ref int pData, ref string pString)
        {
            if (Ready(NeedEnable))
            {
                // The stub copies pData and pString, raises DirectIOEvent with the copies, and
                // never changes the caller's values. The real control passes the command to the
                // service object, which may return data through both arguments.
                int data = pData;
                string text = pString;
                Raise(() => SODirectIO(Command, ref data, ref text));
            }
            return ResultCode;
        }

        public void AboutBox()
        {
            // AboutBox writes a line to standard output here, where the real control shows a
            // dialog box.
            Line("[about] " + ServiceObjectDescription);
        }

        public int RetrieveStatistics(ref string pStatisticsBuffer)
        {
            List<string> names = StatisticNames(pStatisticsBuffer);
            if (Call(NeedEnable, names.All(statistics.ContainsKey)) == Success)
                pStatisticsBuffer = string.Join(",", names.Select(n => n + "=" + statistics[n]));
            return ResultCode;
        }

        /// <summary>
        /// Takes "name=value" pairs separated by commas; a new name starts a new statistic.
        /// </summary>
        public int UpdateStatistics(string StatisticsBuffer)
        {
            string[][] pairs = (StatisticsBuffer ?? "").Split(',').Select(p => p.Split('=')).ToArray();
            int value;
            return Call(NeedEnable, pairs.All(p => p.Length == 2 && p[0].Trim() != "" && int.TryParse(p[1], out value)), () =>
            {
                foreach (string[] p in pairs)
                    statistics[p[0].Trim()] = int.Parse(p[1]);
            });
        }

        public int ResetStatistics(string StatisticsBuffer)
        {
            List<string> names = StatisticNames(StatisticsBuffer);
            return Call(NeedEnable, names.All(statistics.ContainsKey), () => names.ForEach(n => statistics[n] = 0));
        }

        public int CompareFirmwareVersion(string FirmwareFileName, ref int pResult)
        {
            Version version;
            if (Ready(NeedEnable) && FirmwareFile(FirmwareFileName, out version) == Success)
                pResult = version < firmware ? 1 : version == firmware ? 2 : 3;
            return ResultCode;
        }

        /// <summary>
        /// Reports progress with StatusUpdateEvent 2100 to 2199, then 2200 once the printer has
        /// the file's version.
        /// </summary>
        public int UpdateFirmware(string FirmwareFileName)
        {
            Version version;
            if (Ready(NeedEnable) && FirmwareFile(FirmwareFileName, out version) == Success)
            {
                for (int progress = 0; progress < 100; progress += 11)
                {
                    int status = 2100 + progress;
                    Raise(() => SOStatusUpdate(status));
                }
                firmware = version;
                Line("[firmware] updated to " + firmware);
                Raise(() => SOStatusUpdate(2200));
            }
            return ResultCode;
        }
        #endregion
    }
}
