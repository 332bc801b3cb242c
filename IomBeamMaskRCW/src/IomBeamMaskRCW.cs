/*
 * Bridges a beam-mask COM object into .NET, so that callers can invoke its methods and subscribe
 * to its four events with ordinary delegates. Adding a handler makes the event provider create one
 * sink helper for it and advise it on the container's connection point for IBeamMaskEvents, which
 * it looks up the first time a handler is added. The COM source then calls each advised sink, and
 * each sink forwards only the event whose delegate it holds. All four events share one sink list
 * and one connection point, which are released when the last sink is removed or on Dispose.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomBeamMaskRCW
{
	/// <summary>
	/// Handler delegates, one per callback on IBeamMaskEvents, taking the same parameters that the
	/// COM source passes.
	/// </summary>
	[ComVisible(false)]
	public delegate void IBeamMaskEvents_StateChangedEventHandler([In][ComAliasName("IomBeamMaskRCW.BeamMaskState")]BeamMaskState pVal);
	[ComVisible(false)]
	public delegate void IBeamMaskEvents_PositionChangedEventHandler([In][MarshalAs(UnmanagedType.Interface)]Rendario.Common.gen.CoordinateFloat pVal);
	[ComVisible(false)]
	public delegate void IBeamMaskEvents_MasksUpdatedEventHandler();
	[ComVisible(false)]
	public delegate void IBeamMaskEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.BStr)]String errorString);
	/// <summary>
	/// Receives the COM callbacks for one subscription; exactly one of its four delegate fields is
	/// set by the provider, so the other callbacks arrive here and are dropped by the null checks.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType (TypeLibTypeFlags.FHidden)]
	public sealed class IBeamMaskEvents_SinkHelper : IBeamMaskEvents
	{
		public IBeamMaskEvents_StateChangedEventHandler  m_StateChangedDelegate;
		public IBeamMaskEvents_PositionChangedEventHandler  m_PositionChangedDelegate;
		public IBeamMaskEvents_MasksUpdatedEventHandler  m_MasksUpdatedDelegate;
		public IBeamMaskEvents_OnErrorEventHandler  m_OnErrorDelegate;
		/// <summary>
		/// Connection-point cookie returned by Advise; Unadvise needs it to detach this particular
		/// sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The null check also covers the short window in add_StateChanged between Advise and the
		/// delegate assignment, when the source may already call this sink.
		/// </summary>
		public void StateChanged(BeamMaskState pVal) 
		{
			if (m_StateChangedDelegate != null)
				m_StateChangedDelegate(pVal);
		}

		public void PositionChanged(Rendario.Common.gen.CoordinateFloat pVal) 
		{
			if (m_PositionChangedDelegate != null)
				m_PositionChangedDelegate(pVal);
		}

		public void MasksUpdated() 
		{
			if (m_MasksUpdatedDelegate != null)
				m_MasksUpdatedDelegate();
		}

		public void OnError(String errorString) 
		{
			if (m_OnErrorDelegate != null)
				m_OnErrorDelegate(errorString);
		}

		/// <summary>
		/// Internal, so sinks are created only inside this assembly; the provider fills in the
		/// cookie and one delegate after Advise returns.
		/// </summary>
		internal IBeamMaskEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_StateChangedDelegate = null;
			m_PositionChangedDelegate = null;
			m_MasksUpdatedDelegate = null;
			m_OnErrorDelegate = null;
		}
	}
	internal sealed partial class IBeamMaskEvents_EventProvider : IBeamMaskEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly, so the provider does not keep the COM container alive; only Init reads it.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Shared by all four events, in the order the handlers were added; it is null both before
		/// the first add and after the last sink is torn down.
		/// </summary>
		private ArrayList  m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called lazily under the lock from each add method, when no connection point is held, so
		/// that subscribing is what first touches the COM container.
		/// </summary>
		private void Init() {

			System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPointLocal = null;
			// Identifies the same interface as the Guid attribute on IBeamMaskEvents;
			// FindConnectionPoint fails if the container does not source that interface.
			Guid g = new Guid(0x15BFFFFD, 0xD719, 0x4C5B, 0xAD, 0xDD, 0x70, 0xF8, 0xDD, 0x14, 0x93, 0x80);

			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out ConnectionPointLocal);

			m_ConnectionPoint = ConnectionPointLocal;
			// A fresh list, since any earlier list was set to null in the same teardown that
			// cleared the connection point.
			m_aEventSinkHelpers = new ArrayList();
		}	

		public void add_StateChanged(IBeamMaskEvents_StateChangedEventHandler handler)
		{	
			// The lock on this serialises every add, remove and Dispose on this provider, because
			// they all share the connection point and the sink list.
			lock(this)
			{	
				if (m_ConnectionPoint == null)
					Init();
				IBeamMaskEvents_SinkHelper sinkHelper = new IBeamMaskEvents_SinkHelper();
				int handlerCookie = 0;
				// Advise runs before the delegate is stored, so an event that fires in between
				// reaches a sink whose delegate is still null and is ignored.
				m_ConnectionPoint.Advise(sinkHelper, out handlerCookie);
				sinkHelper.m_dwCookie = handlerCookie;
				sinkHelper.m_StateChangedDelegate = handler;
				
				// Adding the same handler twice gives two sinks and two cookies, so the handler
				// runs twice per event until it is removed twice.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		public void remove_StateChanged(IBeamMaskEvents_StateChangedEventHandler handler)
		{
			lock(this)
			{	
				// Nothing has been added yet, or everything has already been torn down, so there
				// is nothing to remove.
				if (m_aEventSinkHelpers == null)
					return;
				int aCount = m_aEventSinkHelpers.Count;
				int i;
				for (i=0;i<aCount;i++)
				{
					IBeamMaskEvents_SinkHelper sinkHelper = (IBeamMaskEvents_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate Equals compares target and method, so a new delegate made from the
					// same method matches; only sinks of this event kind are checked, because the
					// others hold a null delegate here.
					if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// aCount is the size before RemoveAt, so a value of 1 means that this was
						// the last sink of any event kind, and the whole connection is released;
						// with 3 sinks, removing one leaves 2 and keeps the connection point.
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stops after the first match, so each call removes at most one
						// subscription.
						break;
					}
				}
			}
		}

	
		/// <summary>
		/// Same steps as add_StateChanged, storing the handler in the position slot.
		/// </summary>
		public void add_PositionChanged(IBeamMaskEvents_PositionChangedEventHandler handler)
		{	
			lock(this)
			{	
				if (m_ConnectionPoint == null)
					Init();
				IBeamMaskEvents_SinkHelper sinkHelper = new IBeamMaskEvents_SinkHelper();
				int handlerCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out handlerCookie);
				sinkHelper.m_dwCookie = handlerCookie;
				sinkHelper.m_PositionChangedDelegate = handler;
				
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same search and teardown as remove_StateChanged, matching on the position delegate.
		/// </summary>
		public void remove_PositionChanged(IBeamMaskEvents_PositionChangedEventHandler handler)
		{
			lock(this)
			{	
				if (m_aEventSinkHelpers == null)
					return;
				int aCount = m_aEventSinkHelpers.Count;
				int i;
				for (i=0;i<aCount;i++)
				{
					IBeamMaskEvents_SinkHelper sinkHelper = (IBeamMaskEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_PositionChangedDelegate != null && sinkHelper.m_PositionChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (aCount == 1)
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

	
		/// <summary>
		/// Same steps as add_StateChanged, storing the handler in the masks-updated slot.
		/// </summary>
		public void add_MasksUpdated(IBeamMaskEvents_MasksUpdatedEventHandler handler)
		{	
			lock(this)
			{	
				if (m_ConnectionPoint == null)
					Init();
				IBeamMaskEvents_SinkHelper sinkHelper = new IBeamMaskEvents_SinkHelper();
				int handlerCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out handlerCookie);
				sinkHelper.m_dwCookie = handlerCookie;
				sinkHelper.m_MasksUpdatedDelegate = handler;
				
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same search and teardown as remove_StateChanged, matching on the masks-updated delegate.
		/// </summary>
		public void remove_MasksUpdated(IBeamMaskEvents_MasksUpdatedEventHandler handler)
		{
			lock(this)
			{	
				if (m_aEventSinkHelpers == null)
					return;
				int aCount = m_aEventSinkHelpers.Count;
				int i;
				for (i=0;i<aCount;i++)
				{
					IBeamMaskEvents_SinkHelper sinkHelper = (IBeamMaskEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_MasksUpdatedDelegate != null && sinkHelper.m_MasksUpdatedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (aCount == 1)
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

	
		/// <summary>
		/// Same steps as add_StateChanged, storing the handler in the error slot.
		/// </summary>
		public void add_OnError(IBeamMaskEvents_OnErrorEventHandler handler)
		{	
			lock(this)
			{	
				if (m_ConnectionPoint == null)
					Init();
				IBeamMaskEvents_SinkHelper sinkHelper = new IBeamMaskEvents_SinkHelper();
				int handlerCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out handlerCookie);
				sinkHelper.m_dwCookie = handlerCookie;
				sinkHelper.m_OnErrorDelegate = handler;
				
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same search and teardown as remove_StateChanged, matching on the error delegate.
		/// </summary>
		public void remove_OnError(IBeamMaskEvents_OnErrorEventHandler handler)
		{
			lock(this)
			{	
				if (m_aEventSinkHelpers == null)
					return;
				int aCount = m_aEventSinkHelpers.Count;
				int i;
				for (i=0;i<aCount;i++)
				{
					IBeamMaskEvents_SinkHelper sinkHelper = (IBeamMaskEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (aCount == 1)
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

	
		/// <summary>
		/// The cast throws at construction if the container does not implement
		/// IConnectionPointContainer; false means the weak reference does not track resurrection.
		/// </summary>
		public IBeamMaskEvents_EventProvider(Object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}

		/// <summary>
		/// Detaches every remaining sink whatever its event kind, then releases the connection
		/// point; a second call finds it null and does nothing but SuppressFinalize.
		/// </summary>
		public void Dispose() {
            lock(this) {
                if (m_ConnectionPoint != null) {
                    foreach (IBeamMaskEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);          // Prevent finalization code for this object
                                                // from executing a second time.
		}
	}
	/// <summary>
	/// Same values as __MIDL___MIDL_itf_IomBeamMask_0000_0000_0003; nothing in this interop layer
	/// takes or returns it.
	/// </summary>
	public enum BeamMaskAdjustingMode
	{
		BeamMaskAdjustingMode_Off = 0,
		BeamMaskAdjustingMode_MaskOffset = 1,
		BeamMaskAdjustingMode_FreeMoving = 2
	}
	
	/// <summary>
	/// The values 1 to 4 follow the declaration order of the callbacks on IBeamMaskEvents.
	/// </summary>
	public enum BeamMaskEventIds
	{
		dispid_IBeamMaskEvents_StateChanged = 1,
		dispid_IBeamMaskEvents_PositionChanged = 2,
		dispid_IBeamMaskEvents_MasksUpdated = 3,
		dispid_IBeamMaskEvents_OnError = 4
	}
	
	/// <summary>
	/// The interface derives from IUnknown, so its calls go through the vtable in declaration
	/// order: reordering, inserting or removing methods here would call the wrong COM slot.
	/// </summary>
	[ComImport]
	[Guid("BD697C5D-5057-4940-8FE9-5C54A806177E")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IBeamMask
	{
		void StartEnable();

		void WaitForEnable();

		void StartDisable();

		void WaitForDisable();

		int GetMaskCount();

		/// <summary>
		/// The name comes back as a BSTR and is turned into a managed string.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMaskName([In] int index);

		void StartApplyMask([In] int index);

		void WaitForApplyMask();

		void StartRemove();
	
		void WaitForRemove();

		/// <summary>
		/// Returned as a COM interface pointer wrapped in a runtime callable wrapper.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		Rendario.Common.gen.CoordinateFloat GetPosition();
	
		void ResetAllOffsets();

	}

	/// <summary>
	/// Reaches StateChanged as an integer-valued enum, so the numeric values must stay as they are.
	/// </summary>
	public enum BeamMaskState
	{
		BeamMaskState_Disabled = 0,
		BeamMaskState_Homing = 1,
		BeamMaskState_NotInserted = 2,
		BeamMaskState_Moving = 3,
		BeamMaskState_Inserted = 4,
		BeamMaskState_Adjusting = 5,
		BeamMaskState_Error = 6
	}
	
	/// <summary>
	/// InternalCall externs have no managed body; the runtime sends each call to the underlying COM
	/// object, and ComSourceInterfaces ties this class's events to IBeamMaskEvents.
	/// </summary>
	[ComImport]
	[ComSourceInterfaces(typeof(IBeamMaskEvents))]
	[Guid("75C8AFA7-E5DE-4A5E-A450-7EF92EF04C8C")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CoBeamMaskClass : IBeamMask, CoBeamMask
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartEnable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForEnable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartDisable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForDisable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetMaskCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetMaskName([In] int index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartApplyMask([In] int index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForApplyMask();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartRemove();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRemove();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Rendario.Common.gen.CoordinateFloat GetPosition();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetAllOffsets();
	}

	/// <summary>
	/// Same names and values as BeamMaskEventIds.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomBeamMask_0000_0000_0001
	{
		dispid_IBeamMaskEvents_StateChanged = 1,
		dispid_IBeamMaskEvents_PositionChanged = 2,
		dispid_IBeamMaskEvents_MasksUpdated = 3,
		dispid_IBeamMaskEvents_OnError = 4
	}

	/// <summary>
	/// Same names and values as BeamMaskState.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomBeamMask_0000_0000_0002
	{
		BeamMaskState_Disabled = 0,
		BeamMaskState_Homing = 1,
		BeamMaskState_NotInserted = 2,
		BeamMaskState_Moving = 3,
		BeamMaskState_Inserted = 4,
		BeamMaskState_Adjusting = 5,
		BeamMaskState_Error = 6
	}
	
	/// <summary>
	/// Same names and values as BeamMaskAdjustingMode.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomBeamMask_0000_0000_0003
	{
		BeamMaskAdjustingMode_Off = 0,
		BeamMaskAdjustingMode_MaskOffset = 1,
		BeamMaskAdjustingMode_FreeMoving = 2
	}

	/// <summary>
	/// Callback interface that the sink helper implements; its Guid is the one Init passes to
	/// FindConnectionPoint, and its method order fixes the vtable slots that the COM source calls.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("15BFFFFD-D719-4C5B-ADDD-70F8DD149380")]
	public interface IBeamMaskEvents
	{
		void StateChanged([In, ComAliasName("IomBeamMaskRCW.BeamMaskState")] IomBeamMaskRCW.BeamMaskState pVal);

		void PositionChanged([In, MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateFloat pVal);

		void MasksUpdated();

		void OnError([In, MarshalAs(UnmanagedType.BStr)] string errorString);
	}
}
