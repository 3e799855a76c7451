/*
 * Declares the COM dispatch interfaces for a POS printer control and a sink that turns the
 * control's events into delegate calls. _DPOSPrinter is the outgoing call surface: each method is
 * bound by its DispId and invoked late-bound through IDispatch, so the DispId values, not the
 * order of the methods, must match the control. _DPOSPrinterEvents is the interface the control
 * calls back on. _DPOSPrinterEvents_SinkHelper implements it and forwards each of the four events
 * to the matching delegate field when that field is set. The sink starts with no delegates, so
 * events that arrive before any is assigned are dropped.
 */
namespace POSPRINTERLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface type 2 makes this a dispatch-only interface. The control raises its events by
    /// DispId 1 to 4, so those IDs and the ref parameters must stay as declared for the callbacks
    /// to reach the sink.
    /// </summary>
    [ComImport, Guid("F2FAB98C-98A6-4054-98D9-C3916032C6CD"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface _DPOSPrinterEvents
    {
        /// <summary>
        /// pData and pString are passed by reference, so a handler can write values that travel
        /// back to the control when the event returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void DirectIOEvent(int Command, ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);
        /// <summary>
        /// pErrorResponse is by reference: whatever value the handler leaves in it goes back to the
        /// control as its answer to the error.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void ErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void OutputCompleteEvent(int OutputID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void StatusUpdateEvent(int Data);
    }

    /// <summary>
    /// Dispatch-only like the event interface, and also marked hidden in the type library by the
    /// extra 0x10 flag. Methods that return int hand back the control's result value for the caller
    /// to check.
    /// </summary>
    [ComImport, Guid("93155EF2-C60D-4842-BD07-4ACD598F7CCF"), InterfaceType((short) 2), TypeLibType((short) 0x1010)]
    public interface _DPOSPrinter
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)]
        int Open([MarshalAs(UnmanagedType.BStr)] string DeviceName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)]
        int Close();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)]
        int Claim(int Timeout);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(151)]
        int Release();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(152)]
        int CheckHealth(int ErrorLevel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(153)]
        int ClearOutput();
        /// <summary>
        /// Both pData and pString are in-out, so the control can return data through them in
        /// addition to the int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9a)]
        int DirectIO(int Command, ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);
        /// <summary>
        /// These four SO calls take the same arguments as the four events but return nothing,
        /// unlike the int-returning calls around them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9b)]
        void SODirectIO(int Command, ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9c)]
        void SOError(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9d)]
        void SOOutputComplete(int OutputID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9e)]
        void SOStatusUpdate(int Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9f)]
        int SOProcessID();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(160)]
        int BeginInsertion(int Timeout);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa1)]
        int BeginRemoval(int Timeout);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa2)]
        int CutPaper(int Percentage);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa3)]
        int EndInsertion();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa4)]
        int EndRemoval();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa5)]
        int PrintBarCode(int Station, [MarshalAs(UnmanagedType.BStr)] string Data, int Symbology, int Height, int Width, int Aligment, int TextPostion);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa6)]
        int PrintBitmap(int Station, [MarshalAs(UnmanagedType.BStr)] string FileName, int Width, int Aligment);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa7)]
        int PrintImmediate(int Station, [MarshalAs(UnmanagedType.BStr)] string Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa8)]
        int PrintNormal(int Station, [MarshalAs(UnmanagedType.BStr)] string Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa9)]
        int PrintTwoNormal(int Stations, [MarshalAs(UnmanagedType.BStr)] string Data1, [MarshalAs(UnmanagedType.BStr)] string Data2);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(170)]
        int RotatePrint(int Station, int Rotation);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xab)]
        int SetBitmap(int BitmapNumber, int Station, [MarshalAs(UnmanagedType.BStr)] string FileName, int Width, int Aligment);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xac)]
        int SetLogo(int Location, [MarshalAs(UnmanagedType.BStr)] string Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xad)]
        int TransactionPrint(int Station, int Control);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xae)]
        int ValidateData(int Station, [MarshalAs(UnmanagedType.BStr)] string Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xaf)]
        int ChangePrintSide(int Side);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb0)]
        int MarkFeed(int Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb1)]
        int ClaimDevice(int Timeout);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb2)]
        int ReleaseDevice();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb3)]
        int ClearInput();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(180)]
        int ClearInputProperties();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb5)]
        int ResetStatistics([MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb6)]
        int UpdateStatistics([MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);
        /// <summary>
        /// pStatisticsBuffer is in-out: the caller passes a string in and reads the control's
        /// buffer back from the same variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb7)]
        int RetrieveStatistics([MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);
        /// <summary>
        /// The comparison outcome comes back through pResult, separately from the int that the
        /// method itself returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb8)]
        int CompareFirmwareVersion([MarshalAs(UnmanagedType.BStr)] string FirmwareFileName, ref int pResult);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb9)]
        int UpdateFirmware([MarshalAs(UnmanagedType.BStr)] string FirmwareFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xba)]
        int PageModePrint(int Control);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xbb)]
        int clearPrintArea();
        /// <summary>
        /// DispId -552 is the standard dispatch ID for showing an about box.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _DPOSPrinterEvents_SinkHelper : _DPOSPrinterEvents
    {
        /// <summary>
        /// Each handler checks its delegate for null before calling it, so the control can raise
        /// any event while nothing is subscribed without throwing back into the COM call. The ref
        /// arguments are passed straight through, so a delegate's writes to data and text reach the
        /// control.
        /// </summary>
        public void DirectIOEvent(int command, ref int data, ref string text)
        {
            if (m_DirectIOEventDelegate != null)
            {
                m_DirectIOEventDelegate(command, ref data, ref text);
            }
        }

        /// <summary>
        /// errorResponse goes to the delegate by reference. If no delegate is set, the value stays
        /// as the control sent it.
        /// </summary>
        public void ErrorEvent(int resultCode, int resultCodeExtended, int errorLocus, ref int errorResponse)
        {
            if (m_ErrorEventDelegate != null)
            {
                m_ErrorEventDelegate(resultCode, resultCodeExtended, errorLocus, ref errorResponse);
            }
        }

        /// <summary>
        /// outputId is forwarded unchanged. The sink keeps no record of which outputs have
        /// completed.
        /// </summary>
        public void OutputCompleteEvent(int outputId)
        {
            if (m_OutputCompleteEventDelegate != null)
            {
                m_OutputCompleteEventDelegate(outputId);
            }
        }

        /// <summary>
        /// Forwards the raw status value. Interpreting it is left entirely to the delegate.
        /// </summary>
        public void StatusUpdateEvent(int data)
        {
            if (m_StatusUpdateEventDelegate != null)
            {
                m_StatusUpdateEventDelegate(data);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks. A new sink starts with cookie 0
        /// and every delegate null, so all four events are ignored until a delegate field is
        /// assigned.
        /// </summary>
        internal _DPOSPrinterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DirectIOEventDelegate = null;
            this.m_ErrorEventDelegate = null;
            this.m_OutputCompleteEventDelegate = null;
            this.m_StatusUpdateEventDelegate = null;
        }
    }
}
