/*
 * Connects COM connection-point events to .NET delegates for two event interfaces. Each event
 * provider wraps an object cast to IConnectionPointContainer and looks up a single connection
 * point the first time a handler is added. For every added handler it creates a new sink helper,
 * advises that helper to the connection point, and keeps the returned cookie with the handler
 * inside the helper. A removal finds the first helper whose matching delegate field equals the
 * handler and unadvises it by cookie; when the last helper goes, the provider releases the
 * connection point and starts over on the next add. The dynamic contrast mode sink helper
 * implements the COM event interface and passes each callback to its delegate field when that
 * field is set.
 */
namespace Rendario.XT.Instrument.gen;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using System.Collections;
using Rendario.XT.Common.gen;

internal sealed partial class IFibHVModuleEvents_EventProvider : IFibHVModuleEvents_Event, IDisposable
{
    //private types
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds one sink helper per successful add, in add order. It is null before the first add, and
    /// again after the last removal or Dispose; the remove methods test this field to decide
    /// whether anything is subscribed.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// A null value means the connection point has not been looked up yet or has been released. The
    /// add methods test this field to decide whether Init must run first.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    // implementation.
    private void Init()
    {
        System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp_ConnectionPoint = null;
        Guid tmp_guid;
        // These 16 bytes are given to the Guid byte-array constructor as they stand, to name the
        // outgoing interface that FindConnectionPoint looks up.
        tmp_guid = new Guid(new byte[] {  0x2d, 0xec, 0xbc, 0xe8, 0xf7, 0xf1, 0x0, 0x4d, 0xbc, 0xa6, 0xa4, 0xab, 0x1d, 0x65, 0x7a, 0xeb});
        // This uses the ComTypes declaration, so a failing HRESULT comes back as an exception. In
        // that case m_ConnectionPoint stays null, no list is created, and the calling add method
        // propagates the error without registering anything.
        m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp_ConnectionPoint);
        m_ConnectionPoint = tmp_ConnectionPoint;
        
