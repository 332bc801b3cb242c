/*
 * Declares a creatable COM class wrapper of the same kind as ControlActionBaseClass, under its own
 * class Guid. It adds IsAvailable and Start to the shared wait, abort and progress members, and
 * its event source is IControlActionEvents, which adds AvailabilityChanged.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E8E7B63D-9699-4D26-B456-4FDA8FCF1230")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IomSampleLoaderRCW.IControlActionEvents\0\0")]
    [ComImport]
    public partial class ControlActionClass : IControlAction, ControlAction, IControlActionEvents_Event {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetCurrentProgressDescription();
        /// <summary>
        /// Returns the same AvailabilityStatusInfo type that the AvailabilityChanged callback later
        /// delivers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AvailabilityStatusInfo IsAvailable();
        /// <summary>
        /// Start is separate from Wait, so a caller can start the action, poll phase or progress
        /// text, and then block in Wait.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
    }
}
