namespace POSPRINTERLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Delegates for the four events of _DPOSPrinterEvents, one per DispId, with the parameters
    /// the sink helper hands on.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPOSPrinterEvents_DirectIOEventEventHandler(int Command, ref int pData, ref string pString);
    [ComVisible(false)]
    public delegate void _DPOSPrinterEvents_ErrorEventEventHandler(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse);
    [ComVisible(false)]
    public delegate void _DPOSPrinterEvents_OutputCompleteEventEventHandler(int OutputID);
    [ComVisible(false)]
    public delegate void _DPOSPrinterEvents_StatusUpdateEventEventHandler(int Data);

    public sealed partial class _DPOSPrinterEvents_SinkHelper
    {
        // Cookie of this sink's Advise call, used by the matching Unadvise.
        internal int m_dwCookie;

        // Only one of the four is set on each sink; the others stay null.
        internal _DPOSPrinterEvents_DirectIOEventEventHandler m_DirectIOEventDelegate;
        internal _DPOSPrinterEvents_ErrorEventEventHandler m_ErrorEventDelegate;
        internal _DPOSPrinterEvents_OutputCompleteEventEventHandler m_OutputCompleteEventDelegate;
        internal _DPOSPrinterEvents_StatusUpdateEventEventHandler m_StatusUpdateEventDelegate;
    }

    internal sealed partial class _DPOSPrinterEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still registered, then releases the connection point. Called by
        /// Dispose; it never throws, so Dispose always completes.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        _DPOSPrinterEvents_SinkHelper tmp = (_DPOSPrinterEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
