/*
 * Bridges COM connection-point events from a POS printer object to .NET delegates for four events:
 * DirectIO, Error, OutputComplete and StatusUpdate. The constructor stores the COM object's
 * connection-point container. The first add call looks up the event connection point. Every add
 * wraps one delegate in a new sink helper, advises it separately and lists it with its cookie.
 * Each remove unadvises the matching helper, and when the last helper goes it releases the
 * connection point so a later add starts again from Init. All adds and removes lock on this
 * instance, so calls for all four events run one at a time.
 */
#pragma warning disable 1591

namespace POSPRINTERLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    internal sealed partial class _DPOSPrinterEvents_EventProvider : IDisposable
    {
        
        // Connection point container object
        private IConnectionPointContainer m_ConnectionPointContainer;

        // Registered sink helpers
        private ArrayList m_aEventSinkHelpers;

        // Connection point object
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called lazily by the add methods whenever m_ConnectionPoint is null, both on first use
        /// and after the last remove has released it; it relies on the container set by the
        /// constructor.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            System.Guid _DPOSPrinterEvents_Guid = new System.Guid("f2fab98c-98a6-4054-98d9-c3916032c6cd");
            // The GUID goes by ref because the interop signature takes it by reference; if the
            // container has no such connection point, the COM failure surfaces as an exception out
            // of the calling add method, and m_ConnectionPoint stays null.
            m_ConnectionPointContainer.FindConnectionPoint(ref _DPOSPrinterEvents_Guid, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;

            // A fresh list is made on each Init, replacing the null left behind by the last
            // remove.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call creates its own sink and connection, so adding the same handler twice
        /// registers two sinks with two cookies; the lock taken here is the same one every add and
        /// remove on this instance uses.
        /// </summary>
        public void add_DirectIOEvent(_DPOSPrinterEvents_DirectIOEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point marks the provider as unconnected, either before the
                // first add or after the last remove.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                
                // The helper has a slot for each event type, but only the DirectIO slot is filled
                // here, and that slot is what remove_DirectIOEvent matches on.
                _DPOSPrinterEvents_SinkHelper tmp = new _DPOSPrinterEvents_SinkHelper();
                int cookie = 0;
                
                // If Advise throws, the helper is never listed, and the finally block still
                // releases the lock.
                m_ConnectionPoint.Advise(tmp, out cookie);

                // The cookie is kept on the helper because Unadvise needs it to end exactly this
                // one connection.
                tmp.m_dwCookie = cookie;

                tmp.m_DirectIOEventDelegate = handler;

                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Does nothing when the list is null, which happens before any add or after the last
        /// remove; a handler that matches no helper leaves everything unchanged.
        /// </summary>
        public void remove_DirectIOEvent(_DPOSPrinterEvents_DirectIOEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // cnt is read before removal, so it still counts the helper about to go; the
                    // loop stops at the first match, so the shrunken list is never indexed past
                    // its new end.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        _DPOSPrinterEvents_SinkHelper tmp = (_DPOSPrinterEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Only helpers whose DirectIO slot holds an equal delegate match, so
                        // helpers for other events are skipped; with duplicates, each call removes
                        // only the earliest one.
                        if (tmp.m_DirectIOEventDelegate != null && tmp.m_DirectIOEventDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                            // cnt <= 1 means the removed helper was the last one. Example: add a
                            // DirectIO and an Error handler, count 2; removing the DirectIO one
                            // sees cnt 2 and keeps the connection; removing the Error one then
                            // sees cnt 1, releases the COM connection point and nulls both fields,
                            // so the next add calls Init again.
                            if (cnt <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_DirectIOEvent, but fills the helper's Error slot.
        /// </summary>
        public void add_ErrorEvent(_DPOSPrinterEvents_ErrorEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                
                _DPOSPrinterEvents_SinkHelper tmp = new _DPOSPrinterEvents_SinkHelper();
                int cookie = 0;
                
                m_ConnectionPoint.Advise(tmp, out cookie);

                tmp.m_dwCookie = cookie;

                tmp.m_ErrorEventDelegate = handler;

                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_DirectIOEvent, matching on the Error slot.
        /// </summary>
        public void remove_ErrorEvent(_DPOSPrinterEvents_ErrorEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        _DPOSPrinterEvents_SinkHelper tmp = (_DPOSPrinterEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (tmp.m_ErrorEventDelegate != null && tmp.m_ErrorEventDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                            if (cnt <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_DirectIOEvent, but fills the helper's OutputComplete slot.
        /// </summary>
        public void add_OutputCompleteEvent(_DPOSPrinterEvents_OutputCompleteEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                
                _DPOSPrinterEvents_SinkHelper tmp = new _DPOSPrinterEvents_SinkHelper();
                int cookie = 0;
                
                m_ConnectionPoint.Advise(tmp, out cookie);

                tmp.m_dwCookie = cookie;

                tmp.m_OutputCompleteEventDelegate = handler;

                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_DirectIOEvent, matching on the OutputComplete slot.
        /// </summary>
        public void remove_OutputCompleteEvent(_DPOSPrinterEvents_OutputCompleteEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        _DPOSPrinterEvents_SinkHelper tmp = (_DPOSPrinterEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (tmp.m_OutputCompleteEventDelegate != null && tmp.m_OutputCompleteEventDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                            if (cnt <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_DirectIOEvent, but fills the helper's StatusUpdate slot.
        /// </summary>
        public void add_StatusUpdateEvent(_DPOSPrinterEvents_StatusUpdateEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                
                _DPOSPrinterEvents_SinkHelper tmp = new _DPOSPrinterEvents_SinkHelper();
                int cookie = 0;
                
                m_ConnectionPoint.Advise(tmp, out cookie);

                tmp.m_dwCookie = cookie;

                tmp.m_StatusUpdateEventDelegate = handler;

                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_DirectIOEvent, matching on the StatusUpdate slot.
        /// </summary>
        public void remove_StatusUpdateEvent(_DPOSPrinterEvents_StatusUpdateEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        _DPOSPrinterEvents_SinkHelper tmp = (_DPOSPrinterEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (tmp.m_StatusUpdateEventDelegate != null && tmp.m_StatusUpdateEventDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                            if (cnt <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no connection point is looked up until the first add. Casting
        /// a COM object to IConnectionPointContainer queries for that interface and throws
        /// InvalidCastException if the interface is not supported.
        /// </summary>
        public _DPOSPrinterEvents_EventProvider(object partDef)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) partDef;
        }

        public void Dispose()
        {
            // Runs Finalize directly, then SuppressFinalize stops the garbage collector from
            // running the finalizer a second time for this object.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
