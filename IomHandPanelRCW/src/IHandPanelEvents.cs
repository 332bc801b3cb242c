#pragma warning disable 1591

namespace IomHandPanelRCW
{
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("1F8A1364-4C73-4D8F-A853-37C64472C98D")]
    public interface IHandPanelEvents
    {
        void TemRotationOffsetChanged([In] double angle);
    }

    // 
    // Delegate declarations for the coclasss's source interface methods. 
    // Delegates offer an alternative approach to handling interface method calls. 
    // 
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHandPanelEvents_TemRotationOffsetChangedEventHandler([In] double angle);

    // 
    // Helper sink class for the event interface, used own our EventProvider class below. 
    // 
    [
    TypeLibType(TypeLibTypeFlags.FHidden), 
    ClassInterface(ClassInterfaceType.None)
    ]
    public sealed class IHandPanelEvents_SinkHelper : IHandPanelEvents
    {
        // This is the cookie representing the connection to the COM object.
        public int m_dwCookie;

        // The delegates that provide a normal Event Interface.
        public IHandPanelEvents_TemRotationOffsetChangedEventHandler m_TemRotationOffsetChangedDelegate;

        internal IHandPanelEvents_SinkHelper()
        {
            // The cookie stays 0 until Advise returns the real one.
            m_dwCookie = 0;
            m_TemRotationOffsetChangedDelegate = null;
        }

        // These methods are the native COM Event Interface methods. These methods
        // report to the user of this class when the event happens and they
        // also check to see if the user registered a delegate for this event.
        // If so those delegates are called.
        public void TemRotationOffsetChanged(double angle)
        {
            // A helper with no delegate drops the event.
            if (m_TemRotationOffsetChangedDelegate != null)
            {
                m_TemRotationOffsetChangedDelegate(angle);
                return;
            }
        }
    }

    // This class is a standard implementation of the event provider for connection
    // point based outgoing interfaces. This class implements the functionality to
    // register a managed client as a sink to the connection point. An instance of
    // this class will be exposed to the upper layer user when (s)he requests an
    // event interface, and allow transparent communication between the
    // managed event sink (the user) and the COM server's connection point.
    internal sealed partial class IHandPanelEvents_EventProvider : IHandPanelEvents_Event, System.IDisposable
    {
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.WeakReference m_wkConnectionPointContainer;
        // The connection point for the event interface. This member
        // is the one advised against the COM object to start event notification.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = null;
            // This IID equals the Guid of IHandPanelEvents. FindConnectionPoint looks the
            // connection point up by it.
            System.Guid IID_TempConnectionInterface = new System.Guid("1F8A1364-4C73-4D8F-A853-37C64472C98D");
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref IID_TempConnectionInterface, out ConnectionPoint);
            m_ConnectionPoint = ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_TemRotationOffsetChanged(IHandPanelEvents_TemRotationOffsetChangedEventHandler handler)
        {
            // add and remove lock the same object, so the list and connection point change under
            // one lock.
            lock(this)
            {
                // Init runs lazily on the first add, and again after the last handler was removed.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IHandPanelEvents_SinkHelper helper = new IHandPanelEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never added to the list. Until the delegate is
                // set below, events reaching this helper are ignored.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_TemRotationOffsetChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_TemRotationOffsetChanged(IHandPanelEvents_TemRotationOffsetChangedEventHandler handler)
        {
            lock(this)
            {
                // Removing before any add, or after the last handler went, does nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    IHandPanelEvents_SinkHelper helper = (IHandPanelEvents_SinkHelper)m_aEventSinkHelpers[index];
                    
                    // Only the first matching helper is removed, so a handler added twice needs
                    // two removes.
                    if (helper.m_TemRotationOffsetChangedDelegate != null && helper.m_TemRotationOffsetChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count was read before RemoveAt, so 1 here means the list is now empty.
                        // The connection point is released and both fields are nulled, so the next
                        // add runs Init again.
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public IHandPanelEvents_EventProvider(object container)
        {
            // A weak reference, so this provider does not keep the COM object alive by itself.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
        }

        public void Dispose()
        {
            lock(this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IHandPanelEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
