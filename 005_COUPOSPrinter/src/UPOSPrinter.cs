/*
 * Presents a printer driver object from POSPRINTERLib through the POS for .NET PosPrinter base
 * class, so applications can use the standard PosPrinter members on it. Most members first check
 * this wrapper's own opened and claimed flags, and where a member needs it the driver's enabled
 * state, then forward to the driver and turn a non-success ResultCode into a PosControlException
 * carrying the driver's code and extended code. Open, Claim, Release and Close are the only
 * members that change those flags, so callers go Open, then Claim, then set DeviceEnabled before
 * using status, configuration and printing members. Comma-separated strings from the driver are
 * parsed into int arrays, Point, Rectangle and Rotation arrays. The driver's four events are
 * raised again as the library's events, with this object as sender.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.PointOfService;
using POSPRINTERLib;
using System.Drawing;
using System.Diagnostics;

namespace CO_UPOSPrinter
{
    //Derive from PosPrinter
    public class UPOSPrinter : PosPrinter
    {
        //Internal Events
        private _DPOSPrinterEvents_StatusUpdateEventEventHandler SUEH;
        /// <summary>
        /// Together with SUEH above, these fields hold the four delegates that the constructor
        /// attaches to the driver's events. Keeping them in fields means the same delegate
        /// instances stay referenced for as long as this object lives.
        /// </summary>
        private _DPOSPrinterEvents_DirectIOEventEventHandler DIOH;
        private _DPOSPrinterEvents_ErrorEventEventHandler EEH;
        private _DPOSPrinterEvents_OutputCompleteEventEventHandler OCEH;
        //External Event Delegates
        private DirectIOEventHandler _DirectIOEvent;
        /// <summary>
        /// Together with _DirectIOEvent above, these are the backing multicast delegates behind the
        /// four overridden events. Only the event accessors change them, and only the internal
        /// handlers at the end of the class read them. Each one is null while it has no
        /// subscribers.
        /// </summary>
        private DeviceErrorEventHandler _ErrorEvent;
        private OutputCompleteEventHandler _OutputCompleteEvent;
        private StatusUpdateEventHandler _StatusUpdateEvent;
        //POS Printer UPOS Object
        private POSPrinter pPrinter;
        //Variables to Hold Property Values
        private bool m_Opened;
        /// <summary>
        /// Together with m_Opened above, these flags are this wrapper's own record of the device
        /// state, and the throwIf helpers test them. m_Opened is set only by Open and Close, and
        /// m_Claimed only by Claim, Release and Close. The Claimed property does not read these
        /// flags; it asks the driver.
        /// </summary>
        private bool m_Claimed;
        private bool m_Enabled;

        /// <summary>
        /// Creates the driver object and joins its four events to the handlers that raise this
        /// object's events.
        /// </summary>
        public UPOSPrinter()
        {
            // The driver object is created here and never replaced, so every member of this class
            // talks to the same instance.
            pPrinter = new POSPrinter();
            // Each wrapper delegate points at one of the private handlers in the Internal Event
            // Handler region. Those handlers convert the driver's raw integer arguments into the
            // library's event-argument types.
            SUEH = new _DPOSPrinterEvents_StatusUpdateEventEventHandler(PrinterStatusUpdateHandler);
            DIOH = new _DPOSPrinterEvents_DirectIOEventEventHandler(DirectIOEventEventHandler);
            EEH = new _DPOSPrinterEvents_ErrorEventEventHandler(ErrorEventHandler);
            OCEH = new _DPOSPrinterEvents_OutputCompleteEventEventHandler(OutputCompleteEventHandler);
            // The subscriptions are made in the constructor, before any Open. As a result, the
            // handlers are already attached when the driver begins to raise events after the
            // device is opened.
            pPrinter.StatusUpdateEvent += SUEH;
            pPrinter.DirectIOEvent += DIOH;
            pPrinter.ErrorEvent += EEH;
            pPrinter.OutputCompleteEvent += OCEH;
        }

        #region Events
        //PosPrinter Standard Events
        public override event DirectIOEventHandler DirectIOEvent
        {
            // Synchronized on an instance accessor locks this object, so concurrent adds and
            // removes cannot lose each other's update of the backing field. Delegate.Combine and
            // Delegate.Remove build a new delegate rather than changing the old one. Removing a
            // handler that was never added leaves the field unchanged, and removing the last
            // handler sets it to null. The other three events below follow the same pattern.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _DirectIOEvent = (DirectIOEventHandler)Delegate.Combine(_DirectIOEvent, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _DirectIOEvent = (DirectIOEventHandler)Delegate.Remove(_DirectIOEvent, value); }
        }
        public override event DeviceErrorEventHandler ErrorEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ErrorEvent = (DeviceErrorEventHandler)Delegate.Combine(_ErrorEvent, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ErrorEvent = (DeviceErrorEventHandler)Delegate.Remove(_ErrorEvent, value); }
        }
        public override event OutputCompleteEventHandler OutputCompleteEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _OutputCompleteEvent = (OutputCompleteEventHandler)Delegate.Combine(_OutputCompleteEvent, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _OutputCompleteEvent = (OutputCompleteEventHandler)Delegate.Remove(_OutputCompleteEvent, value); }
        }
        public override event StatusUpdateEventHandler StatusUpdateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _StatusUpdateEvent = (StatusUpdateEventHandler)Delegate.Combine(_StatusUpdateEvent, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _StatusUpdateEvent = (StatusUpdateEventHandler)Delegate.Remove(_StatusUpdateEvent, value); }
        }

        #endregion

        #region private Methode
        /// <summary>
        /// Uses the non-short-circuit &amp; on bools, so all three flags are read, but the result
        /// is the same as with &amp;&amp;: true only when all three are set.
        /// </summary>
        private bool isOpenedClaimedEnabled()
        {
            if (m_Opened & m_Claimed & m_Enabled)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only when both this wrapper's opened and claimed flags are set. The driver is not
        /// consulted.
        /// </summary>
        private bool isOpenedClaimed()
        {
            if (m_Opened & m_Claimed)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reports only the local m_Opened flag, which Open sets and Close clears.
        /// </summary>
        private bool IsOpened()
        {
            if (m_Opened)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Guard for members that need the device opened, claimed and enabled. The checks run in
        /// that order, so a closed device reports Closed, not NotClaimed, and an open but unclaimed
        /// device reports NotClaimed, not Disabled.
        /// </summary>
        private void throwIfNotOpenedClaimedEnabled()
        {
            // When the combined open-and-claimed test fails, the nested check decides which of the
            // two errors to report.
            if (!isOpenedClaimed())
            {
                if (!IsOpened())
                    throw new PosControlException("Device is closed", ErrorCode.Closed, 0);
                else
                    throw new PosControlException("Device is not claimed", ErrorCode.NotClaimed, 0);
            }
            // This reads the DeviceEnabled property, not m_Enabled. That getter runs the
            // open-and-claimed guard again and then asks the driver, so the enabled part of this
            // check always reflects the driver's own state.
            if (!DeviceEnabled)
                throw new PosControlException("Device is not enabled", ErrorCode.Disabled, 0);
        }

        /// <summary>
        /// Guard for members that need the device opened and claimed but not enabled, such as
        /// DeviceEnabled, ClearOutput and Release.
        /// </summary>
        private void throwIfNotOpenedClaimed()
        {
            if (!isOpenedClaimed())
            {
                if (!IsOpened())
                    throw new PosControlException("Device is closed", ErrorCode.Closed, 0);
                else
                    throw new PosControlException("Device is not claimed", ErrorCode.NotClaimed, 0);
            }
        }

        /// <summary>
        /// Weakest guard, used by capabilities and by settings that a closed device cannot answer
        /// but an unclaimed one can.
        /// </summary>
        private void throwIfNotOpened()
        {
            if (!IsOpened())
                throw new PosControlException("Device is closed", ErrorCode.Closed, 0);
        }
        #endregion

        #region Printer Propertys
        /// <summary>
        /// This shows the pattern most read/write properties follow. The getter runs the guard and
        /// returns the driver's value without checking ResultCode. The setter runs the guard,
        /// writes to the driver, and then turns any non-success ResultCode into a
        /// PosControlException.
        /// </summary>
        public override bool AsyncMode
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.AsyncMode;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.AsyncMode = value;
                // The driver reports failure through ResultCode rather than by throwing. Without
                // this check, a rejected value would be silently ignored.
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    // The integer ResultCode is cast to ErrorCode by its numeric value, and the
                    // driver's extended code is passed through unchanged. Later methods build
                    // their exceptions the same way.
                    throw new PosControlException("Error setting AsyncMode!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Each Cap* property from here down needs the device only to be open, and returns the
        /// driver's value as is.
        /// </summary>
        public override bool CapCompareFirmwareVersion
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapCompareFirmwareVersion;
            }
        }

        public override bool CapConcurrentJrnRec
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapConcurrentJrnRec;
            }
        }

        public override bool CapConcurrentJrnSlp
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapConcurrentJrnSlp;
            }
        }

        public override bool CapConcurrentPageMode
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapConcurrentPageMode;
            }
        }

        public override bool CapConcurrentRecSlp
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapConcurrentRecSlp;
            }
        }

        public override bool CapCoverSensor
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapCoverSensor;
            }
        }

        public override bool CapJrn2Color
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrn2Color;
            }
        }

        public override bool CapJrnBold
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnBold;
            }
        }

        /// <summary>
        /// The driver names these members with a lowercase h or w (CapJrnDhigh, CapJrnDwide), while
        /// the overrides use the library's spelling. The mapping is by meaning, not by the exact
        /// name.
        /// </summary>
        public override bool CapJrnDHigh
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnDhigh;
            }
        }

        public override bool CapJrnDWide
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnDwide;
            }
        }

        public override bool CapJrnDWideDHigh
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnDwideDhigh;
            }
        }

        public override bool CapJrnEmptySensor
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnEmptySensor;
            }
        }

        public override bool CapJrnItalic
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnItalic;
            }
        }

        public override bool CapJrnNearEndSensor
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnNearEndSensor;
            }
        }

        public override bool CapJrnPresent
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnPresent;
            }
        }

        public override bool CapJrnUnderline
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapJrnUnderline;
            }
        }

        public override bool CapMapCharacterSet
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapMapCharacterSet;
            }
        }

        public override bool CapRec2Color
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRec2Color;
            }
        }

        public override bool CapRecBarCode
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecBarCode;
            }
        }

        public override bool CapRecBitmap
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecBitmap;
            }
        }

        public override bool CapRecBold
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecBold;
            }
        }

        public override bool CapRecDHigh
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecDhigh;
            }
        }

        public override bool CapRecDWide
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecDwide;
            }
        }

        public override bool CapRecDWideDHigh
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecDwideDhigh;
            }
        }

        public override bool CapRecEmptySensor
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecEmptySensor;
            }
        }

        public override bool CapRecItalic
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecItalic;
            }
        }

        public override bool CapRecLeft90
        {
            get 
            {
                throwIfNotOpened();
                return pPrinter.CapRecLeft90;
            }
        }

        public override bool CapRecNearEndSensor
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecNearEndSensor;
            }
        }

        public override bool CapRecPageMode
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecPageMode;
            }
        }

        public override bool CapRecPaperCut
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecPapercut;
            }
        }

        public override bool CapRecPresent
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecPresent;
            }
        }

        public override bool CapRecRight90
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecRight90;
            }
        }

        public override bool CapRecRotate180
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecRotate180;
            }
        }

        public override bool CapRecStamp
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecStamp;
            }
        }

        public override bool CapRecUnderline
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecUnderline;
            }
        }

        /// <summary>
        /// This property and CapSlpRuledLine are new public members, not overrides, and return the
        /// driver's integer as is.
        /// </summary>
        public int CapRecRuledLine
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapRecRuledLine;
            }
        }

        public override bool CapSlp2Color
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlp2Color;
            }
        }

        public override bool CapSlpBarCode
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpBarCode;
            }
        }

        public override bool CapSlpBitmap
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpBitmap;
            }
        }

        public override bool CapSlpBold
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpBold;
            }
        }

        public override bool CapSlpBothSidesPrint
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpBothSidesPrint;
            }
        }

        public override bool CapSlpDHigh
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpDhigh;
            }
        }

        public override bool CapSlpDWide
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpDwide;
            }
        }

        public override bool CapSlpDWideDHigh
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpDwideDhigh;
            }
        }

        public override bool CapSlpEmptySensor
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpEmptySensor;
            }
        }

        public override bool CapSlpFullSlip
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpFullslip;
            }
        }

        public override bool CapSlpItalic
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpItalic;
            }
        }

        public override bool CapSlpLeft90
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpLeft90;
            }
        }

        public override bool CapSlpNearEndSensor
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpNearEndSensor;
            }
        }

        public override bool CapSlpPageMode
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpPageMode;
            }
        }

        public override bool CapSlpPresent
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpPresent;
            }
        }

        public override bool CapSlpRight90
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpRight90;
            }
        }

        public override bool CapSlpRotate180
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpRotate180;
            }
        }

        public override bool CapSlpUnderline
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpUnderline;
            }
        }

        public int CapSlpRuledLine
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapSlpRuledLine;
            }
        }

        /// <summary>
        /// Unlike the other capability getters, this one reads the value first and then checks
        /// ResultCode before returning it.
        /// </summary>
        public override bool CapStatisticsReporting
        {
            get
            {
                throwIfNotOpened();

                // The value is stored before the ResultCode check because reading any other driver
                // property in between could overwrite ResultCode.
                bool capStatistic = pPrinter.CapStatisticsReporting;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while reading CapStatisticsReporting!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
                return capStatistic;
            }
        }

        public override bool CapTransaction
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapTransaction;
            }
        }

        public override bool CapUpdateFirmware
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapUpdateFirmware;
            }
        }

        public override bool CapUpdateStatistics
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CapUpdateStatistics;
            }
        }

        /// <summary>
        /// Needs only an open device and returns the driver's own Claimed value, which can differ
        /// from m_Claimed if the driver's state changes outside this wrapper.
        /// </summary>
        public override bool Claimed
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.Claimed;
            }
        }

        /// <summary>
        /// Status values such as the cover state need the full opened, claimed and enabled guard,
        /// unlike the capabilities above.
        /// </summary>
        public override bool CoverOpen
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.CoverOpen;
            }
        }

        /// <summary>
        /// Both accessors need the device opened and claimed. No local enabled flag is kept: the
        /// driver stores the state, and the getter reads it back from the driver each time.
        /// </summary>
        public override bool DeviceEnabled
        {
            get
            {
                throwIfNotOpenedClaimed();
                return pPrinter.DeviceEnabled;
            }
            set
            {
                throwIfNotOpenedClaimed();
                // The setter follows Claim in the required order. Setting true before a successful
                // Claim fails in the guard above and never reaches the driver.
                pPrinter.DeviceEnabled = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting DeviceEnabled!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Two wrappers count as equal when their driver objects are equal. An object of another
        /// type, or null, is never equal, because the is test fails first.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is UPOSPrinter && pPrinter.Equals(((UPOSPrinter)obj).pPrinter);
        }

        /// <summary>
        /// FlagWhenIdle, FreezeEvents and MapCharacterSet need only an open device in both
        /// directions, because they configure the control rather than a station.
        /// </summary>
        public override bool FlagWhenIdle
        {
            get 
            {
                throwIfNotOpened();
                return pPrinter.FlagWhenIdle;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.FlagWhenIdle = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting FlagWhenIdle!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override bool FreezeEvents
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.FreezeEvents;
            }
            set
            {
                throwIfNotOpened();
                // Whether events are held back while this is true depends on the driver. The
                // wrapper handlers below pass on whatever the driver raises.
                pPrinter.FreezeEvents = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting FreezeEvents!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Station status getters (JrnEmpty, JrnNearEnd and the Rec and Slp versions below) use the
        /// full guard, so they throw Disabled until DeviceEnabled is true.
        /// </summary>
        public override bool JrnEmpty
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.JrnEmpty;
            }
        }

        /// <summary>
        /// Both the getter and the setter of the LetterQuality properties require the device to be
        /// enabled.
        /// </summary>
        public override bool JrnLetterQuality
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.JrnLetterQuality;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.JrnLetterQuality = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting JrnLetterQuality!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override bool JrnNearEnd
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.JrnNearEnd;
            }
        }

        public override bool MapCharacterSet
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.MapCharacterSet;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.MapCharacterSet = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting MapCharacterSet!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override bool RecEmpty
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecEmpty;
            }
        }

        public override bool RecLetterQuality
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecLetterQuality;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.RecLetterQuality = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting RecLetterQuality!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override bool RecNearEnd
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecNearEnd;
            }
        }

        public override bool SlpEmpty
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpEmpty;
            }
        }

        public override bool SlpLetterQuality
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpLetterQuality;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.SlpLetterQuality = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting SlpLetterQuality!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override bool SlpNearEnd
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpNearEnd;
            }
        }

        #endregion

        #region Printer Methods
        /// <summary>
        /// Most methods follow this pattern: run a guard, call the driver method of the same name
        /// with enum arguments cast to int, then throw on a non-success ResultCode.
        /// </summary>
        public override void BeginInsertion(int timeout)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.BeginInsertion(timeout);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using BeginInsertion(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public override void BeginRemoval(int timeout)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.BeginRemoval(timeout);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using BeginRemoval(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The driver returns plain integers, and each cast maps them to the library enum by
        /// numeric value. No range check is made, so an unknown number still becomes an enum value.
        /// </summary>
        public override CharacterSetCapability CapCharacterSet
        {
            get
            {
                throwIfNotOpened();
                return (CharacterSetCapability)pPrinter.CapCharacterSet;
            }
        }

        public override PrinterCartridgeSensors CapJrnCartridgeSensor
        {
            get
            {
                throwIfNotOpened();
                return (PrinterCartridgeSensors)pPrinter.CapJrnCartridgeSensor;
            }
        }

        public override PrinterColors CapJrnColor
        {
            get
            {
                throwIfNotOpened();
                return (PrinterColors)pPrinter.CapJrnColor;
            }
        }

        public override PowerReporting CapPowerReporting
        {
            get
            {
                throwIfNotOpened();
                return (PowerReporting)pPrinter.CapPowerReporting;
            }
        }

        public override PrinterCartridgeSensors CapRecCartridgeSensor
        {
            get
            {
                throwIfNotOpened();
                return (PrinterCartridgeSensors)pPrinter.CapRecCartridgeSensor;
            }
        }

        public override PrinterColors CapRecColor
        {
            get
            {
                throwIfNotOpened();
                return (PrinterColors)pPrinter.CapRecColor;
            }
        }

        public override PrinterMarkFeeds CapRecMarkFeed
        {
            get
            {
                throwIfNotOpened();
                return (PrinterMarkFeeds)pPrinter.CapRecMarkFeed;
            }
        }

        public override PrinterCartridgeSensors CapSlpCartridgeSensor
        {
            get
            {
                throwIfNotOpened();
                return (PrinterCartridgeSensors)pPrinter.CapSlpCartridgeSensor;
            }
        }

        public override PrinterColors CapSlpColor
        {
            get
            {
                throwIfNotOpened();
                return (PrinterColors)pPrinter.CapSlpColor;
            }
        }

        public override PrinterCartridgeNotify CartridgeNotify
        {
            get
            {
                throwIfNotOpened();
                return (PrinterCartridgeNotify)pPrinter.CartridgeNotify;
            }
            // The driver side is a plain integer. The setter sends 0 for
            // PrinterCartridgeNotify.Disabled and 1 for any other value.
            set
            {
                throwIfNotOpened();
                if (value == PrinterCartridgeNotify.Disabled)
                    pPrinter.CartridgeNotify = 0;
                else
                    pPrinter.CartridgeNotify = 1;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                    throw new PosControlException("Error occurs while setting CartridgeNotify!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended); 
            }
        }

        /// <summary>
        /// This member calls the driver without a local guard. Any state error comes back only
        /// through the driver's ResultCode, which the next line turns into an exception.
        /// </summary>
        public override void ChangePrintSide(PrinterSide side)
        {
            pPrinter.ChangePrintSide((int)side);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using ChangePrintSide(..)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// CharacterSet needs the full guard in both directions, while CharacterSetList below needs
        /// only an open device.
        /// </summary>
        public override int CharacterSet
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.CharacterSet;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.CharacterSet = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting CharacterSet!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override int[] CharacterSetList
        {
            get
            {
                throwIfNotOpened();
                // The driver gives the list as one comma-separated string, and ResultCode is not
                // checked after this read.
                string s = pPrinter.CharacterSetList;
                // Split returns one element per comma-delimited field, so "437,850" gives two
                // strings. An empty string gives one empty element, which Int32.Parse rejects with
                // a FormatException.
                String[] sArray = s.Split(',');
                int n = sArray.Length;
                int[] retArray = new int[n];
                for (int i = 0; i < sArray.Length; i++)
                {
                    // For "437,850", the loop stores 437 at index 0 and 850 at index 1. Any field
                    // that is not a plain integer ends the loop with a FormatException.
                    retArray.SetValue(Int32.Parse(sArray[i]), i);
                }
                return retArray;
            }
        }

        /// <summary>
        /// Requires the full guard. The level enum goes to the driver as its integer value.
        /// </summary>
        public override string CheckHealth(HealthCheckLevel level)
        {
            throwIfNotOpenedClaimedEnabled();
            // The value the driver call returns is converted to text with ToString. The
            // descriptive report is read separately through CheckHealthText.
            string result = (pPrinter.CheckHealth((int)level)).ToString();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using CheckHealth(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            return result;
        }

        /// <summary>
        /// Needs only an open device and returns the driver's text without checking ResultCode.
        /// </summary>
        public override string CheckHealthText
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.CheckHealthText;
            }
        }

        /// <summary>
        /// Needs only an open device. The timeout is passed to the driver unchanged.
        /// </summary>
        public override void Claim(int timeout)
        {
            throwIfNotOpened();
            // The flag is cleared before the driver call and set only after a success. A failed
            // Claim therefore leaves m_Claimed false, even if an earlier Claim had succeeded.
            m_Claimed = false;
            pPrinter.Claim(timeout);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  Claim(timeout)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            // Reached only when the driver reported success. From here, the claimed-level guards
            // pass.
            m_Claimed = true;
        }

        /// <summary>
        /// Clearing output needs the device claimed but not enabled.
        /// </summary>
        public override void ClearOutput()
        {
            throwIfNotOpenedClaimed();
            pPrinter.ClearOutput();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using ClearOutput()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// ClearInput and ClearInputProperties are public members that are not overrides. They call
        /// the driver without a local guard, so state errors arrive only through ResultCode.
        /// </summary>
        public void ClearInput()
        {
            pPrinter.ClearInput();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using ClearInput()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public void ClearInputProperties()
        {
            pPrinter.ClearInputProperties();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using ClearInputProperties()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The library name ClearPrintArea maps to the driver method spelled clearPrintArea.
        /// </summary>
        public override void ClearPrintArea()
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.clearPrintArea();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using clearPrintArea()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// Closing needs only an open device. Both local flags are reset after the driver succeeds.
        /// </summary>
        public override void Close()
        {
            throwIfNotOpened();
            pPrinter.Close();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using Close()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            // Clearing m_Claimed here as well means that every claimed-level guard reports Closed
            // after Close. A later Open therefore starts from an unclaimed state.
            m_Opened = false;
            m_Claimed = false;
        }

        /// <summary>
        /// The driver writes the comparison outcome into a ref integer, which starts at 0 and keeps
        /// that value if the driver does not write it.
        /// </summary>
        public override CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName)
        {
            int result = 0;
            throwIfNotOpenedClaimedEnabled();
            pPrinter.CompareFirmwareVersion(firmwareFileName, ref result);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using CompareFirmwareVersion()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            // The integer is cast to CompareFirmwareResult by numeric value, only after ResultCode
            // has been checked.
            return (CompareFirmwareResult)result;
        }

        public override void CutPaper(int percentage)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.CutPaper(percentage);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using CutPaper(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// Like DeviceName and ServiceObjectDescription, this runs no guard and returns whatever
        /// the driver holds, even while the device is closed.
        /// </summary>
        public override string DeviceDescription
        {
            get
            {
                string deviceDescription = pPrinter.DeviceDescription;
                return deviceDescription;
            }
        }

        public override string DeviceName
        {
            get
            {
                string deviceName = pPrinter.DeviceName;
                return pPrinter.DeviceName;
            }
        }

        /// <summary>
        /// DirectIO needs the full guard. The object argument must be a string or null; any other
        /// type makes the cast throw InvalidCastException before the driver is called.
        /// </summary>
        public override DirectIOData DirectIO(int command, int data, Object obj)
        {
            throwIfNotOpenedClaimedEnabled();
            string o = (string)obj;
            // Both data and the string are passed by ref, so the driver can replace them. The
            // returned DirectIOData carries the values as they stand after the call.
            pPrinter.DirectIO(command, ref data, ref o);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using DirectIO()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            // Built only after ResultCode reports success, so a failed call throws instead of
            // returning partial data.
            DirectIOData dioData = new DirectIOData(data, o);
            return dioData;
        }

        public override void EndInsertion()
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.EndInsertion();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using EndInsertion()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public override void EndRemoval()
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.EndRemoval();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using EndRemoval()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// ErrorLevel, ErrorStation and ErrorString need only an open device and return the
        /// driver's values without checking ResultCode.
        /// </summary>
        public override PrinterErrorLevel ErrorLevel
        {
            get
            {
                throwIfNotOpened();
                return (PrinterErrorLevel)pPrinter.ErrorLevel;
            }
        }

        public override PrinterStation ErrorStation
        {
            get
            {
                throwIfNotOpened();
                return (PrinterStation)pPrinter.ErrorStation;
            }
        }

        public override string ErrorString
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.ErrorString;
            }
        }

        /// <summary>
        /// The driver's comma-separated list of typefaces is split with no parsing, so an empty
        /// driver string gives an array holding one empty string.
        /// </summary>
        public override string[]  FontTypefaceList
        {
            get
            {
                throwIfNotOpened();
                string csvString = pPrinter.FontTypefaceList;
                return csvString.Split(',');
            }
        }

        /// <summary>
        /// Consistent with Equals: wrappers over equal driver objects give the driver's hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return pPrinter.GetHashCode();
        }

        /// <summary>
        /// Cartridge state and the current cartridge need the full guard, because they describe a
        /// station in use.
        /// </summary>
        public override PrinterCartridgeStates JrnCartridgeState
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return (PrinterCartridgeStates)pPrinter.JrnCartridgeState;
            }
        }

        public override PrinterColors JrnCurrentCartridge
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return (PrinterColors)pPrinter.JrnCurrentCartridge;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                // The PrinterColors value goes to the driver as its integer value, and the getter
                // casts it back the same way.
                pPrinter.JrnCurrentCartridge = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting JrnCurrentCartridge!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// The line characters, height and spacing members for each station need the full guard and
        /// check ResultCode on set.
        /// </summary>
        public override int JrnLineChars
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.JrnLineChars;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.JrnLineChars = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting JrnLineChars!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Unlike CharacterSetList, this list is checked against ResultCode before parsing, so a
        /// failed read throws PosControlException rather than reaching Int32.Parse.
        /// </summary>
        public override int[] JrnLineCharsList
        {
            get
            {
                throwIfNotOpened();
                string s = pPrinter.JrnLineCharsList;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while reading JrnLineCharsList!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
                // Parsing works as in CharacterSetList: "42,56" becomes an array holding 42 and
                // 56.
                String[] sArray = s.Split(',');
                int n = sArray.Length;
                int[] retArray = new int[n];
                for (int i = 0; i < sArray.Length; i++)
                {
                    retArray.SetValue(Int32.Parse(sArray[i]), i);
                }
                return retArray;
            }
        }

        public override int JrnLineHeight
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.JrnLineHeight;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.JrnLineHeight = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting JrnLineHeight!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override int JrnLineSpacing
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.JrnLineSpacing;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.JrnLineSpacing = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting JrnLineSpacing!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Line width is read-only here and needs the full guard.
        /// </summary>
        public override int JrnLineWidth
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.JrnLineWidth;
            }
        }

        /// <summary>
        /// MapMode is cast in both directions by numeric value and needs only an open device.
        /// </summary>
        public override MapMode MapMode
        {
            get
            {
                throwIfNotOpened();
                return (MapMode)pPrinter.MapMode;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.MapMode = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting MapMode!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended); 
                }
            }
        }

        /// <summary>
        /// The mark-feed type is passed as its integer value. The capabilities for it are reported
        /// by CapRecMarkFeed.
        /// </summary>
        public override void MarkFeed(PrinterMarkFeeds type)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.MarkFeed((int)type);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using MarkFeed()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// Open always uses a fixed logical device name, so the caller cannot choose which device
        /// is opened.
        /// </summary>
        public override void Open()
        {
            // Cleared first so that a failed Open, other than the already-open case handled below,
            // leaves every guard reporting Closed.
            m_Opened = false;
            try
            {
                // An AccessViolationException from the driver is caught and traced rather than
                // passed on. The ResultCode check below then decides whether the open counts as a
                // success.
                pPrinter.Open("PRT100Device");
            }
            catch (AccessViolationException ave)
            {
                Trace.Write(ave.ToString());
            }

            if (pPrinter.ResultCode != (int)ErrorCode.Success)
            {
                // An Open refused because the device is already open leaves it open.
                m_Opened = pPrinter.State != (int)ControlState.Closed;
                throw new PosControlException("Error occurs while using Open(\"PRT100Device\")!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            }
            // Reached only when ResultCode is success. Only this line and the already-open case
            // above set m_Opened to true.
            m_Opened = true;
        }

        /// <summary>
        /// Returns the identifier the driver last assigned to an output request. The
        /// OutputCompleteEvent handler later reports it back.
        /// </summary>
        public override int OutputId
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.OutputID;
            }
        }

        /// <summary>
        /// The driver returns the page-mode area as "width,height". An empty string gives Point(0,
        /// 0). The point's X holds the width and its Y the height.
        /// </summary>
        public override Point PageModeArea
        {
            get
            {
                throwIfNotOpened();
                Point result;
                string s = pPrinter.PageModeArea;
                if (s.Length == 0)
                    result = new Point(0, 0);
                else
                {
                    // Splitting at the last comma: for "512,832", pos is 3, the height is "832",
                    // the width is "512", and the result is Point(512, 832). A string without a
                    // comma makes pos -1 and Substring throw.
                    int pos = s.LastIndexOf(',');
                    string height = s.Substring(pos + 1);
                    string width = s.Substring(0, pos);
                    result = new Point(Int32.Parse(width), Int32.Parse(height));
                }
                return result;
            }
        }

        /// <summary>
        /// The descriptor is a flag set cast from the driver's integer.
        /// </summary>
        public override PageModeDescriptors PageModeDescriptor
        {
            get
            {
                throwIfNotOpened();
                return (PageModeDescriptors)pPrinter.PageModeDescriptor;
            }
        }

        public override int PageModeHorizontalPosition
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.PageModeHorizontalPosition;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.PageModeHorizontalPosition = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting PageModeHorizontalPosition!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Like ChangePrintSide, this calls the driver without a local guard and relies on
        /// ResultCode alone.
        /// </summary>
        public override void PageModePrint(PageModePrintControl control)
        {
            pPrinter.PageModePrint((int)control);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using PageModePrint(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The driver uses "x,y,width,height". The getter turns it into a Rectangle, and the setter
        /// builds the same format, so a value read and written back is unchanged.
        /// </summary>
        public override Rectangle PageModePrintArea
        {
            get
            {
                throwIfNotOpened();
                Rectangle result;
                string s = pPrinter.PageModePrintArea;
                // An empty driver string gives the empty rectangle rather than a parse error.
                if (s.Length == 0)
                    result = new Rectangle(0, 0, 0, 0);
                else
                {
                    // For "0,0,512,400", the comma positions are 1, 3 and 7. The four substrings
                    // are then "0", "0", "512" (from index 4, length 3) and "400" (from index 8,
                    // length 3), giving Rectangle(0, 0, 512, 400). Fewer than three commas make
                    // IndexOf return -1 and Substring throw.
                    int pos1 = s.IndexOf(',');
                    int pos2 = s.IndexOf(',', pos1 + 1);
                    int pos3 = s.IndexOf(',', pos2 + 1);
                    string x = s.Substring(0, pos1);
                    string y = s.Substring(pos1 + 1, pos2 - pos1 - 1);
                    string width = s.Substring(pos2 + 1, pos3 - pos2 - 1);
                    string height = s.Substring(pos3 + 1, s.Length - pos3 - 1);
                    result = new Rectangle(Int32.Parse(x), Int32.Parse(y), Int32.Parse(width), Int32.Parse(height));
                }
                return result;
            }
            set
            {
                throwIfNotOpened();
                // Rectangle(10, 20, 300, 400) becomes "10,20,300,400". ToString uses the current
                // culture, which for integers without group separators gives plain digits.
                string s = value.X.ToString() + "," + value.Y.ToString() + "," + value.Width.ToString() + "," + value.Height.ToString();
                pPrinter.PageModePrintArea = s;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting PageModePrintArea!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Direction, station and positions in page mode need only an open device and check
        /// ResultCode on set.
        /// </summary>
        public override PageModePrintDirection PageModePrintDirection
        {
            get
            {
                throwIfNotOpened();
                return (PageModePrintDirection)pPrinter.PageModePrintDirection;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.PageModePrintDirection = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting PageModePrintDirection!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override PrinterStation PageModeStation
        {
            get
            {
                throwIfNotOpened();
                return (PrinterStation)pPrinter.PageModeStation;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.PageModeStation = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting PageModeStation!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override int PageModeVerticalPosition
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.PageModeVerticalPosition;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.PageModeVerticalPosition = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting PageModeVerticalPosition!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// PowerNotify is cast in both directions. PowerState below is read-only.
        /// </summary>
        public override PowerNotification PowerNotify
        {
            get
            {
                throwIfNotOpened();
                return (PowerNotification)pPrinter.PowerNotify;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.PowerNotify = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting PowerNotify!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override PowerState PowerState
        {
            get
            {
                throwIfNotOpened();
                return (PowerState)pPrinter.PowerState;
            }
        }

        /// <summary>
        /// Every argument is passed on, and the two enums are cast to int. The height, width and
        /// alignment integers reach the driver unchanged.
        /// </summary>
        public override void PrintBarCode(PrinterStation station, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.PrintBarCode((int)station, data, (int)symbology, height, width, alignment, (int)textPosition);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using PrintBarCode(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The bitmap is named by file path, and the driver loads it. Failures such as a missing
        /// file come back through ResultCode.
        /// </summary>
        public override void PrintBitmap(PrinterStation station, string fileName, int width, int alignment)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.PrintBitmap((int)station, fileName, width, alignment);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using PrintBitmap!(...)", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// PrintImmediate, PrintNormal and PrintTwoNormal differ only in which driver method
        /// receives the station and text. All three need the full guard.
        /// </summary>
        public override void PrintImmediate(PrinterStation station, string data)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.PrintImmediate((int)station, data);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using PrintImmediate(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public override void PrintNormal(PrinterStation station, string data)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.PrintNormal((int)station, data);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using PrintNormal(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// PrintTwoNormal passes the two text arguments to the driver in the same order.
        /// </summary>
        public override void PrintTwoNormal(PrinterStation station, string data1, string data2)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.PrintTwoNormal((int)station, data1, data2);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using PrintTwoNormal(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The driver's rotation list is turned into enum values by stringToRotationArray at the
        /// end of the class.
        /// </summary>
        public override Rotation[] RecBarCodeRotationList
        {
            get
            {
                throwIfNotOpened();
                return stringToRotationArray(pPrinter.RecBarCodeRotationList);
            }
        }

        public override Rotation[] RecBitmapRotationList
        {
            get
            {
                throwIfNotOpened();
                return stringToRotationArray(pPrinter.RecBitmapRotationList);
            }
        }

        public override PrinterCartridgeStates RecCartridgeState
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return (PrinterCartridgeStates)pPrinter.RecCartridgeState;
            }
        }

        public override PrinterColors RecCurrentCartridge
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return (PrinterColors)pPrinter.RecCurrentCartridge;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.RecCurrentCartridge = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting RecCurrentCartridge!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Receipt line settings need the full guard. The RecLineCharsList read below needs only an
        /// open device.
        /// </summary>
        public override int RecLineChars
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecLineChars;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.RecLineChars = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting RecLineChars!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Like JrnLineCharsList, this checks ResultCode before parsing the comma-separated list
        /// into integers.
        /// </summary>
        public override int[] RecLineCharsList
        {
            get
            {
                throwIfNotOpened();
                string s = pPrinter.RecLineCharsList;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while reading  JrnLineRecLineCharsListCharsList!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
                String[] sArray = s.Split(',');
                int n = sArray.Length;
                int[] retArray = new int[n];
                for (int i = 0; i < sArray.Length; i++)
                {
                    retArray.SetValue(Int32.Parse(sArray[i]), i);
                }
                return retArray;
            }
        }

        public override int RecLineHeight
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecLineHeight;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.RecLineHeight = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting RecLineHeight!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override int RecLineSpacing
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecLineSpacing;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.RecLineSpacing = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting RecLineSpacing!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// The receipt measurement getters from here to RecSidewaysMaxLines are read-only and need
        /// the full guard.
        /// </summary>
        public override int RecLinesToPaperCut
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecLinesToPaperCut;
            }
        }

        public override int RecLineWidth
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecLineWidth;
            }
        }

        public override int RecSidewaysMaxChars
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecSidewaysMaxChars;
            }
        }

        public override int RecSidewaysMaxLines
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.RecSidewaysMaxLines;
            }
        }

        /// <summary>
        /// Release needs the device claimed. m_Claimed is cleared only after the driver succeeds,
        /// so a failed Release leaves the device marked as claimed.
        /// </summary>
        public override void Release()
        {
            throwIfNotOpenedClaimed();
            pPrinter.Release();
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  Release()!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            m_Claimed = false;
        }

        /// <summary>
        /// The single name is passed to the driver unchanged as the statistics string.
        /// </summary>
        public override void ResetStatistic(string statistic)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.ResetStatistics(statistic);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  ResetStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public override void ResetStatistics()
        {
            throwIfNotOpenedClaimedEnabled();
            // The empty string is the request this overload sends for resetting, the same value
            // categoryToString gives for a category with no prefix.
            pPrinter.ResetStatistics("");
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  ResetStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public override void ResetStatistics(StatisticCategories statistics)
        {
            throwIfNotOpenedClaimedEnabled();
            // The category becomes "U_", "M_" or "" through categoryToString, as described above
            // that helper.
            pPrinter.ResetStatistics(categoryToString(statistics));
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  ResetStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public override void ResetStatistics(string[] statistics)
        {
            throwIfNotOpenedClaimedEnabled();
            // The names are joined with commas, so {"A", "B"} becomes "A,B". An empty array joins
            // to "".
            pPrinter.ResetStatistics(string.Join(",", statistics));
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  ResetStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The driver uses one ref string for both request and reply: the statistic name goes in
        /// and the driver's result comes back in the same variable.
        /// </summary>
        public override string RetrieveStatistic(string statistic)
        {
            throwIfNotOpenedClaimedEnabled();
            string result = statistic;
            pPrinter.RetrieveStatistics(ref result);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  RetrieveStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            return result;
        }

        /// <summary>
        /// Starts with an empty request string and returns whatever the driver writes back into it.
        /// </summary>
        public override string RetrieveStatistics()
        {
            throwIfNotOpenedClaimedEnabled();
            string result = "";
            pPrinter.RetrieveStatistics(ref result);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using  RetrieveStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            return result;
        }

        public override string RetrieveStatistics(StatisticCategories statistics)
        {
            throwIfNotOpenedClaimedEnabled();
            // The category prefix is the request, and on success the driver's reply replaces it in
            // result.
            string result = categoryToString(statistics);
            pPrinter.RetrieveStatistics(ref result);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("ErrError occurs whileor using RetrieveStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            return result;
        }

        public override string RetrieveStatistics(string[] statistics)
        {
            throwIfNotOpenedClaimedEnabled();
            // As in ResetStatistics, the names are joined with commas to form the request before
            // the driver overwrites the string with its reply.
            string result = string.Join(",", statistics);
            pPrinter.RetrieveStatistics(ref result);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using RetrieveStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
            return result;
        }

        /// <summary>
        /// Both the station and the rotation are passed as integers. The rotation mode stays in
        /// effect in the driver until it is changed by another call.
        /// </summary>
        public override void RotatePrint(PrinterStation station, PrintRotation rotation)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.RotatePrint((int)station, (int)rotation);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using RotatePrint(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// RotateSpecial needs only an open device and is cast to Rotation by numeric value in both
        /// directions.
        /// </summary>
        public override Rotation RotateSpecial
        {
            get
            {
                throwIfNotOpened();
                return (Rotation)pPrinter.RotateSpecial;
            }
            set
            {
                throwIfNotOpened();
                pPrinter.RotateSpecial = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting RotateSpecial!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Runs no guard, so it can be read before Open. The value is whatever the driver holds at
        /// that moment.
        /// </summary>
        public override string ServiceObjectDescription
        {
            get
            {
                string serviceDescription = pPrinter.ServiceObjectDescription;
                return serviceDescription;
            }
        }

        public override Version ServiceObjectVersion
        {
            get
            {
                int v1 = 0;
                int v2 = 0;
                int v3 = 0;
                int v = pPrinter.ServiceObjectVersion;
                // A zero from the driver skips the split and gives version 0.0.0.
                if (v != 0)
                {
                    // The driver encodes major * 1000000 + minor * 1000 + build, so 1013002 is
                    // 1.13.2.
                    v1 = v / 1000000;
                    v2 = v / 1000 % 1000;
                    v3 = v % 1000;
                }
                Version serviceVer = new Version(v1, v2, v3);
                return serviceVer;
            }
        }

        /// <summary>
        /// ControlObjectDescription, ControlObjectVersion, DeviceControlDescription and
        /// DeviceControlVersion return constants and work in any device state.
        /// </summary>
        public string ControlObjectDescription
        {
            get
            {
                string ver = "PRT100 .Net UPOS control object";
                return ver;
            }
        }

        public Version ControlObjectVersion
        {
            get
            {
                Version bVer = new Version(1, 1, 13);
                return bVer;
            }
        }        

        public string DeviceControlDescription
        {
            get
            {
                string deviceControlDescription = "Pos Printer UnfifiedPOS Compatible control 32 bit. © 2010 Midetia S.p.A";
                return deviceControlDescription;
            }
        }

        /// <summary>
        /// A fixed integer that does not depend on the driver.
        /// </summary>
        public int DeviceControlVersion
        {
            get
            {
                return 1001013;
            }
        }

        public string DeviceServiceDescription
        {
            get
            {
                throwIfNotOpened();
                return ServiceObjectDescription + ". © 2010 Midetia S.p.A";
            }
        }

        /// <summary>
        /// Returns the driver's raw integer, while ServiceObjectVersion above returns the same
        /// number split into a Version.
        /// </summary>
        public int DeviceServiceVersion
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.ServiceObjectVersion;
            }
        }

        /// <summary>
        /// Returns the driver's DeviceDescription, but only after the open check, which
        /// DeviceDescription itself does not run.
        /// </summary>
        public string PhysicalDeviceDescription
        {
            get
            {
                throwIfNotOpened();
                return DeviceDescription;
            }
        }

        /// <summary>
        /// Same value as DeviceName, with the added open check.
        /// </summary>
        public string PhysicalDeviceName
        {
            get
            {
                throwIfNotOpened();
                return pPrinter.DeviceName;
            }
        }

        /// <summary>
        /// The bitmap number, station, file, width and alignment go to the driver unchanged, with
        /// the station cast to int.
        /// </summary>
        public override void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.SetBitmap(bitmapNumber, (int)station, fileName, width, alignment);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error using SetBitmap(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The logo location is cast to int and the data string is passed as is.
        /// </summary>
        public override void SetLogo(PrinterLogoLocation location, string data)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.SetLogo((int)location, data);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using SetLogo(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The slip list is parsed the same way as RecBarCodeRotationList.
        /// </summary>
        public override Rotation[] SlpBarCodeRotationList
        {
            get
            {
                throwIfNotOpened();
                return stringToRotationArray(pPrinter.SlpBarCodeRotationList);
            }
        }

        public override Rotation[] SlpBitmapRotationList
        {
            get
            {
                throwIfNotOpened();
                return stringToRotationArray("");
            }
        }

        /// <summary>
        /// Slip cartridge, line and sheet members mirror the receipt members and need the full
        /// guard.
        /// </summary>
        public override PrinterCartridgeStates SlpCartridgeState
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return (PrinterCartridgeStates)pPrinter.SlpCartridgeState;
            }
        }

        public override PrinterColors SlpCurrentCartridge
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return (PrinterColors)pPrinter.SlpCurrentCartridge;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.SlpCurrentCartridge = (int)value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting SlpCurrentCartridge!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override int SlpLineChars
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpLineChars;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.SlpLineChars = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting SlpLineChars!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// Checks ResultCode before parsing, like the journal and receipt versions.
        /// </summary>
        public override int[] SlpLineCharsList
        {
            get
            {
                throwIfNotOpened();
                string s = pPrinter.SlpLineCharsList;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while reading  SlpLineCharsList!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
                String[] sArray = s.Split(',');
                int n = sArray.Length;
                int[] retArray = new int[n];
                for (int i = 0; i < sArray.Length; i++)
                {
                    retArray.SetValue(Int32.Parse(sArray[i]), i);
                }
                return retArray;
            }
        }

        public override int SlpLineHeight
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpLineHeight;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.SlpLineHeight = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting SlpLineHeight!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        /// <summary>
        /// The slip sheet measurements from here to SlpSidewaysMaxLines are read-only and need the
        /// full guard.
        /// </summary>
        public override int SlpLinesNearEndToEnd
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpLinesNearEndToEnd;
            }
        }

        public override int SlpLineSpacing
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpLineSpacing;
            }
            set
            {
                throwIfNotOpenedClaimedEnabled();
                pPrinter.SlpLineSpacing = value;
                if (pPrinter.ResultCode != (int)ErrorCode.Success)
                {
                    throw new PosControlException("Error occurs while setting SlpLineSpacing!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
                }
            }
        }

        public override int SlpLineWidth
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpLineWidth;
            }
        }

        public override int SlpMaxLines
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpMaxLines;
            }
        }

        /// <summary>
        /// The current slip side is cast to PrinterSide by numeric value. ChangePrintSide is the
        /// member that changes it.
        /// </summary>
        public override PrinterSide SlpPrintSide
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return (PrinterSide)pPrinter.SlpPrintSide;
            }
        }

        public override int SlpSidewaysMaxChars
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpSidewaysMaxChars;
            }
        }

        public override int SlpSidewaysMaxLines
        {
            get
            {
                throwIfNotOpenedClaimedEnabled();
                return pPrinter.SlpSidewaysMaxLines;
            }
        }

        /// <summary>
        /// Runs no guard, so it works while closed. It returns the driver's state cast to
        /// ControlState, the same value Open uses to tell whether a refused open left the device
        /// open.
        /// </summary>
        public override ControlState State
        {
            get
            {
                return (ControlState)pPrinter.State;
            }
        }

        /// <summary>
        /// Keeps the object's default text and does not describe the device.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// The control value (for example, the start or end of a transaction) is passed as an
        /// integer for the given station.
        /// </summary>
        public override void TransactionPrint(PrinterStation station, PrinterTransactionControl control)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.TransactionPrint((int)station, (int)control);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using TransactionPrint(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// The file name goes to the driver unchanged, with the full guard beforehand.
        /// </summary>
        public override void UpdateFirmware(string firmwareFileName)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.UpdateFirmware(firmwareFileName);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using UpdateFirmware(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        public override void UpdateStatistic(string name, Object value)
        {
            throwIfNotOpenedClaimedEnabled();
            // The name and value are joined into one "name=value" string, so "Counter" with 5
            // becomes "Counter=5". The value is turned into text by string concatenation.
            value = pPrinter.UpdateStatistics(name + "=" + value);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while using UpdateStatistics(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }

        /// <summary>
        /// This overload and the next never reach the driver and always throw Illegal, whatever the
        /// device state.
        /// </summary>
        public override void UpdateStatistics(Statistic[] statistics)
        {
            throw new PosControlException("UpdateStatistics(...) is not supported!", ErrorCode.Illegal, 0);
        }

        public override void UpdateStatistics(StatisticCategories statistics, Object value)
        {
            throw new PosControlException("UpdateStatistics(...) is not supported!", ErrorCode.Illegal, 0);
        }

        /// <summary>
        /// ValidateData asks the driver whether the data could be printed on the station. A
        /// non-success ResultCode becomes the exception.
        /// </summary>
        public override void ValidateData(PrinterStation station, string data)
        {
            throwIfNotOpenedClaimedEnabled();
            pPrinter.ValidateData((int)station, data);
            if (pPrinter.ResultCode != (int)ErrorCode.Success)
                throw new PosControlException("Error occurs while occurs in ValidateData(...)!", (ErrorCode)pPrinter.ResultCode, pPrinter.ResultCodeExtended);
        }            

        /// <summary>
        /// ResultCode and ResultCodeExtended run no guard and return the codes left by the most
        /// recent driver call made through this object or its properties.
        /// </summary>
        public int ResultCode
        {
            get
            {
                return pPrinter.ResultCode;
            }
        }

        public int ResultCodeExtended
        {
            get
            {
                return pPrinter.ResultCodeExtended;
            }
        }
        #endregion

        #region Internal Event Handler
        /// <summary>
        /// Runs when the driver raises its status event. The integer status passes through
        /// unchanged into StatusUpdateEventArgs.
        /// </summary>
        private void PrinterStatusUpdateHandler(int nStatus)
        {
            // The field is copied to a local first, so an unsubscribe on another thread between
            // the null test and the call cannot turn the call into a null dereference.
            StatusUpdateEventHandler dataEvent = _StatusUpdateEvent;
            if (dataEvent != null)
            {
                // The sender is this wrapper, not the driver object, so subscribers see the same
                // object they attached to.
                dataEvent(this, new StatusUpdateEventArgs(nStatus));
            }
        }

        /// <summary>
        /// Passes on the identifier of the finished output, which matches a value read earlier
        /// through OutputId.
        /// </summary>
        private void OutputCompleteEventHandler(int outputID)
        {
            OutputCompleteEventHandler dataEvent = _OutputCompleteEvent;
            if (dataEvent != null)
            {
                dataEvent(this, new OutputCompleteEventArgs(outputID));
            }
        }

        /// <summary>
        /// Copies the event number, data and string into DirectIOEventArgs. Unlike the error
        /// handler, this handler copies nothing back into the ref parameters data and obj.
        /// </summary>
        private void DirectIOEventEventHandler(int EventNumber, ref int data, ref string obj)
        {
            DirectIOEventHandler dataEvent = _DirectIOEvent;
            if (dataEvent != null)
            {
                dataEvent(this, new DirectIOEventArgs(EventNumber, data, (object)obj));
            }
        }

        /// <summary>
        /// The parameter named ErrorCode hides the ErrorCode enum inside this method, so the enum
        /// types below are written with the full Microsoft.PointOfService namespace.
        /// </summary>
        private void ErrorEventHandler(int ErrorCode, int ErrorCodeExtended, int ErrorLocus, ref int ErrorResponse)
        {
            DeviceErrorEventHandler dataEvent = _ErrorEvent;
            if (dataEvent != null)
            {
                // Each integer is cast to its enum by numeric value. The driver's proposed
                // ErrorResponse is passed in, so a subscriber that leaves it alone returns the
                // same value.
                DeviceErrorEventArgs args = new DeviceErrorEventArgs((Microsoft.PointOfService.ErrorCode)ErrorCode, ErrorCodeExtended, (Microsoft.PointOfService.ErrorLocus)ErrorLocus, (Microsoft.PointOfService.ErrorResponse)ErrorResponse);
                dataEvent(this, args);
                // The application's answer goes back to the driver.
                ErrorResponse = (int)args.ErrorResponse;
            }
        }
        #endregion

        #region Helpfunktion
        /// <summary>
        /// The driver's name for a category of statistics: "U_" for those UnifiedPOS defines,
        /// "M_" for the manufacturer's, and "" for all.
        /// </summary>
        private string categoryToString(StatisticCategories statistics)
        {
            // Any category other than the two tested here falls through to the empty string.
            if (statistics == StatisticCategories.UnifiedPos)
                return "U_";
            if (statistics == StatisticCategories.Manufacturer)
                return "M_";
            return "";
        }

        /// <summary>
        /// Turns the driver's comma-separated rotation list into Rotation values, one element per
        /// field.
        /// </summary>
        private Rotation[] stringToRotationArray(String s)
        {
            // A string with no commas still gives one field, so the array always has at least one
            // element.
            String[] list = s.Split(',');
            Rotation[] ret = new Rotation[list.Length];
            // A lone "[Error]" or an empty string gives a single element holding the enum's zero
            // value rather than an empty array.
            if (list.Length == 1 && (list[0] == "[Error]" || list[0] == ""))
            {
                ret[0] = 0;
            }
            else
            {
                // "0,L90,180" becomes Normal, Left90 and Rotate180 in that order. A field that
                // matches none of the four tokens keeps the enum's zero value.
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] == "0")
                        ret[i] = Rotation.Normal;
                    if (list[i] == "L90")
                        ret[i] = Rotation.Left90;
                    if (list[i] == "R90")
                        ret[i] = Rotation.Right90;
                    if (list[i] == "180")
                        ret[i] = Rotation.Rotate180;
                }
            }
            // The array has the same length as the number of fields, so its positions match the
            // order in the driver's list.
            return ret;
        }
        #endregion
    }
}
