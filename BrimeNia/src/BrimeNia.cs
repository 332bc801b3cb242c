/*
 * Bridges a COM object's state-change notifications to .NET delegates. Each handler added through
 * the event provider gets its own sink object, which is registered with the source's connection
 * point and forwards every StateChanged call to that handler. The connection point is looked up
 * lazily on the first add and released when the last handler is removed or the provider is
 * disposed. Add, remove and Dispose all lock on the provider, so they never interleave.
 */
#pragma warning disable 1591

namespace BrimeNia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM callback interface based on IUnknown that the event source calls with each new state.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AEBA0275-5E81-4D3C-A410-704CDCE377A7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IIVISEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged([In] [ComAliasName("BrimeNia.enIVISState")] enIVISState val);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIVISEvents_StateChangedEventHandler([In] [ComAliasName("BrimeNia.enIVISState")] enIVISState val);

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IIVISEvents_SinkHelper : IIVISEvents
    {
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach this sink.
        /// </summary>
        public int m_dwCookie;
        public IIVISEvents_StateChangedEventHandler m_StateChangedDelegate;

        internal IIVISEvents_SinkHelper() {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }

        /// <summary>
        /// Called by the COM source; a sink whose delegate is still unset ignores the call.
        /// </summary>
        public void StateChanged(enIVISState val) {
            if (m_StateChangedDelegate != null)
                m_StateChangedDelegate(val);
        }
    }

    internal sealed partial class IIVISEvents_EventProvider : IIVISEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Weak reference, so the provider does not keep the container alive; Init needs the
        /// container to still exist.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink per added handler, in the order they were added; null until Init runs and again
        /// after release.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
        /// <summary>
        /// Builds the interface ID from the byte array and asks the container for the matching
        /// connection point.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID = new System.Guid(new byte[] { 
                    117, 
                    2, 
                    186, 
                    174, 
                    129, 
                    94, 
                    60, 
                    77, 
                    164, 
                    16, 
                    112, 
                    76, 
                    220, 
                    227, 
                    119, 
                    167});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    
        public void add_StateChanged(IIVISEvents_StateChangedEventHandler 
                    handler) {
            lock (this) {
                // A null connection point means nothing is advised yet, either on the first add or
                // after the last remove, so it is looked up again.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IIVISEvents_SinkHelper tmpSink = new IIVISEvents_SinkHelper();
                int tmpCookie = 0;
                // The sink is advised before its delegate is set; an event arriving in between
                // reaches a null delegate and is dropped.
                this.m_ConnectionPoint.Advise(tmpSink, out tmpCookie);
                tmpSink.m_dwCookie = tmpCookie;
                tmpSink.m_StateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSink);
            }
        }
    
        /// <summary>
        /// Removes only the first sink whose delegate equals the handler, so a handler added twice
        /// needs two removes.
        /// </summary>
        public void remove_StateChanged(IIVISEvents_StateChangedEventHandler 
                    handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IIVISEvents_SinkHelper tmpSink = ((IIVISEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSink.m_StateChangedDelegate != null) 
                                    && tmpSink.m_StateChangedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // With two sinks, removing one gives count 2 and stops here; removing
                            // the other gives count 1, so the connection point is released and the
                            // next add calls Init again.
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Throws InvalidCastException if the container does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public IIVISEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
    
        public void Dispose() {
            lock (this) {
                // The null check makes repeated Dispose calls do nothing.
                if (this.m_ConnectionPoint != null) {
                    foreach (IIVISEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Holds only the first two state values, with the same numbers as in enIVISState.
    /// </summary>
    public enum __MIDL___MIDL_itf_LorderelIVIS_0000_0000_0001 {
        
        enIVISState_NotCompensating = 0,
        
        enIVISState_Compensating = 1,
    }
    
    /// <summary>
    /// State passed to StateChanged, with values 0 to 3.
    /// </summary>
    public enum enIVISState {
        
        enIVISState_NotCompensating = 0,
        
        enIVISState_Compensating = 1,
        
        enIVISStateStowed = 2,
        
        enIVISStateDeployed = 3,
    }
}
