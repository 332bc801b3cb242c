/*
 * Declares a creatable COM class wrapper. Because of ComImport and the Guid, `new
 * ControlActionBaseClass()` asks COM to create the native object, and each extern InternalCall
 * method is forwarded by the runtime to that object instead of running managed code.
 * ComSourceInterfaces names IControlActionBaseEvents as the event source, so the runtime can
 * surface its callbacks as .NET events through IControlActionBaseEvents_Event.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A0FC9445-9E82-457A-8FD0-594BA7A04F96")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IomSampleLoaderRCW.IControlActionBaseEvents\0\0")]
    [ComImport]
    public partial class ControlActionBaseClass : IControlActionBase, ControlActionBase, IControlActionBaseEvents_Event {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();
        /// <summary>
        /// The BStr return is turned into a managed string for the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetCurrentProgressDescription();
    }
}
