/*
 * Exposes COM outgoing-interface events as .NET events by pairing each event provider with the
 * connection point container it was constructed with. The connection point is looked up lazily in
 * Init, and sink helpers are registered with Advise; each helper keeps the cookie Advise returned.
 * Removing a handler calls Unadvise with that cookie, and removing the last one also releases the
 * connection point. Dispose hands the connection point, the helper list and a cookie selector to
 * EventSinks.Release.
 */
namespace ICServeLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IJobEvents_EventProvider : _IJobEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink helper per subscribed handler, in subscription order; it is null before the
        /// first Init and again after the last handler is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Stays null until the first subscription and again after the last removal, so a null
        /// value here tells the add accessor that Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Queries the container for the connection point matching the event interface's IID and
        /// starts a fresh, empty helper list; any earlier list reference is replaced.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // The IID of the outgoing event interface whose connection point this provider uses.
            System.Guid riid = typeof(_IJobEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Only casts and stores the container, so no COM call happens until a handler is added; an
        /// object that is not an IConnectionPointContainer throws InvalidCastException here.
        /// </summary>
        public _IJobEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pContainer;
        }

        public void Dispose()
        {
            this.ReleaseEventSinks();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lambda reads the Advise cookie from each stored helper, which lets the shared
        /// release routine work on helpers of any event interface.
        /// </summary>
        private void ReleaseEventSinks()
        {
            EventSinks.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers,
                helper => ((_IJobEvents_SinkHelper) helper).m_dwCookie);
        }
    }

    internal sealed partial class _IEventLoggerEvents_EventProvider : _IEventLoggerEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint ppCP = null;
            System.Guid riid = typeof(_IEventLoggerEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _IEventLoggerEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pContainer;
        }

        public void Dispose()
        {
            this.ReleaseEventSinks();
            System.GC.SuppressFinalize(this);
        }

        private void ReleaseEventSinks()
        {
            EventSinks.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers,
                helper => ((_IEventLoggerEvents_SinkHelper) helper).m_dwCookie);
        }
    }

    internal sealed partial class _IUserEvents_EventProvider : _IUserEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint ppCP = null;
            System.Guid riid = typeof(_IUserEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _IUserEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pContainer;
        }

        public void Dispose()
        {
            this.ReleaseEventSinks();
            System.GC.SuppressFinalize(this);
        }

        private void ReleaseEventSinks()
        {
            EventSinks.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers,
                helper => ((_IUserEvents_SinkHelper) helper).m_dwCookie);
        }
    }

    internal sealed partial class _IICEngineEvents_EventProvider : _IICEngineEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint ppCP = null;
            System.Guid riid = typeof(_IICEngineEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add and remove both lock on the provider instance, so subscription changes and the lazy
        /// Init for this event run one at a time.
        /// </summary>
        public event _IICEngineEvents_JobCompleteEventHandler JobComplete
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IICEngineEvents_SinkHelper helper = new _IICEngineEvents_SinkHelper();
                    // The cookie returned here is the only handle Unadvise accepts later, so it is
                    // kept on the helper that stays in the list.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_JobCompleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // A null list means no handler is registered, either because none was ever
                    // added or because the last one was removed, so the removal does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                _IICEngineEvents_SinkHelper helper =
                                    (_IICEngineEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Only the first helper whose delegate equals the handler is
                                // removed, so a handler added twice must be removed twice; a
                                // handler that was never added matches nothing and the loop ends
                                // without effect.
                                if (helper.m_JobCompleteDelegate != null && helper.m_JobCompleteDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // The count was read before RemoveAt, so a value of 1 means
                                    // the list is now empty. For example, with two handlers the
                                    // first removal keeps the connection point and the second
                                    // releases it, and a later add then runs Init again.
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
            }
        }

        public _IICEngineEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pContainer;
        }

        public void Dispose()
        {
            this.ReleaseEventSinks();
            System.GC.SuppressFinalize(this);
        }

        private void ReleaseEventSinks()
        {
            // The connection point and the helper list are passed by reference, so
            // EventSinks.Release works on this provider's own fields and not on copies.
            EventSinks.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers,
                helper => ((_IICEngineEvents_SinkHelper) helper).m_dwCookie);
        }
    }
}