        // The list is created only after the connection point lookup succeeds. A re-Init after a
        // full release therefore always starts with an empty list.
        m_aEventSinkHelpers = new ArrayList();
    }
    
    /// <summary>
    /// Each call advises a new helper, even when the same handler was added before. Adding one
    /// handler twice gives two cookies, two subscriptions and two list entries, and each one needs
    /// its own remove call.
    /// </summary>
    public void add_OnVSenseChanged(IFibHVModuleEvents_OnVSenseChangedEventHandler handler)
    {
        // Add, remove and Dispose all lock on the provider instance. This serializes their use of
        // the shared connection point and helper list.
        lock(this)
        {
            try
            {
                // The connection point is looked up lazily. This also brings the provider back to
                // life after a removal or Dispose has released it.
                if (m_ConnectionPoint == null)
                    Init();
                
                // A fresh helper for each subscription lets it carry its own cookie and exactly
                // one delegate field.
                IFibHVModuleEvents_SinkHelper tmp_SinkHelper = new IFibHVModuleEvents_SinkHelper();
                Int32 tmp_cookie;
                // If Advise throws, the helper has not been stored yet, so the list and the cookie
                // state stay as they were.
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnVSenseChangedDelegate = handler;
                // Appending keeps add order. Because removal scans from index 0, the earliest
                // matching subscription is removed first.
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    /// <summary>
    /// If no helper matches the handler, the method leaves every field unchanged and reports
    /// nothing.
    /// </summary>
    public void remove_OnVSenseChanged(IFibHVModuleEvents_OnVSenseChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                // A null list means nothing is subscribed, either because there was never an add
                // or because everything was released. The connection point is not touched in that
                // case.
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                // The count is taken before the loop. The loop breaks right after its only
                // RemoveAt, so it never indexes past the shrunken list.
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IFibHVModuleEvents_SinkHelper helper = (IFibHVModuleEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the VSense delegate field is compared, so helpers created by the other
                    // add methods are skipped even if they hold the same delegate object. Delegate
                    // Equals compares target and method, so a new delegate built from the same
                    // method and target still matches.
                    if (( helper.m_OnVSenseChangedDelegate != null) && ( helper.m_OnVSenseChangedDelegate.Equals( handler)))
                    {
                        // The helper leaves the list before Unadvise runs. If Unadvise throws, the
                        // helper is already gone from the list.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        // The saved count is the size before removal, so a value of 1 means the
                        // list is now empty. For example, with one VSense helper and one ISense
                        // helper, removing the VSense handler sees 2 and keeps the connection, and
                        // then removing the ISense handler sees 1 and releases it.
                        if (tmp_count == 1)
                        {
                            // This releases the runtime wrapper reference to the connection point.
                            // Nulling both fields then returns the provider to its state before
                            // Init.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// This follows the same steps as add_OnVSenseChanged, but puts the handler into the ISense
    /// delegate field. That field is the only one that remove_OnISenseChanged compares.
    /// </summary>
    public void add_OnISenseChanged(IFibHVModuleEvents_OnISenseChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IFibHVModuleEvents_SinkHelper tmp_SinkHelper = new IFibHVModuleEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnISenseChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    /// <summary>
    /// This mirrors remove_OnVSenseChanged. Only helpers created through add_OnISenseChanged can
    /// match here.
    /// </summary>
    public void remove_OnISenseChanged(IFibHVModuleEvents_OnISenseChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IFibHVModuleEvents_SinkHelper helper = (IFibHVModuleEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (( helper.m_OnISenseChangedDelegate != null) && ( helper.m_OnISenseChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// This subscribes in the same way, storing the handler in the Enabled delegate field of a new
    /// helper with its own cookie.
    /// </summary>
    public void add_OnEnabledChanged(IFibHVModuleEvents_OnEnabledChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IFibHVModuleEvents_SinkHelper tmp_SinkHelper = new IFibHVModuleEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnEnabledChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnEnabledChanged(IFibHVModuleEvents_OnEnabledChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IFibHVModuleEvents_SinkHelper helper = (IFibHVModuleEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // A helper matches only if its Enabled field is set and equal to the handler.
                    // Helpers added for VSense, ISense or Point are passed over.
                    if (( helper.m_OnEnabledChangedDelegate != null) && ( helper.m_OnEnabledChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// Point subscriptions share the one connection point and list with the other three events of
    /// this provider.
    /// </summary>
    public void add_OnPointChanged(IFibHVModuleEvents_OnPointChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IFibHVModuleEvents_SinkHelper tmp_SinkHelper = new IFibHVModuleEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnPointChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnPointChanged(IFibHVModuleEvents_OnPointChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IFibHVModuleEvents_SinkHelper helper = (IFibHVModuleEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // When the last helper of any kind is removed here, the shared connection
                    // point is released for all four events.
                    if (( helper.m_OnPointChangedDelegate != null) && ( helper.m_OnPointChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }

	/// <summary>
	/// For a COM object, the cast queries for IConnectionPointContainer and throws
	/// InvalidCastException if the object lacks it. No connection point is looked up until the
	/// first add.
	/// </summary>
	public IFibHVModuleEvents_EventProvider(Object container)
	{
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
	}
    /// <summary>
    /// Dispose unadvises every remaining helper, whatever event it was added for, and then releases
    /// the connection point. A second call finds m_ConnectionPoint null and skips that block.
    /// </summary>
    public void Dispose()
	{
		lock (this)
		{
			if (m_ConnectionPoint != null)
			{
				// Inside this block the list is non-null, because the add and remove methods set
				// or clear it together with m_ConnectionPoint.
				foreach (IFibHVModuleEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		GC.SuppressFinalize(this);
	}
}

/// <summary>
/// ClassInterfaceType.None makes COM see only the implemented event interface, not a class
/// interface. FHidden marks the type as hidden in type library browsers.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class IControlItemDynamicContrastModeEvents_SinkHelper : IControlItemDynamicContrastModeEvents
{
    /// <summary>
    /// There is one delegate field per event of the interface. A helper created by the provider
    /// gets exactly one of them set; the others stay null.
    /// </summary>
    public IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
    public IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
    public IControlItemDynamicContrastModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
    public IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
    public IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
    public IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
    public IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
    public IControlItemDynamicContrastModeEvents_OnErrorEventHandler m_OnErrorDelegate;
    public IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
    /// <summary>
    /// This is the cookie returned by Advise. The provider passes it back to Unadvise to end this
    /// helper's subscription.
    /// </summary>
    public int m_dwCookie;
    /// <summary>
    /// Every advised helper receives every event, but it forwards only through the delegate it was
    /// given. For example, with one helper added for OnValueChanged and one for OnError, an
    /// OnValueChanged callback reaches both, and only the first calls a handler.
    /// </summary>
    public void OnValueChanged(enDynamicContrastMode Mode)
    {
        if (m_OnValueChangedDelegate != null)
            m_OnValueChangedDelegate(Mode);
    }
    public void OnTargetValueChanged(enDynamicContrastMode Mode)
    {
        if (m_OnTargetValueChangedDelegate != null)
            m_OnTargetValueChangedDelegate(Mode);
    }
    /// <summary>
    /// OnFinished has no payload, so the delegate is called with no arguments when it is set.
    /// </summary>
    public void OnFinished()
    {
        if (m_OnFinishedDelegate != null)
            m_OnFinishedDelegate();
    }
    public void OnControllableChanged(Boolean Controllable)
    {
        if (m_OnControllableChangedDelegate != null)
            m_OnControllableChangedDelegate(Controllable);
    }
    public void OnAbortableChanged(Boolean Abortable)
    {
        if (m_OnAbortableChangedDelegate != null)
            m_OnAbortableChangedDelegate(Abortable);
    }
    public void OnStateAllowedChanged(enDynamicContrastMode Mode)
    {
        if (m_OnStateAllowedChangedDelegate != null)
            m_OnStateAllowedChangedDelegate(Mode);
    }
    public void OnStateDisallowedChanged(enDynamicContrastMode Mode)
    {
        if (m_OnStateDisallowedChangedDelegate != null)
            m_OnStateDisallowedChangedDelegate(Mode);
    }
    /// <summary>
    /// The integer error value goes to the handler unchanged. If no error handler is set on this
    /// helper, the callback is silently ignored.
    /// </summary>
    public void OnError(int Error)
    {
        if (m_OnErrorDelegate != null)
            m_OnErrorDelegate(Error);
    }
    /// <summary>
    /// The integer argument is passed through as it arrives, without conversion to a Boolean.
    /// </summary>
    public void _OnSynchronizedChanged(int Synchronized)
    {
        if (m__OnSynchronizedChangedDelegate != null)
            m__OnSynchronizedChangedDelegate(Synchronized);
    }
	
    /// <summary>
    /// The internal constructor limits creation to this assembly. It sets every field to zero or
    /// null, which matches their default values.
    /// </summary>
    internal IControlItemDynamicContrastModeEvents_SinkHelper()
	{
		
        m_dwCookie = 0;
        m_OnValueChangedDelegate = null;
        m_OnTargetValueChangedDelegate = null;
        m_OnFinishedDelegate = null;
        m_OnControllableChangedDelegate = null;
        m_OnAbortableChangedDelegate = null;
        m_OnStateAllowedChangedDelegate = null;
        m_OnStateDisallowedChangedDelegate = null;
        m_OnErrorDelegate = null;
        m__OnSynchronizedChangedDelegate = null;
	}
}
internal sealed partial class IControlItemDynamicContrastModeEvents_EventProvider : IControlItemDynamicContrastModeEvents_Event, IDisposable
{
    //private types
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Each entry is a dynamic contrast mode sink helper, holding one handler for one of nine
    /// events.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// As in the FibHV provider, null here means uninitialized or released, and Init is triggered
    /// from this field.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    // implementation.
    private void Init()
    {
        System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp_ConnectionPoint = null;
        Guid tmp_guid;
        // This byte array builds the Guid for the outgoing interface that this provider's
        // connection point is looked up by.
        tmp_guid = new Guid(new byte[] {  0x57, 0x7a, 0x8f, 0x76, 0x99, 0x27, 0x37, 0x44, 0xb9, 0xc7, 0x7a, 0xd1, 0x13, 0x50, 0xa4, 0x6b});
        // A failure raises an exception from the interop call. m_ConnectionPoint and the list then
        // stay null, so the next add tries Init again.
        m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp_ConnectionPoint);
        m_ConnectionPoint = tmp_ConnectionPoint;
        
        // A new list is created on every Init, so a provider revived after a full release holds no
        // stale helpers.
        m_aEventSinkHelpers = new ArrayList();
    }
    
    /// <summary>
    /// A new helper is advised for each call. A handler added twice receives each OnValueChanged
    /// event twice, once through each helper.
    /// </summary>
    public void add_OnValueChanged(IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                // Advise makes the connection point hold the helper, and the cookie it returns is
                // the only handle used later to unadvise it.
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    /// <summary>
    /// The helper list is searched from the front for the first helper whose value-changed delegate
    /// equals the handler.
    /// </summary>
    public void remove_OnValueChanged(IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // The null check skips helpers made for the other eight events, whose
                    // value-changed field was never set.
                    if (( helper.m_OnValueChangedDelegate != null) && ( helper.m_OnValueChangedDelegate.Equals( handler)))
                    {
                        // RemoveAt comes before Unadvise and the final release check, which tests
                        // the count saved before removal.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        // A saved count of 1 means this was the only helper of any event type.
                        // With helpers for OnValueChanged and OnError, removing the first keeps
                        // the connection point, and removing the second releases it.
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// Target-value subscriptions follow the same advise, store-cookie, store-handler and append
    /// order as the value-changed ones.
    /// </summary>
    public void add_OnTargetValueChanged(IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    /// <summary>
    /// The target-value delegate field is the only one compared here.
    /// </summary>
    public void remove_OnTargetValueChanged(IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (( helper.m_OnTargetValueChangedDelegate != null) && ( helper.m_OnTargetValueChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// The OnFinished handler takes no arguments. It is stored in its own field on a new helper,
    /// like the others.
    /// </summary>
    public void add_OnFinished(IControlItemDynamicContrastModeEvents_OnFinishedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnFinished(IControlItemDynamicContrastModeEvents_OnFinishedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Matching uses delegate equality, so a newly constructed delegate for the
                    // same method and target removes the earlier subscription.
                    if (( helper.m_OnFinishedDelegate != null) && ( helper.m_OnFinishedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// The controllable-changed handler gets a separate advise. Any number of such helpers can
    /// exist side by side.
    /// </summary>
    public void add_OnControllableChanged(IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnControllableChanged(IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (( helper.m_OnControllableChangedDelegate != null) && ( helper.m_OnControllableChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// Each added abortable-changed handler takes one list slot and one cookie until it is removed
    /// or Dispose runs.
    /// </summary>
    public void add_OnAbortableChanged(IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnAbortableChanged(IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (( helper.m_OnAbortableChangedDelegate != null) && ( helper.m_OnAbortableChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// The state-allowed handler is placed on a new helper, so only that helper forwards
    /// OnStateAllowedChanged.
    /// </summary>
    public void add_OnStateAllowedChanged(IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnStateAllowedChanged(IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (( helper.m_OnStateAllowedChangedDelegate != null) && ( helper.m_OnStateAllowedChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// The state-disallowed handler goes into its own field. The matching remove compares that
    /// field alone.
    /// </summary>
    public void add_OnStateDisallowedChanged(IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnStateDisallowedChanged(IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (( helper.m_OnStateDisallowedChangedDelegate != null) && ( helper.m_OnStateDisallowedChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// Error handlers share the single connection point and helper list with all other events of
    /// this provider.
    /// </summary>
    public void add_OnError(IControlItemDynamicContrastModeEvents_OnErrorEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    public void remove_OnError(IControlItemDynamicContrastModeEvents_OnErrorEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (( helper.m_OnErrorDelegate != null) && ( helper.m_OnErrorDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }
    /// <summary>
    /// The double underscore in the method and field names mirrors the event name
    /// _OnSynchronizedChanged. The subscription steps are the same as for the other events.
    /// </summary>
    public void add__OnSynchronizedChanged(IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                
                IControlItemDynamicContrastModeEvents_SinkHelper tmp_SinkHelper = new IControlItemDynamicContrastModeEvents_SinkHelper();
                Int32 tmp_cookie;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_cookie);
                tmp_SinkHelper.m_dwCookie = tmp_cookie;
                tmp_SinkHelper.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {}
        }    
    }
    /// <summary>
    /// Removing the last remaining subscription of any kind through this method also releases the
    /// connection point for all nine events.
    /// </summary>
    public void remove__OnSynchronizedChanged(IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler handler)
    {
        lock(this)
        {
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                int tmp_count, i;
                tmp_count = m_aEventSinkHelpers.Count;
                for (i = 0; i < tmp_count; i++)
                {
                         IControlItemDynamicContrastModeEvents_SinkHelper helper = (IControlItemDynamicContrastModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only helpers whose synchronized-changed field is set and equal to the
                    // handler can match.
                    if (( helper.m__OnSynchronizedChangedDelegate != null) && ( helper.m__OnSynchronizedChangedDelegate.Equals( handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise( helper.m_dwCookie);
                        if (tmp_count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
                
            }
            finally
            {}
        }
    }

	/// <summary>
	/// The object must support IConnectionPointContainer, or the cast throws. The lookup itself is
	/// deferred until the first add.
	/// </summary>
	public IControlItemDynamicContrastModeEvents_EventProvider(Object container)
	{
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
	}
    /// <summary>
    /// Dispose ends all outstanding subscriptions at once, whichever add method created them, and
    /// leaves the provider as if no handler had ever been added.
    /// </summary>
    public void Dispose()
	{
		lock (this)
		{
			if (m_ConnectionPoint != null)
			{
				// Each helper's stored cookie is unadvised in list order before the connection
				// point reference is released.
				foreach (IControlItemDynamicContrastModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		GC.SuppressFinalize(this);
	}
}
