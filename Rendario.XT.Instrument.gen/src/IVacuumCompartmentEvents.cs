/*
 * Declares a dispatch-only COM callback interface with a single notification that carries the new
 * enVacuumCompartmentState. It also declares a matching delegate type that is hidden from COM.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    [ComImport]
    [GuidAttribute("0880FCC0-7F7A-4046-A9D6-C6FBCBDFD7E3")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVacuumCompartmentEvents {
        
        /// <summary>
        /// The call is matched through IDispatch by DispId 1, so changing that number would stop
        /// the notification from reaching this method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(1)))]
        void OnStateChanged([InAttribute()] enVacuumCompartmentState State);
    }
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCompartmentEvents_OnStateChangedEventHandler([InAttribute()] enVacuumCompartmentState State);
}
