/*
 * Bridges COM connection-point events for the available-values interface to .NET delegates. On the
 * first add the provider looks up the connection point. It then gives each subscribed handler its
 * own sink helper, advises that helper and keeps it in a list. The helper receives the COM
 * callbacks and forwards them to the single delegate stored in it. Removing the last handler
 * releases the connection point, as Dispose does, so a later add runs Init again. The add, remove
 * and Dispose methods all lock on the provider instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
    /// this object only through the events interface it implements; FHidden marks the type as
    /// hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IAvailableValuesFloatEvents_SinkHelper : IAvailableValuesFloatEvents
    {
        /// <summary>
        /// Filled from the cookie that Advise returns; remove and Dispose hand it back to Unadvise
        /// to end just this helper's subscription.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The add method for the matching event sets one of these two delegates and leaves the
        /// other null.
        /// </summary>
        public IAvailableValuesFloatEvents_OnIsValidChangedEventHandler m_OnIsValidChangedDelegate;
        public IAvailableValuesFloatEvents_OnAllowedValuesChangedEventHandler m_OnAllowedValuesChangedDelegate;
    
    
        public void OnIsValidChanged(bool value)
        {
            // The null check lets a helper created for the other event receive this callback and
            // return quietly, because invoking a null delegate would throw.
            if (m_OnIsValidChangedDelegate != null) m_OnIsValidChangedDelegate(value);
        }
    
        public void OnAllowedValuesChanged()
        {
            if (m_OnAllowedValuesChangedDelegate != null) m_OnAllowedValuesChangedDelegate();
        }
    
    
        internal IAvailableValuesFloatEvents_SinkHelper ()
        {
            m_dwCookie = 0;
    
            m_OnIsValidChangedDelegate = null;
    
            m_OnAllowedValuesChangedDelegate = null;
        }
    }
    
    internal sealed partial class IAvailableValuesFloatEvents_EventProvider : IAvailableValuesFloatEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    
    
        /// <summary>
        /// The Guid built from these 16 bytes is passed to FindConnectionPoint, and a new empty
        /// list is started for the helpers advised on that point.
        /// </summary>
        private void Init()
        {
    
            IConnectionPoint pConnectionPoint = null;
            Guid tmp = new Guid(new byte[] { 0x12, 0x7a, 0x22, 0x5a, 0x44, 0x38, 0x19, 0x4d, 0x94, 0x36, 0x55, 0xc1, 0x8f, 0xc9, 0x5d, 0x11 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
    
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        public void add_OnIsValidChanged(IAvailableValuesFloatEvents_OnIsValidChangedEventHandler handler)
        {
            // This is the same monitor that Dispose takes with lock(this), so add, remove and
            // Dispose never interleave on one provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                // After the last removal or after Dispose the connection point is null, so the
                // next subscription looks it up again.
                if (m_ConnectionPoint == null) Init();
    
                IAvailableValuesFloatEvents_SinkHelper sinkHelper = new IAvailableValuesFloatEvents_SinkHelper();
                int cookie = 0;
                // The delegate is stored only after Advise, so a callback that arrives first finds
                // a null delegate and is ignored.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnIsValidChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    
        public void remove_OnIsValidChanged(IAvailableValuesFloatEvents_OnIsValidChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // cnt is read before RemoveAt, so it still counts the helper that is about to
                    // be removed.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; ++i)
                    {
                        IAvailableValuesFloatEvents_SinkHelper sinkHelper = (IAvailableValuesFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Handlers are matched by delegate equality, and the loop stops at the
                        // first hit: a handler added twice sits in two helpers and needs two
                        // removes.
                        if (sinkHelper.m_OnIsValidChangedDelegate != null && sinkHelper.m_OnIsValidChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // cnt == 1 means the list is now empty. Example: with one helper left,
                            // the connection point is released and both fields are cleared. With
                            // three helpers, cnt is 3, two helpers remain and the connection is
                            // kept.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
    
                            // Breaking here also matters because the list has just shrunk and cnt
                            // no longer matches its length.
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
    
        public void add_OnAllowedValuesChanged(IAvailableValuesFloatEvents_OnAllowedValuesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
    
                IAvailableValuesFloatEvents_SinkHelper sinkHelper = new IAvailableValuesFloatEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAllowedValuesChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    
        public void remove_OnAllowedValuesChanged(IAvailableValuesFloatEvents_OnAllowedValuesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; ++i)
                    {
                        IAvailableValuesFloatEvents_SinkHelper sinkHelper = (IAvailableValuesFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_OnAllowedValuesChangedDelegate != null && sinkHelper.m_OnAllowedValuesChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt == 1)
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
        /// Nothing is looked up here; the first add fetches the connection point.
        /// </summary>
        public IAvailableValuesFloatEvents_EventProvider (Object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }
    
    
        public void Dispose()
        {
            // Calling Dispose a second time finds a null connection point and skips the block.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IAvailableValuesFloatEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
